/*
 * Serializable bag of enrollment interview settings: the connector name and counts of total,
 * minimum and user-supplied required and optional questions. It has no behaviour of its own. Each
 * count starts at zero and the connector name starts empty.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
	[Serializable]
	public class EnrollmentInterviewParameters
	{
		public EnrollmentInterviewParameters()
		{ }

		public string ConnectorName
		{
			get { return m_ConnectorName; }
			set { m_ConnectorName = value; }
		}

		public int TotalRequiredQuestions
		{
			get
			{
				return m_TotalRequiredQ;
			}
			set
			{
				m_TotalRequiredQ = value;
			}
		}

		public int MinRequiredQuestions
		{
			get
			{
				return m_MinRequiredQ;
			}
			set
			{
				m_MinRequiredQ = value;
			}
		}

		public int TotalOptionalQuestions
		{
			get
			{
				return m_TotalOptionalQ;
			}
			set
			{
				m_TotalOptionalQ = value;
			}
		}

		public int UserSuppliedOptionalQuestions
		{
			get
			{
				return m_UserSuppliedOptionalQ;
			}
			set
			{
				m_UserSuppliedOptionalQ = value;
			}
		}

		public int UserSuppliedRequiredQuestions
		{
			get
			{
				return m_UserSuppliedRequiredQ;
			}
			set
			{
				m_UserSuppliedRequiredQ = value;
			}
		}

		#region Private Elements

		/// <summary>
		/// The fields are protected rather than private, so derived classes can read and set them
		/// directly without going through the properties.
		/// </summary>
		protected int m_TotalRequiredQ;
		protected int m_MinRequiredQ;
		protected int m_TotalOptionalQ;
		protected int m_UserSuppliedRequiredQ;
		protected int m_UserSuppliedOptionalQ;
		/// <summary>
		/// This starts empty rather than null, so ConnectorName returns a string until a caller
		/// assigns null.
		/// </summary>
		protected string m_ConnectorName = string.Empty;

		#endregion
	}
}
