/*
 * Answers ACL queries through a criteria object whose search override decides where records come
 * from. One source is the ACL array stored for a single question GUID. The other is the whole
 * domain list held by the running service. Either way the result is a fresh list wrapped in a
 * RequestResult.
 */
using System;
using System.Collections.Generic;
using Dorvinor.vgoSSR.Connectors;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class AclInfoRequest: ManagementRequest
    {
        private AclSearchCriteria m_SearchCriteria;

        public AclInfoRequest()
        {

        }

        /// <summary>
        /// These attributes let XML serialization choose the concrete criteria subclass from the
        /// element name, SearchByGuid or SearchForAllDomain.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SearchByGuid", typeof(AclSearchByGuid))]
        [System.Xml.Serialization.XmlElement("SearchForAllDomain", typeof(AclSearchForAllDomain))]
        public AclSearchCriteria Criteria
        {
            get { return m_SearchCriteria; }
            set { m_SearchCriteria = value; }
        }

        public override RequestResult Execute()
        {
            List<SSPRAcl> results = m_SearchCriteria.search();
            return new RequestResult(results);
        }
    }

    public class AclSearchCriteria
    {
        public AclSearchCriteria()
        {

        }

        /// <summary>
        /// The base class has no source to search, so only the subclasses return records.
        /// </summary>
        public virtual List<SSPRAcl> search()
        {
            throw new NotSupportedException();
        }
    }

    public class AclSearchByGuid : AclSearchCriteria
    {
        private Guid guid;

        public AclSearchByGuid()
        {

        }

        public AclSearchByGuid(Guid theGuid)
        {
            guid = theGuid;
        }

        public Guid GUID
        {
            get { return guid; }
            set { guid = value; }
        }

        public override List<SSPRAcl> search()
        {
            List<SSPRAcl> sorted = new List<SSPRAcl>();
            SSPRAcl[] acllist = Service.getResetService().SystemQuestionAclInformation.Find(guid);
            // A GUID with no stored ACL yields an empty list rather than null.
            if (acllist != null)
                sorted.AddRange(acllist);

            return sorted;
        }
    }

    public class AclSearchForAllDomain : AclSearchCriteria
    {
        public AclSearchForAllDomain()
        {

        }

        public override List<SSPRAcl> search()
        {
            List<SSPRAcl> sorted = new List<SSPRAcl>();
            // A new list is built, so callers can add or remove entries without altering the
            // service's own domain list.
            sorted.AddRange(Service.getResetService().DomainAclInformation);
            return sorted;
        }
    }
}
