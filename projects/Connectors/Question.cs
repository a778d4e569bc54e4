/*
 * Holds one challenge question: an identifier, its display text, weights for correct and wrong
 * responses, and answer constraints of a minimum length and a pattern string. Every field is
 * exposed through a plain get/set property that does no validation, so callers can change any of
 * them after construction.
 */
namespace Dorvinor.vgoSSR.Connectors
{
    /// <summary>
    /// A challenge question with its text, response weights and answer constraints.
    /// </summary>
    public class Question
    {
        protected string m_QuestionID = string.Empty;
        protected string m_QuestionText = string.Empty;
        protected int m_CorrectResponseWeight = 0;
        protected int m_WrongResponseWeight = 0;
        protected int m_MinLength = 0;
        protected string m_RegEx = string.Empty;

        /// <summary>
        /// Only the ID and text are set here, so both weights and MinLength stay 0 and
        /// RegularExpression stays an empty string until assigned.
        /// </summary>
        public Question(string id, string text)
        {
            m_QuestionID = id;
            m_QuestionText = text;
        }

        public string QuestionID
        {
            get { return m_QuestionID; }
            set { m_QuestionID = value; }
        }

        public string QuestionText
        {
            get { return m_QuestionText; }
            set { m_QuestionText = value; }
        }
        public int CorrectResponseWeight
        {
            get { return m_CorrectResponseWeight; }
            set { m_CorrectResponseWeight = value; }
        }

        public int WrongResponseWeight
        {
            get { return m_WrongResponseWeight; }
            set { m_WrongResponseWeight = value; }
        }

        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }

        /// <summary>
        /// Backed by m_RegEx, which starts as an empty string.
        /// </summary>
        public string RegularExpression
        {
            get { return m_RegEx; }
            set { m_RegEx = value; }
        }
    }
}
