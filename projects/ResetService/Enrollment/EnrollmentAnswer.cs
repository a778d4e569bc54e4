/*
 * Holds one response from an enrollment session: the question and answer text, the Guid of the
 * question being answered, and flags for skipping and for system versus user questions. A new
 * instance is not skipped, has empty texts and a fresh Guid, and counts as a system question.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
	[Serializable]
	public class EnrollmentAnswer
	{
		#region Constructor

		public EnrollmentAnswer()
		{
			m_bSkip = false;
			m_szAnswer = "";
			m_szQuestion = "";
			// The Guid is fresh, so callers must set GUID to the asked question's Guid; the
			// interview rejects an answer whose GUID differs from its current question.
			m_oGUID = Guid.NewGuid();
			m_bSystemQuestion = true;
		}

		#endregion

		#region Public Properties

		public bool Skip
		{
			get
			{
				return m_bSkip;
			}
			set
			{
				m_bSkip = value;
			}
		}

		public bool IsSystemQuestion
		{
			get
			{
				return m_bSystemQuestion;
			}
			set
			{
				m_bSystemQuestion = value;
			}
		}

		/// <summary>
		/// There is no separate field behind this; it is always the opposite of IsSystemQuestion.
		/// </summary>
		public bool IsUserQuestion
		{
			get
			{
				return (!this.IsSystemQuestion);
			}
		}

		public string Answer
		{
			get
			{
				return m_szAnswer;
			}
			set
			{
				m_szAnswer = value;
			}
		}

		public string Question
		{
			get
			{
				return m_szQuestion;
			}
			set
			{
				m_szQuestion = value;
			}
		}

		public Guid GUID
		{
			get
			{
				return m_oGUID;
			}
			set
			{
				m_oGUID = value;
			}
		}

		#endregion

		private bool m_bSkip;
		private Guid m_oGUID;
		private string m_szAnswer;
		private string m_szQuestion;
		private bool m_bSystemQuestion;
	}
}
