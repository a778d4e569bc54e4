/*
 * Deletes stored reset information between two dates through the persistence layer. It reports
 * success whenever that call returns.
 */
using System;
using StorageInterface;
using PresistenceStorage;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class DeleteResetRequest : ManagementRequest
    {
        private DateTime m_oStartDate;
        private DateTime m_oEndDate;

        public DeleteResetRequest()
        {

        }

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

        public override RequestResult Execute()
        {
            CPresistenceStorage p = new CPresistenceStorage();
            // The bounds are not checked or adjusted here. An unset date arrives as
            // DateTime.MinValue.
            p.DeleteResetInformation(m_oStartDate, m_oEndDate);
            return new RequestResult();
        }
    }
}
