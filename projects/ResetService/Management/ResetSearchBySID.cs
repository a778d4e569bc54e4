/*
 * A reset-history search that selects the sessions of one account SID, loads them through
 * persistent storage and converts them to ResetSessionData.
 */
using System;
using System.Collections.Generic;

using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class ResetSearchBySID : ResetSearchCriteria
    {
        private String sid;

        public ResetSearchBySID() : base() { }

        public ResetSearchBySID(String name) : base()
        {
            this.sid = name;
        }

        public String SID
        {
            get { return this.sid; }
            set { this.sid = value; }
        }

        /// <summary>
        /// Follows the same steps as the date-range search, except that SearchOptions is built from
        /// the SID alone and a null SID is passed through unchanged. The list starts empty and is
        /// filled only by CopyDataSetToList. Storage exceptions reach the caller.
        /// </summary>
        public override List<ResetSessionData> search(ResetsInfoRequest oRequest)
        {
            List<ResetSessionData> sessions = new List<ResetSessionData>();
            try
            {
                CPresistenceStorage storage = new CPresistenceStorage();
                ResetInformationDataSet dataset = new ResetInformationDataSet();
                storage.GetResetInformation(ref dataset, "", GetSortString(oRequest.SortBy, oRequest.Ascending), new SearchOptions(sid));
                CopyDataSetToList(dataset, sessions);
            }
            catch(CPresistenceStorageExceptions ex)
            {
                throw ex;
            }
            return sessions;
        }
    }
}
