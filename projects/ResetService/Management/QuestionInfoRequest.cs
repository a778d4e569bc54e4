/*
 * Answers question queries from the service's in-memory SystemQuestionList.
 * QuestionsInfoRequest.Execute calls search on whichever criteria object is in Criteria and
 * returns the list it builds. The all-questions search merges each translation with its
 * language-neutral question. The GUID search returns every language variant that shares a GUID,
 * and the required search returns the required or optional set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using PresistenceStorage;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	public abstract class QuestionSearchCriteria
	{
		public QuestionSearchCriteria()
		{}

		public abstract List<SystemQuestion> search();
	}

	public class QuestionSearchForAll : QuestionSearchCriteria
	{
		public QuestionSearchForAll()
		{}

		public override List<SystemQuestion> search()
		{
			SystemQuestionList oList = Service.getResetService().questionList;
			List<SystemQuestion> oFinalQuestions = new List<SystemQuestion>(oList.Count);

			foreach (SystemQuestion oQuestion in oList)
			{
				// Updates are applied to the result of Clone, not to the listed question.
				SystemQuestion oFindQuestion = (SystemQuestion)oQuestion.Clone();

				// A translation is kept only if a neutral question (empty Language) with the same
				// GUID exists, and it is updated from that question. For example, neutral G1,
				// German G1 and French G2 give neutral G1 plus the updated German G1, and French
				// G2 is dropped.
				if (oFindQuestion.Language != String.Empty)
				{
					SystemQuestion oConfigQuestion = oList.find(oFindQuestion.GUID, String.Empty);
					if (oConfigQuestion != null)
					{
						oFindQuestion.UpdateFromNeutralQuestion(oConfigQuestion);
						oFinalQuestions.Add(oFindQuestion);
					}
				}
				else
				{
					oFinalQuestions.Add(oFindQuestion);
				}
			}

			return oFinalQuestions;
		}
	}

	public class QuestionSearchByGuid : QuestionSearchCriteria
	{
		Guid guid;
		public QuestionSearchByGuid()
		{ }

		public QuestionSearchByGuid(Guid theGuid)
		{
			this.guid = theGuid;
		}

		public Guid GUID
		{
			get { return this.guid; }
			set { this.guid = value; }
		}

		public override List<SystemQuestion> search()
		{
			List<SystemQuestion> oQuestions = new List<SystemQuestion>();
			SystemQuestionList oList = Service.getResetService().questionList;

			foreach (SystemQuestion oQuestion in oList)
			{
				// Matches every language variant with this GUID, and these are added without
				// calling Clone.
				if (oQuestion.GUID == guid)
				{
					oQuestions.Add(oQuestion);
				}
			}

			return oQuestions;
		}
	}

	public class QuestionSearchByRequired : QuestionSearchCriteria
	{
		bool required;
		public QuestionSearchByRequired()
		{ }

		public QuestionSearchByRequired(bool required)
		{
			this.required = required;
		}

		public bool Required
		{
			get { return this.required; }
			set { this.required = value; }
		}

		public override List<SystemQuestion> search()
		{
			SystemQuestionList oList = Service.getResetService().questionList;

			// IList is untyped, so the foreach casts each item to SystemQuestion.
			IList oAllQuestions = required ? oList.RequiredQuestions : oList.OptionalQuestions;
			List<SystemQuestion> oReturnQuestions = new List<SystemQuestion>();
			foreach (SystemQuestion oQuestion in oAllQuestions)
			{
				oReturnQuestions.Add(oQuestion);
			}

			return oReturnQuestions;
		}
	}

	public class QuestionsInfoRequest : ManagementRequest
	{
		protected QuestionSearchCriteria m_criteria;

		public QuestionsInfoRequest()
		{
		}

		/// <summary>
		/// Ties each XML element name to its criteria type so requests can be read and written.
		/// </summary>
		[XmlElement(typeof(QuestionSearchForAll), ElementName="SearchForAll")]
		[XmlElement(typeof(QuestionSearchByGuid), ElementName="SearchByGuid")]
		[XmlElement(typeof(QuestionSearchByRequired), ElementName="SearchByRequired")]
		public QuestionSearchCriteria Criteria
		{
			get { return this.m_criteria; }
			set { this.m_criteria = value; }
		}

		/// <summary>
		/// Criteria must be set before this runs, because a null criteria throws here.
		/// </summary>
		public override RequestResult Execute()
		{
			return new RequestResult(m_criteria.search());
		}
	}
}
