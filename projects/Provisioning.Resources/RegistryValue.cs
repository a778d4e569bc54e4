namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Holds a registry value.
    /// </summary>
    public class RegistryValue
    {
        private string m_strPath;
        private string m_strValue;

        /// <summary>
        /// Both fields start empty, never null, until they are set.
        /// </summary>
        public RegistryValue()
        {
            m_strPath = "";
            m_strValue = "";
        }

        /// <summary>
        /// Construct a registry value from a path and value string.
        /// </summary>
        public RegistryValue(string path, string val) : this()
        {
            m_strPath = path;
            m_strValue = val;
        }

        /// <summary>
        /// Get / Set the path.
        /// </summary>
        public string Path
        {
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        /// <summary>
        /// Get / Set the value.
        /// </summary>
        public string Value
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }
    }
}
