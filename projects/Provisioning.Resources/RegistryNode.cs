using System.Xml;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// A single registry path or node.  Nodes contain multiple registry entries.
    /// </summary>
    public class RegistryNode
    {
        /// <summary>
        /// Relative path under the server key, used as the node's identity in
        /// RegistryNodeCollection.
        /// </summary>
        private string m_strPath;                      //regiestry path
        private RegistryEntryCollection m_oEntries;     //key names

        /// <summary>
        /// An empty node has no path and no entries; the XML constructor fills both.
        /// </summary>
        public RegistryNode()
        {
            m_strPath = "";
            m_oEntries = new RegistryEntryCollection();
        }

        /// <summary>
        /// Construct a registry node from an XmlNode representation.
        /// </summary>
        /// <param name="node">Registry node XML node</param>
        public RegistryNode(XmlNode node) : this()
        {
            XmlNode reg;

            // Path is required: a missing Path element throws a NullReferenceException.
            m_strPath = node.SelectSingleNode("child::*[name()='Path']").InnerText;
            reg = node.SelectSingleNode("child::*[name()='RegistryEntries']");
            // RegistryEntries is optional, so a node with no entries is valid.
            if (reg != null)
            {
                //build registry entries
                foreach (XmlNode n in reg.SelectNodes("child::*[name()='Entry']"))
                {
                    RegistryEntry entry = new RegistryEntry(n);

                    // Duplicate entry names get a numeric suffix in the collection rather than
                    // failing.
                    m_oEntries.Add(entry);
                }
            }
        }

        public string Path
        {
            get
            {
                return m_strPath;
            }
        }

        public RegistryEntryCollection Entries
        {
            get
            {
                return this.m_oEntries;
            }
        }
    }
}
