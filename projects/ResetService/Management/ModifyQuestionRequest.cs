using System;
using System.Collections.Generic;
namespace Dorvinor.vgoSSR.ResetService.Management
{
	/// <summary>
	/// Updates a question in place, or with Clone set, disables the current one and adds a copy
	/// under a new GUID together with copies of its translations.
	/// </summary>
	public class ModifyQuestionRequest : ManagementRequest
	{
		protected SystemQuestion m_Question;
		protected bool m_bClone;
		
		public ModifyQuestionRequest()
		{
		}
	
		public SystemQuestion Question
		{
			get { return this.m_Question; }
			set { this.m_Question = value; }
		}

		public bool Clone
		{
			get { return this.m_bClone; }
			set { this.m_bClone = value; }
		}

		public override RequestResult Execute()
		{
			SystemQuestion oQuestion;

			SystemQuestion oCurrent = Service.getResetService().questionList.find(m_Question);
			//this code really exists only to account for moving questions
			//from the nonactivated to activated arrays.  In that instance,
			//all it really needs to do is mark the question enabled (which is \
			//done in the ui code that references this service
			if (oCurrent == null)
			{
				// A question not yet in the list is treated as its own current copy, so the clone
				// branch still works.
				oCurrent = (SystemQuestion)m_Question.Clone();
			}

			if (m_bClone)
			{
				//clone the question so that modifications don't affect
				//other clients
				oCurrent.Status = QuestionStatus.Disabled;
				Service.getResetService().questionList.modify(oCurrent);

				// Changes the caller's object; the returned GUID is this new one.
				m_Question.GUID = Guid.NewGuid();
				oQuestion = Service.getResetService().questionList.Add(m_Question);

				// Translations are collected first because the loop below adds to the list being
				// searched.
				List<SystemQuestion> oTranslations = new List<SystemQuestion>();
				foreach (SystemQuestion oTranslation in Service.getResetService().questionList)
				{
					if (oTranslation.GUID == oCurrent.GUID && oTranslation.Language != String.Empty)
					{
						oTranslations.Add(oTranslation);
					}
				}

				foreach (SystemQuestion oTranslation in oTranslations)
				{
					SystemQuestion oTransClone = (SystemQuestion)oTranslation.Clone();
					oTransClone.GUID = m_Question.GUID;
					Service.getResetService().questionList.Add(oTransClone);
				}
			}
			else
			{
				oQuestion = Service.getResetService().questionList.modify(m_Question);
			}

			return new RequestResult(oQuestion.GUID);

		}
	}
}
