// Stand-in for a connector to an outside system that keeps its own accounts and answers. Its
// accounts are lines of AccountConnector.txt beside the assembly: name, password, then pairs of
// question ID and answer, separated by tabs. It asks the system's questions.
using System;
using System.Collections.Generic;
using System.IO;
using Dorvinor.vgoSSR.Connectors;

namespace Stubs.AccountConnector
{
    public class AccountConnector : ISSPRConnector
    {
        private ISSPRSystem m_oSystem;

        public string DisplayName
        {
            get { return "Account file connector"; }
        }

        public bool RequiresUsername
        {
            get { return true; }
        }

        public bool RequiresPassword
        {
            get { return true; }
        }

        public List<string> AvailableLanguages
        {
            get { return new List<string> { string.Empty }; }
        }

        public void Initialize(ISSPRSystem system)
        {
            m_oSystem = system;
        }

        public void CleanUp()
        {
        }

        public ISSPREnrollment CreateEnrollmentSession()
        {
            return new Enrollment(m_oSystem);
        }

        public ISSPRPasswordReset CreatePasswordResetSession()
        {
            return new PasswordReset(m_oSystem);
        }

        private static string AccountFile
        {
            get { return Path.ChangeExtension(new Uri(typeof(AccountConnector).Assembly.CodeBase).LocalPath, ".txt"); }
        }

        /// <summary>
        /// The fields of the account's line; an unknown account, or a wrong password when one is
        /// given, throws.
        /// </summary>
        private static string[] FindAccount(Dictionary<InitialParameters, string> parameters, bool bCheckPassword)
        {
            string strName, strPassword;
            parameters.TryGetValue(InitialParameters.Username, out strName);
            parameters.TryGetValue(InitialParameters.Password, out strPassword);
            foreach (string strLine in File.ReadAllLines(AccountFile))
            {
                string[] astrFields = strLine.Split('\t');
                if (astrFields.Length >= 2 && astrFields[0] == strName && (!bCheckPassword || astrFields[1] == strPassword))
                    return astrFields;
            }
            throw new Exception("The connector's account name or password is wrong.");
        }

        /// <summary>
        /// The system's questions in the locale, or the neutral ones when it has none there.
        /// </summary>
        private static Question[] GetQuestions(ISSPRSystem system, Dictionary<InitialParameters, string> parameters)
        {
            string strLocale;
            parameters.TryGetValue(InitialParameters.Locale, out strLocale);
            Question[] aoQuestions = system.GetLocalizedQuestions(strLocale ?? string.Empty);
            return aoQuestions.Length > 0 ? aoQuestions : system.GetLocalizedQuestions(string.Empty);
        }

        private class Enrollment : ISSPREnrollment
        {
            private readonly ISSPRSystem m_oSystem;
            private string[] m_astrAccount;
            private Dictionary<InitialParameters, string> m_oParameters;
            private readonly Dictionary<string, string> m_oAnswers = new Dictionary<string, string>();

            public Enrollment(ISSPRSystem system)
            {
                m_oSystem = system;
            }

            public void Initialize(Dictionary<InitialParameters, string> parameters)
            {
                m_astrAccount = FindAccount(parameters, true);
                m_oParameters = parameters;
            }

            public void CleanUp()
            {
            }

            public List<Question> GetQuestions()
            {
                return new List<Question>(AccountConnector.GetQuestions(m_oSystem, m_oParameters));
            }

            public void AnswerQuestion(string questionID, string answer)
            {
                m_oAnswers[questionID] = answer.Trim();
            }

            public int MinRequiredQuestions
            {
                get { return GetQuestions().Count; }
            }

            /// <summary>
            /// Replaces the account's answers in the account file with those given.
            /// </summary>
            public void CommitEnrollment()
            {
                List<string> oLines = new List<string>();
                foreach (string strLine in File.ReadAllLines(AccountFile))
                {
                    if (strLine.Split('\t')[0] != m_astrAccount[0])
                    {
                        oLines.Add(strLine);
                        continue;
                    }
                    string strAccount = m_astrAccount[0] + "\t" + m_astrAccount[1];
                    foreach (KeyValuePair<string, string> oAnswer in m_oAnswers)
                        strAccount += "\t" + oAnswer.Key + "\t" + oAnswer.Value;
                    oLines.Add(strAccount);
                }
                File.WriteAllLines(AccountFile, oLines.ToArray());
            }
        }

        private class PasswordReset : ISSPRPasswordReset
        {
            private readonly ISSPRSystem m_oSystem;
            private readonly Dictionary<string, string> m_oAnswers = new Dictionary<string, string>();
            private readonly List<Question> m_oQuestions = new List<Question>();
            private int m_nScore;

            public PasswordReset(ISSPRSystem system)
            {
                m_oSystem = system;
            }

            /// <summary>
            /// Finds the account by name (no password) and the questions it has answers for.
            /// </summary>
            public void Initialize(Dictionary<InitialParameters, string> parameters)
            {
                string[] astrAccount = FindAccount(parameters, false);
                m_oAnswers.Clear();
                for (int i = 2; i + 1 < astrAccount.Length; i += 2)
                    m_oAnswers[astrAccount[i]] = astrAccount[i + 1];
                m_oQuestions.Clear();
                foreach (Question oQuestion in AccountConnector.GetQuestions(m_oSystem, parameters))
                {
                    if (m_oAnswers.ContainsKey(oQuestion.QuestionID))
                        m_oQuestions.Add(oQuestion);
                }
                m_nScore = 0;
            }

            public void CleanUp()
            {
            }

            /// <summary>
            /// The next question not yet answered; none once the score reaches either threshold.
            /// </summary>
            public Question GetNextQuestion()
            {
                if (m_nScore >= m_oSystem.SuccessThreshold || m_nScore <= m_oSystem.FailureThreshold || m_oQuestions.Count == 0)
                    return null;
                return m_oQuestions[0];
            }

            public void AnswerQuestion(Question question, string answer)
            {
                string strExpected;
                bool bRight = m_oAnswers.TryGetValue(question.QuestionID, out strExpected)
                    && string.Equals(strExpected, answer.Trim(), StringComparison.OrdinalIgnoreCase);
                m_nScore += bRight ? question.CorrectResponseWeight : question.WrongResponseWeight;
                m_oQuestions.RemoveAll(delegate (Question oQuestion) { return oQuestion.QuestionID == question.QuestionID; });
            }

            public int GetCurrentScore()
            {
                return m_nScore;
            }
        }
    }
}
