using System;
using System.Collections;
using System.Xml;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// A collection of registry values.
    /// </summary>
    public class RegistryValueCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Serialize writes these literal element and attribute names; they must stay the same for
        /// Deserialize to read them back.
        /// </summary>
        private const string ROOT_ELEMENT = "RegistryValues";
        private const string ITEM_ELEMENT = "RegistryValue";
        private const string PATH_ATTR = "path";

        private Hashtable m_oColl;

        public RegistryValueCollection()
        {
            m_oColl = new Hashtable();
        }

        /// <summary>
        /// Add a value to the collection.
        /// </summary>
        /// <param name="val">The value to add</param>
        public void Add(RegistryValue val)
        {
            // Keys are lower-cased, and Add throws if the same path is added twice, regardless of
            // case.
            m_oColl.Add(val.Path.ToLower(), val);
        }

        /// <summary>
        /// Find a matching value in the collection for a given entry.
        /// </summary>
        /// <param name="entry">The registry entry to find</param>
        /// <returns>The matching value found, or null</returns>
        public RegistryValue FindByEntry(RegistryEntry entry)
        {
            if (entry == null)
                return null;

            return FindByPath(entry.RegPath + "\\" + entry.RegName);
        }

        /// <summary>
        /// Find a matching value in the collection at the given path.
        /// </summary>
        /// <param name="path">The path to find</param>
        /// <returns>The matching value found, or null</returns>
        public RegistryValue FindByPath(string path)
        {
            // Lower-cased so that lookups ignore case, matching Add.
            string s = path.ToLower();

            if (!m_oColl.ContainsKey(s))
                return null;

            return m_oColl[s] as RegistryValue;
        }

        /// <summary>
        /// Serialize the collection into an XML string.
        /// </summary>
        /// <returns>The serialized string</returns>
        public string Serialize()
        {
            string s = "";

            // Hashtable order is unspecified, so the element order in the output may differ
            // between runs.
            foreach (RegistryValue v in m_oColl.Values)
            {
                // Only & and < are escaped; the path is placed inside a double-quoted attribute.
                s += "<RegistryValue path=\"" + EscapeXml(v.Path) + "\">" + EscapeXml(v.Value) + "</RegistryValue>\n";
            }

            s = "<RegistryValues>" + s + "</RegistryValues>";

            return s;
        }

        /// <summary>
        /// Deserialize an XML document into the collection, replacing any
        /// existing values.
        /// </summary>
        /// <param name="xml">The XML string to deserialize</param>
        public void Deserialize(string xml)
        {
            m_oColl.Clear();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // Only the first RegistryValues element is used; the existing contents have already
            // been cleared, even if none is found.
            XmlNodeList l = doc.GetElementsByTagName(RegistryValueCollection.ROOT_ELEMENT);
            if (l.Count == 0)
                return;

            foreach (XmlNode n in l[0].SelectNodes("child::*[name()='RegistryValue']"))
            {
                RegistryValue val = new RegistryValue();
                // An element without a path attribute throws a NullReferenceException.
                val.Path = n.Attributes[PATH_ATTR].Value;
                val.Value = n.InnerText;

                // Duplicate paths in the input throw through Add.
                Add(val);
            }
        }

        private string EscapeXml(string strXml)
        {
            string temp = strXml;

            temp = temp.Replace("&", "&amp;");
            temp = temp.Replace("<", "&lt;");

            return temp;
        }

        /// <summary>
        /// Get the enumerator for the collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.m_oColl.Values.GetEnumerator();
        }
    }
}
