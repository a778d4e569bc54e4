using System;
using System.Collections;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Collection of registry entries.
    /// </summary>
    public class RegistryEntryCollection : System.Collections.IEnumerable
    {
        private Hashtable m_oEntries;

        public RegistryEntryCollection()
        {
            this.m_oEntries = new Hashtable();
        }

        /// <summary>
        /// Find an entry by its registry name.
        /// </summary>
        public RegistryEntry this[string friendlyName]
        {
            get
            {
                string s = friendlyName.ToLower();
                return m_oEntries[s] as RegistryEntry;
            }
        }

        /// <summary>
        /// Add an entry to the collection.
        /// </summary>
        public void Add(RegistryEntry entry)
        {
            string s = entry.RegName.ToLower();

            // if existing registry name then append an incremented number starting with the second occurance
            if (m_oEntries.ContainsKey(s))
            {
                // A second "Port" is stored as "port1" and a third as "port2". A name that already
                // ends in a digit can collide with these generated keys.
                int count = 1;

                while (m_oEntries.ContainsKey(s + count.ToString()))
                {
                    count++;
                }

                m_oEntries.Add(s + count.ToString(), entry);
            }
            else
            {
                m_oEntries.Add(s, entry);
            }
        }

        /// <summary>
        /// Get the enumerator for the collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.m_oEntries.Values.GetEnumerator();
        }
    }
}
