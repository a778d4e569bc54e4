/*
 * Adds a display name and an enrollment time to the base name and SID, where DateTime.MinValue
 * marks a user who has not enrolled.
 */
using System;

namespace SSPRHelper
{
    public class DomainUser : BaseDomainObject
    {
        //a flag that could be used to denote that the user has never enrolled
        static public readonly DateTime NO_ENROLL_DATE = DateTime.MinValue;

        private string m_strFullName;
        private DateTime m_dtEnrolledDateTime;

        public DomainUser()
        {
            this.m_strFullName = string.Empty;
            this.m_dtEnrolledDateTime = NO_ENROLL_DATE;
        }

        /// <summary>
        /// Skips the parameterless constructor, so FullName stays null here; EnrolledDateTime still
        /// equals NO_ENROLL_DATE because an unset DateTime is DateTime.MinValue.
        /// </summary>
        public DomainUser(string name)
            : base(name)
        {
        }

        public DomainUser(string name, string fullName)
            : base(name)
        {
            this.m_strFullName = fullName;
        }

        public string FullName
        {
            get { return this.m_strFullName; }
            set { this.m_strFullName = value; }
        }

        public DateTime EnrolledDateTime
        {
            get { return this.m_dtEnrolledDateTime; }
            set { this.m_dtEnrolledDateTime = value; }
        }
    }
}
