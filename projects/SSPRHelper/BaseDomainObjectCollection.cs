using System;
using System.Collections.Generic;

namespace SSPRHelper
{
    /// <summary>
    /// A generic collection type that defines an index on strings and
    /// exposes a type-safe indexer allowing for quick lookups by name;
    /// 
    /// Also defines a generic collection that do not allow duplicates in the underlying collection
    /// with a case-insensitive string comparer as the key
    /// </summary>
    public abstract class BaseDomainObjectCollection<T> : List<T> where T : BaseDomainObject
    {
        protected Dictionary<string, T> m_Hash;

        public BaseDomainObjectCollection()
        {
            this.m_Hash = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        }

        public void Add(T obj)
        {
            if (m_Hash.ContainsKey(obj.Name.ToUpper()))
            {
                return;
            }
            else
            {
                base.Add(obj);
                this.m_Hash.Add(obj.Name, obj);
            }
        }

        public T this[string name]
        {
            //no setter since we want to force collections to be the only ones able to add items to the list
            get
            {
                return m_Hash[name];
            }
        }

        public bool Contains(string name)
        {
            return this.m_Hash.ContainsKey(name);
        }

        public void Remove(string name)
        {
            T value;
            if(m_Hash.TryGetValue(name, out value) && value != null)
            {
                base.Remove(value);
                this.m_Hash.Remove(name);
            }
        }
    }
}
