/*
 * Picks, for each system question, the copy in a requested language and falls back to the
 * language-neutral copy. Questions that share one GUID are language variants of each other. The
 * neutral variants (empty Language) decide which questions exist, and GetLocalizedQuestions walks
 * them, asking GetLocalizedQuestion for the best match of each. The constructor stores a reference
 * to the given array, and every call scans it again.
 */
using System;
using System.Collections.Generic;
using AdminSvc;

namespace ManagementClient
{
    /// <summary>
    /// Helper class to get system question in different languages
    /// </summary>
    public class SystemQuestionHelper
    {
        /// <summary>
        /// All language variants as received. May be null, which every member treats as having no
        /// questions.
        /// </summary>
        protected SystemQuestion[] m_Questions;

        /// <summary>
        /// Intialize the Questions from the server.
        /// </summary>
        /// <param name="questions">Array of system questions</param>
        public SystemQuestionHelper(SystemQuestion[] questions)
        {
            m_Questions = questions;
        }

        /// <summary>
        /// Neutral Questions, i.e. Language is empty
        /// </summary>
        public SystemQuestion[] NeutralQuestions
        {
            get
            {
                List<SystemQuestion> neutralQuestions = new List<SystemQuestion>();
                if (m_Questions != null)
                {
                    foreach (SystemQuestion question in m_Questions)
                    {
                        // The == test means a null Language is not neutral; only an exactly empty
                        // string counts.
                        if (question.Language == string.Empty)
                        {
                            neutralQuestions.Add(question);
                        }
                    }
                }
                return neutralQuestions.ToArray();
            }
        }

        /// <summary>
        /// Returns a localized question
        /// </summary>
        public SystemQuestion GetLocalizedQuestion(Guid questionGuid, string langCode)
        {
            SystemQuestion localizedQuestion = null;
            if (m_Questions == null)
            {
                return null;
            }
            foreach (SystemQuestion question in m_Questions)
            {
                if (question.GUID == questionGuid)
                {
                    // An exact language match always replaces any earlier pick, but a neutral copy
                    // is taken only while nothing has been chosen yet. Example: with variants
                    // [neutral, "de"], asking for "de" yields "de" and asking for "fr" yields the
                    // neutral one.
                    if (question.Language == langCode || (question.Language == string.Empty && localizedQuestion == null))
                    {
                        localizedQuestion = question;
                    }
                }
            }
            // Null when no variant has this GUID, or when none of them is neutral or in langCode.
            return localizedQuestion;
        }

        /// <summary>
        /// Returns an array of localized questions
        /// </summary>
        public SystemQuestion[] GetLocalizedQuestions(string langCode)
        {
            List<SystemQuestion> localizedQuestions = new List<SystemQuestion>();
            if (m_Questions != null)
            {
                foreach (SystemQuestion neutralQuestion in NeutralQuestions)
                {
                    // Each neutral question matches its own GUID, so the lookup never returns null
                    // here. The result keeps the order of the neutral questions.
                    localizedQuestions.Add(GetLocalizedQuestion(neutralQuestion.GUID, langCode));
                }
            }
            return localizedQuestions.ToArray();
        }
    }
}
