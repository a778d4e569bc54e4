/*
 * A single name/value pair with public fields, used by SettingCollection; the parameterless
 * constructor lets XmlSerializer create it.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class Setting
    {
        public string Name;
        public string Value;

        public Setting() { }
        public Setting(string strName, string strValue)
        {
            this.Name = strName;
            this.Value = strValue;
        }
    }
}
