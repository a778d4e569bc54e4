/*
 * A management request that runs one user search and wraps the resulting list in a RequestResult.
 * The XML element name decides which criterion type is created; for example, <SearchFindAll> gives
 * UserSearchFindAll. Criteria must be set before Execute.
 */
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class UsersInfoRequest : ManagementRequest
    {
        private UserSearchCriteria m_criteria;

        public UsersInfoRequest() { }

        [XmlElement("UserSearchBySID", typeof(UserSearchBySID)),
         XmlElement("SearchByProvisioned", typeof(UserSearchByProvisioned)),
         XmlElement("SearchFindAll", typeof(UserSearchFindAll))]
        public UserSearchCriteria Criteria
        {
            get { return m_criteria; }
            set { m_criteria = value; }
        }

        public override RequestResult Execute()
        {
            return new RequestResult(m_criteria.search());
        }
    }
}
