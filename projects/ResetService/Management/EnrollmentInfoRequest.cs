/*
 * Handles enrollment-session queries and the three kinds of search criteria they can carry.
 * EnrollmentsInfoRequest.Execute passes itself to its criteria object. That object's search opens
 * a new CPresistenceStorage and fills an EnrollmentInformationDataSet through
 * GetEnrollmentInformation. The call gets a filter string, a sort string built from the request's
 * Sort and Ascending, and a SearchOptions value, and the rows are then copied into
 * EnrollmentSessionData wrappers. Those wrappers expose an EnrollmentInterview's fields under
 * fixed XML element names, and the list comes back as the RequestResult item.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PresistenceStorage;
using DataSets;
using Dorvinor.vgoSSR.ResetService.Enrollment;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class EnrollmentSearchByDateRange : EnrollmentSearchCriteria
	{
		private DateTime m_oStartDate;
		private DateTime m_oEndDate;

		public DateTime StartDate
		{
			get { return this.m_oStartDate; }
			set { this.m_oStartDate = value; }
		}

		public DateTime EndDate
		{
			get { return this.m_oEndDate; }
			set { this.m_oEndDate = value; }
		}

		public EnrollmentSearchByDateRange()
		{
		}

		/// <summary>
		/// Filters only through SearchOptions built from the two dates, and the filter string stays
		/// empty. Storage exceptions are rethrown to the caller. On success the method returns
		/// whatever CopyDataSetToList added, which may be nothing.
		/// </summary>
		public override List<EnrollmentSessionData> search(EnrollmentsInfoRequest oRequest)
		{
			List<EnrollmentSessionData> oReturnList = new List<EnrollmentSessionData>();
			try
			{
				StorageInterface.CPresistenceStorage oPresistenceStorage = new StorageInterface.CPresistenceStorage();
				EnrollmentInformationDataSet oEnrollmentInfoDataSet = new EnrollmentInformationDataSet();
				oPresistenceStorage.GetEnrollmentInformation(ref oEnrollmentInfoDataSet, "", GetSortString(oRequest.Sort, oRequest.Ascending), new SearchOptions(this.m_oStartDate, this.m_oEndDate));
				CopyDataSetToList(oEnrollmentInfoDataSet, oReturnList);
			}
			catch (CPresistenceStorageExceptions oEx)
			{
				throw oEx;
			}
			return oReturnList;

		}
	}

	public class EnrollmentSearchBySID : EnrollmentSearchCriteria
	{
		string sid;
		public EnrollmentSearchBySID()
		{ }
		public EnrollmentSearchBySID(string sid)
		{
			this.sid = sid;
		}

		public string SID
		{
			get
			{
				return sid;
			}
			set
			{
				sid = value;
			}
		}

		/// <summary>
		/// Follows the same flow as the date-range search, but SearchOptions carries the SID. The
		/// SID stays null if the parameterless constructor is used and SID is never set.
		/// </summary>
		public override List<EnrollmentSessionData> search(EnrollmentsInfoRequest oRequest)
		{
			List<EnrollmentSessionData> oReturnList = new List<EnrollmentSessionData>();
			try
			{
				StorageInterface.CPresistenceStorage oPresistenceStorage = new StorageInterface.CPresistenceStorage();
				EnrollmentInformationDataSet oEnrollmentInfoDataSet = new EnrollmentInformationDataSet();
				oPresistenceStorage.GetEnrollmentInformation(ref oEnrollmentInfoDataSet, "", GetSortString(oRequest.Sort, oRequest.Ascending), new SearchOptions(this.sid));
				CopyDataSetToList(oEnrollmentInfoDataSet, oReturnList);
			}
			catch (CPresistenceStorageExceptions oEx)
			{
				throw oEx;
			}
			return oReturnList;
		}
	}

	public class EnrollmentSearchByState : EnrollmentSearchCriteria
	{
		EnrollmentState m_nState;

		public EnrollmentSearchByState()
		{
		}

		public EnrollmentState State
		{
			get { return this.m_nState; }
			set { this.m_nState = value; }
		}

		public override List<EnrollmentSessionData> search(EnrollmentsInfoRequest oRequest)
		{
			List<EnrollmentSessionData> oReturnList = new List<EnrollmentSessionData>();
			try
			{
				StorageInterface.CPresistenceStorage oPresistenceStorage = new StorageInterface.CPresistenceStorage();
				EnrollmentInformationDataSet oEnrollmentInfoDataSet = new EnrollmentInformationDataSet();
				// The state goes into the filter string as its integer value, so a state whose
				// value is 2 gives "State=2". SearchOptions is left empty.
				oPresistenceStorage.GetEnrollmentInformation(ref oEnrollmentInfoDataSet, "State=" + ((int)this.m_nState).ToString(), GetSortString(oRequest.Sort, oRequest.Ascending), new SearchOptions());
				CopyDataSetToList(oEnrollmentInfoDataSet, oReturnList);
			}
			catch (CPresistenceStorageExceptions oEx)
			{
				throw oEx;
			}
			return oReturnList;
		}
	}

	/// <summary>
	/// Read-only view of one EnrollmentInterview for XML output. The setters are empty so
	/// XmlSerializer treats the properties as read/write and includes them, while any value read
	/// back in is dropped. Every getter dereferences enrollmentSession, so an instance must be
	/// built with a session before it is serialized.
	/// </summary>
	public class EnrollmentSessionData
	{
		EnrollmentInterview enrollmentSession;

		public EnrollmentSessionData()
		{
		}

		public EnrollmentSessionData(EnrollmentInterview session)
		{
			enrollmentSession = session;
		}

		[XmlElement(ElementName = "UserLabel")]
		public string User
		{
			get { return this.enrollmentSession.User.Label; }
			set { }
		}

		[XmlElement(ElementName = "SessionStart")]
		public DateTime SessionStart
		{
			get { return this.enrollmentSession.SessionStart; }
			set { }
		}

		[XmlElement(ElementName = "SessionEnd")]
		public DateTime SessionEnd
		{
			get { return this.enrollmentSession.SessionEnd; }
			set { }
		}

		/// <summary>
		/// The session's ProgressWeight appears in XML under the element name
		/// MaximumCorrectnessWeight.
		/// </summary>
		[XmlElement(ElementName = "MaximumCorrectnessWeight")]
		public int ProgressWeight
		{
			get { return this.enrollmentSession.ProgressWeight; }
			set { }
		}

		[XmlElement(ElementName = "SessionActivity")]
		public EnrollmentActivity Activity
		{
			get { return this.enrollmentSession.Activity; }
			set { }
		}

		[XmlElement(ElementName = "SessionState")]
		public EnrollmentState State
		{
			get { return this.enrollmentSession.State; }
			set { }
		}

		[XmlElement(ElementName = "SessionStage")]
		public EnrollmentStage Stage
		{
			get { return this.enrollmentSession.Stage; }
			set { }
		}
	}

	public class EnrollmentsInfoRequest : ManagementRequest
	{
		public enum SortEnrollBy
		{
			Username = 1,
			State = 2,
			Score = 3,
			DateTime = 4
		}

		EnrollmentSearchCriteria m_criteria;
		/// <summary>
		/// By default results are sorted by user name, ascending.
		/// </summary>
		SortEnrollBy m_sort = SortEnrollBy.Username;
		bool m_ascending = true;

		public EnrollmentsInfoRequest()
		{
		}

		/// <summary>
		/// One XmlElement per concrete criteria type lets XmlSerializer write and read whichever
		/// subclass is set, choosing the element by the runtime type.
		/// </summary>
		[XmlElement(typeof(EnrollmentSearchByState))]
		[XmlElement(typeof(EnrollmentSearchBySID))]
		[XmlElement(typeof(EnrollmentSearchByDateRange))]
		public EnrollmentSearchCriteria Criteria
		{
			get { return this.m_criteria; }
			set { this.m_criteria = value; }
		}

		public SortEnrollBy Sort
		{
			get { return this.m_sort; }
			set { this.m_sort = value; }
		}

		public bool Ascending
		{
			get { return this.m_ascending; }
			set { this.m_ascending = value; }
		}

		/// <summary>
		/// Criteria must be set before this runs, because a null m_criteria throws here. The list
		/// is wrapped as an Object in the RequestResult.
		/// </summary>
		public override RequestResult Execute()
		{
			List<EnrollmentSessionData> oReturnList = this.m_criteria.search(this);
			return new RequestResult((Object)oReturnList);
		}

	}
}
