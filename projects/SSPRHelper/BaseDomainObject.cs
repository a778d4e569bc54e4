/*
 * Holds a domain object's name and SID, both starting as empty strings, and orders objects by name
 * ignoring case, so sorting a list of them without a comparer gives case-insensitive alphabetical
 * order.
 */
using System;

namespace SSPRHelper
{
    public abstract class BaseDomainObject : System.IComparable
    {
        protected string m_strSid;
        protected string m_strName;

        public BaseDomainObject()
        {
            this.m_strSid = string.Empty;
            this.m_strName = string.Empty;
        }

        public BaseDomainObject(string name) : this()
        {
            this.m_strName = name;
        }

        public string Sid
        {
            get { return this.m_strSid; }
            set { this.m_strSid = value; }
        }

        public string Name
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }


        public int CompareTo(object o)
        {
            BaseDomainObject that = (BaseDomainObject)o;
            return string.Compare(this.Name, that.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
