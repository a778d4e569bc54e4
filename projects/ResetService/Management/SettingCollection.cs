/*
 * Keeps named settings in two views: the public Settings list in insertion order, which is what
 * gets serialized, and a private Hashtable keyed by the upper-cased name for lookup. Add keeps the
 * two in step, so names are case-insensitive and the last value given for a name wins.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class SettingCollection
    {
        public List<Setting> Settings;
        private Hashtable m_collSettings;
        protected string m_name;

        public SettingCollection()
        {
            Settings = new List<Setting>();
            m_collSettings = new Hashtable();
            m_name = System.String.Empty;
        }

        /// <summary>
        /// Both arrays must be non-null and of the same length; otherwise ArgumentException is
        /// thrown before anything is added. Pairs are added in order, so a repeated name keeps its
        /// last value.
        /// </summary>
        public SettingCollection(string[] arrNames, string[] arrValues)
            : this()
        {
            if (arrNames == null || arrValues == null || arrNames.Length != arrValues.Length)
            {
                throw new ArgumentException("Setting names do not match with values.");
            }

            for (int i = 0; i < arrNames.Length; i++)
            {
                Add(arrNames[i], arrValues[i]);
            }
        }

        [XmlElement(IsNullable = true)]
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public void Add(Setting oSetting)
        {
            Add(oSetting.Name, oSetting.Value);
        }

        public void Add(string strName,string strValue)
        {
            // The stored Setting gets the upper-cased name, so Add("Port", "1") followed by
            // Add("PORT", "2") leaves one entry named "PORT" with the value "2".
            string _strName = strName.ToUpper();

            if (m_collSettings.ContainsKey(_strName))
            {
                Setting oS = m_collSettings[_strName] as Setting;
                oS.Value = strValue;
            }
            else
            {
                Setting oSetting = new Setting(_strName, strValue);               
                Settings.Add(oSetting);
                m_collSettings.Add(_strName, oSetting);
            }
        }

        /// <summary>
        /// Values from the other collection overwrite same-named ones here, and names found only in
        /// the other collection are appended.
        /// </summary>
        public void Merge(SettingCollection settings)
        {
            foreach (Setting setting in settings.Settings)
                Add(setting);
        }

        /// <summary>
        /// Lookup upper-cases the key, and a missing name returns null. Only settings added through
        /// Add are found, not ones put straight into the Settings list.
        /// </summary>
        public string this[string strName]
        {
            get
            {
                Setting oS = m_collSettings[strName.ToUpper()] as Setting;
                if(oS != null)
                    return oS.Value;
                return null;
            }            
        }
    }
}
