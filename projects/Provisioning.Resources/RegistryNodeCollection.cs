using System;
using System.Collections;
using System.Xml;
using Microsoft.Win32;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// A collection of registry nodes.  This class is implemented as a Singleton.
    /// </summary>
    public class RegistryNodeCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Shared by all callers through Instance; the constructor stays public, so FindNodes can
        /// build separate collections.
        /// </summary>
        private static RegistryNodeCollection m_oInstance;
        /// <summary>
        /// Cache of the machine values of this collection's nodes; Add clears it.
        /// </summary>
        private RegistryValueCollection m_oValues;

        /// <summary>
        /// Keyed by lower-cased path, so lookups ignore case.
        /// </summary>
        private Hashtable m_oNodes;

        public RegistryNodeCollection()
        {
            m_oNodes = new Hashtable();
        }

        /// <summary>
        /// Return the matching registry node for a given path.
        /// </summary>
        public RegistryNode this[string path]
        {
            get
            {
                // Lower-cased to match the keys stored by Add.
                string s = path.ToLower();
                return m_oNodes[s] as RegistryNode;
            }
        }

        /// <summary>
        /// Return the singleton instance, creating it if necessary.
        /// </summary>
        public static RegistryNodeCollection Instance
        {
            get
            {
                // There is no lock, so two threads arriving first may each create an instance and
                // one will be lost.
                if (!RegistryNodeCollection.IsInitialized)
                {
                    RegistryNodeCollection.m_oInstance = new RegistryNodeCollection();
                }

                return RegistryNodeCollection.m_oInstance;
            }
        }

        /// <summary>
        /// Indicate if the singleton instance has been initialized.
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                return (RegistryNodeCollection.m_oInstance != null);
            }
        }

        /// <summary>
        /// Return the number of registry nodes.
        /// </summary>
        public int Count
        {
            get
            {
                return m_oNodes.Count;
            }
        }

        /// <summary>
        /// Add a registry node to the collection.  If a node with the
        /// same path already exists, the entries are merged together.
        /// </summary>
        public void Add(RegistryNode node)
        {
            // "Software\X" and "software\x" count as the same node.
            string s = node.Path.ToLower();
            m_oValues = null;

            //if same path already exists then merge
            if (m_oNodes.ContainsKey(s))
            {
                RegistryNode n = m_oNodes[s] as RegistryNode;
                foreach (RegistryEntry e in node.Entries)
                {
                    // Merging goes through RegistryEntryCollection.Add, so a repeated name is
                    // stored as name1, name2 and so on, not replaced.
                    n.Entries.Add(e);
                }
            }
            else
            {
                m_oNodes.Add(s, node);
            }
        }

        /// <summary>
        /// Find a registry entry by its full path (root path + entry path)
        /// </summary>
        /// <param name="fullPath">The full path to the entry</param>
        /// <returns>The matching registry entry or null</returns>
        public RegistryEntry FindEntry(string fullPath)
        {
            // The last backslash splits node path from entry name; for example "Mail\Server" gives
            // path "Mail" and name "Server". A path with no backslash finds nothing.
            int pos = fullPath.LastIndexOf("\\");
            if (pos < 0)
                return null;

            string path = fullPath.Substring(0, pos);
            string name = fullPath.Substring(pos + 1);

            RegistryNode node = this[path];
            if (node == null)
                return null;

            return node.Entries[name];
        }

        /// <summary>
        /// Find all nodes that start with the given path.
        /// </summary>
        public RegistryNodeCollection FindNodes(string strPath)
        {
            RegistryNodeCollection nodes = new RegistryNodeCollection();

            foreach (RegistryNode m in m_oNodes.Values)
            {
                // This is a case-insensitive prefix test, so "Mail" also matches "MailQueue".
                if (m.Path.StartsWith(strPath, true, null))
                {
                    nodes.Add(m);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Load the collection from an XML string.
        /// </summary>
        /// <param name="xml">The XML string</param>
        public void LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps external entities and DTDs from being fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // Only the document element named RegistryTree is read; any other root loads nothing
            // without an error.
            XmlNode root = doc.SelectSingleNode("child::*[name()='RegistryTree']");
            if (root == null)
                return;

            //build nodes from xml
            foreach (XmlNode n in root.SelectNodes("child::*[name()='RegistryNode']"))
            {
                RegistryNode node = new RegistryNode(n);

                Add(node);
            }
        }

        //----------------------------------------------
        //RELATED TO REGISTRY INTERACTION
        //----------------------------------------------

        /// <summary>
        /// Read the current values in the local registry.
        /// </summary>
        /// <returns>A RegistryValueCollection containing the current values</returns>
        public RegistryValueCollection GetMachineValues()
        {
            //if they are already queried return
            if (m_oValues != null)
                return m_oValues;

            m_oValues = new RegistryValueCollection();

            RegistryKey serverKey = Registry.LocalMachine.OpenSubKey("Software\\Dorvinor\\PM\\Server");
            // When the server key is missing, the cached result is empty and defaults are not
            // applied, unlike when a single subkey is missing.
            if (serverKey == null)  //no server key, so return the empty collection
            {
                return m_oValues;
            }

            foreach (RegistryNode rn in m_oNodes.Values)
            {
                foreach (RegistryEntry re in rn.Entries)
                {
                    RegistryKey subKey = serverKey.OpenSubKey(re.RegPath);
                    if (subKey == null)
                    {
                        //no key so use default
                        AddDefaultValue(re);
                        // Without this continue, the next step would call GetValue on a null key.
                        continue;
                    }

                    //otherwise just add the value or default if no value
                    object val = subKey.GetValue(re.RegName);
                    if (val != null)
                    {
                        // Every registry type is turned into text with ToString, so a DWORD comes
                        // back as its decimal string.
                        AddValue(re, val.ToString());
                    }
                    else
                    {
                        AddDefaultValue(re);
                    }
                    // Not reached on the continue path, where there is no key to close.
                    subKey.Close();
                }
            }

            serverKey.Close();

            return m_oValues;
        }

        /// <summary>
        /// Write values to the local machine's registry.
        /// </summary>
        /// <param name="values">The collection of registry values to write</param>
        public void SetMachineValues(RegistryValueCollection values)
        {
            foreach (RegistryValue v in values)
            {
                // Values whose path matches no defined entry are skipped without notice.
                RegistryEntry re = FindEntry(v.Path);
                if (re != null)
                {
                    WriteRegistryEntry(re, v);
                }
            }

            //clear the machine values for re-reading
            m_oValues = null;

            //re-read the machine values to get new values
            GetMachineValues();
        }

        private void AddDefaultValue(RegistryEntry entry)
        {
            // An empty default adds no value at all, so FindByPath returns null for that setting.
            if (entry.RegDefault.Length > 0)
            {
                AddValue(entry, entry.RegDefault);
            }
        }

        private void AddValue(RegistryEntry entry, string val)
        {
            // The key has the same "RegPath\RegName" form that FindEntry and FindByEntry expect.
            RegistryValue v = new RegistryValue(entry.RegPath + "\\" + entry.RegName, val);
            // A second entry with the same path and name throws, because the Hashtable rejects
            // duplicate keys.
            m_oValues.Add(v);
        }

        private void WriteRegistryEntry(RegistryEntry entry, RegistryValue val)
        {
            //do not store if a nonpersistent reg value
            if ((entry.Flags & RegistryFlags.NonPersistent) == RegistryFlags.NonPersistent)
                return;

            RegistryKey key = null;

            try
            {
                // CreateSubKey opens the key or creates it when missing; this needs write access
                // to HKLM.
                key = Registry.LocalMachine.CreateSubKey("Software\\Dorvinor\\PM\\Server\\" + entry.RegPath);
                if (entry.RegType == RegistryType.Dword)
                {
                    // Non-numeric text for a DWORD entry throws a FormatException, which is
                    // re-raised after the key is closed.
                    key.SetValue(entry.RegName, int.Parse(val.Value));
                }
                else
                {
                    key.SetValue(entry.RegName, val.Value);
                }
                // When an exception is raised, the key is closed in the catch block instead.
                key.Close();
            }
            catch (Exception ex)
            {
                if (key != null)
                {
                    key.Close();
                }

                //re-raise
                throw ex;
            }
        }

        /// <summary>
        /// Get the enumerator for the collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.m_oNodes.Values.GetEnumerator();
        }
    }
}
