/*
 * A reset-history search that selects sessions between a start and an end date, reads them from
 * persistent storage in the order the request asks for, and converts the dataset rows into
 * ResetSessionData items.
 */
using System;
using System.Collections.Generic;

using StorageInterface;
using DataSets;
using PresistenceStorage;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class ResetSearchByDateRange : ResetSearchCriteria
    {
        private DateTime m_oStartDate;
        private DateTime m_oEndDate;

        public DateTime StartDate
        {
            get { return m_oStartDate; }
            set { m_oStartDate = value; }
        }

        public DateTime EndDate
        {
            get { return m_oEndDate; }
            set { m_oEndDate = value; }
        }

        /// <summary>
        /// Passes an empty filter, a sort string built from the request's SortBy and Ascending, and
        /// SearchOptions carrying both dates. A date that was never set is DateTime.MinValue.
        /// Storage exceptions reach the caller.
        /// </summary>
        public override List<ResetSessionData> search(ResetsInfoRequest oRequest)
        {
            List<ResetSessionData> sessions = new List<ResetSessionData>();

            try
            {
                CPresistenceStorage storage = new CPresistenceStorage();
                ResetInformationDataSet dataset = new ResetInformationDataSet();
                storage.GetResetInformation(ref dataset,
                    "",
                    GetSortString(oRequest.SortBy, oRequest.Ascending),
                    new SearchOptions(m_oStartDate, m_oEndDate));

                CopyDataSetToList(dataset, sessions);
            }
            catch (CPresistenceStorageExceptions ex)
            {
                throw ex;
            }

            return sessions;
        }
    }
}
