/*
 * Deletes stored enrollment information between a start date and an end date through the
 * persistence layer. Dates that are never set keep DateTime's default, DateTime.MinValue, and are
 * passed on as is.
 */
using System;
using StorageInterface;
using PresistenceStorage;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class DeleteEnrollmentRequest : ManagementRequest
    {
        private DateTime m_oStartDate;
        private DateTime m_oEndDate;

        public DeleteEnrollmentRequest()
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
            // Both bounds go to storage exactly as given, so that call decides how an inverted or
            // open range is treated.
            p.DeleteEnrollmentInformation(m_oStartDate, m_oEndDate);
            return new RequestResult();
        }
    }
}
