// Stand-in for an outside system that holds the answers to external-source questions. Its data
// are lines of AnswerValidator.txt beside the assembly: user, question GUID and answer, separated
// by tabs; the file is read on each call.
using System;
using System.IO;
using Dorvinor.PasswordReset;

[assembly: ISSPRValidatorType("Stubs.AnswerValidator.AnswerValidator")]

namespace Stubs.AnswerValidator
{
    public class AnswerValidator : ISSPRValidator
    {
        public void Initialize()
        {
        }

        public void Cleanup()
        {
        }

        public string FriendlyName
        {
            get { return "Answer file validator"; }
        }

        public bool IsValidQuestion(ISSPRQuery iQuery)
        {
            return FindAnswer(iQuery) != null;
        }

        public bool IsValidAnswer(ISSPRQuery iQuery, string strAnswer)
        {
            return string.Equals(FindAnswer(iQuery), strAnswer.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The answer the data file holds for the user and question, or null.
        /// </summary>
        private static string FindAnswer(ISSPRQuery iQuery)
        {
            string strFile = Path.ChangeExtension(new Uri(typeof(AnswerValidator).Assembly.CodeBase).LocalPath, ".txt");
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                string[] astrFields = strLine.Split('\t');
                if (astrFields.Length == 3 && astrFields[0] == iQuery.UserIdentity && astrFields[1] == iQuery.QuestionGuid.ToString())
                    return astrFields[2];
            }
            return null;
        }
    }
}
