/*
 * A management request for reset history: it carries a search criterion plus sort settings.
 * Execute passes the request itself to the criterion so the search can read SortBy and Ascending,
 * then wraps the sessions it finds in a RequestResult.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class ResetsInfoRequest : ManagementRequest
    {
        public enum SortResetBy
        {
            Username = 1,
            State = 2,
            Score = 3,
            DateTime = 4,
            HostAddress = 5
        }

        private ResetSearchCriteria m_criteria = null;
        /// <summary>
        /// By default results are sorted by user name in ascending order.
        /// </summary>
        protected SortResetBy m_nSort = SortResetBy.Username;
        protected Boolean m_bAscending = true;

        public ResetsInfoRequest() { }

        /// <summary>
        /// Tells XmlSerializer which concrete criterion types may appear here; each is written
        /// under an element named after its type.
        /// </summary>
        [XmlElement(typeof(ResetSearchBySID)),
         XmlElement(typeof(ResetSearchByDateRange))]
        public ResetSearchCriteria Criteria
        {
            get { return m_criteria; }
            set { m_criteria = value; }
        }

        public SortResetBy SortBy
        {
            get { return m_nSort; }
            set { m_nSort = value; }
        }

        public Boolean Ascending
        {
            get { return m_bAscending; }
            set { m_bAscending = value; }
        }

        public override RequestResult Execute()
        {
            // Criteria must be set first, because it is dereferenced without a null check.
            List<ResetSessionData> sessions = m_criteria.search(this);
            return new RequestResult(sessions);
        }
    }
}
