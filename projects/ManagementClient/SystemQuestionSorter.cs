/*
 * Sorts system questions by text, required flag, weight or enabled status, and remembers the
 * chosen column and direction in a cookie between requests. The cookie holds the OrderBy number,
 * negated for descending. The constructor reads it back, and SortBy rewrites it on each change.
 * Setting SortBy to the current column flips the direction, so repeated choices toggle. Compare
 * dispatches on the stored column, and ties on required, weight or status fall back to question
 * text in the current direction.
 */
using System;
using System.Collections;
using System.Web;
using AdminSvc;

namespace ManagementClient
{
    public class SystemQuestionSorter : IComparer
    {
        private const string SORT_COOKIE = "QUESTION_SORT";

        /// <summary>
        /// Values start at 1 so the sign of the cookie value can carry the direction; a zero would
        /// lose it.
        /// </summary>
        public enum OrderBy
        {
            QuestionText = 1,
            Required,
            Weight,
            Enabled
        }

        private OrderBy m_nOrder;
        private bool m_bAscending;
        /// <summary>
        /// Null when built with the parameterless constructor. SetCookie then swallows the failure,
        /// so sorting still works but the choice is not stored.
        /// </summary>
        private HttpContext m_oContext;

        public SystemQuestionSorter()
        {
            m_oContext = null;
            m_nOrder = OrderBy.QuestionText;
            m_bAscending = true;
        }

        /// <summary>
        /// Starts ascending by text, then takes the order from the request cookie if there is one,
        /// or writes this default cookie if there is none.
        /// </summary>
        public SystemQuestionSorter(HttpContext oContext)
        {
            m_oContext = oContext;
            m_nOrder = OrderBy.QuestionText;
            m_bAscending = true;
            if (oContext.Request.Cookies[SORT_COOKIE] == null)
            {
                SetCookie();
            }
            else
            {
                try
                {
                    // Example: "-3" gives descending by Weight. A non-numeric value leaves the
                    // defaults because the exception is swallowed, but any number, such as 7, is
                    // cast as it is, and Compare then throws for it.
                    int order = int.Parse(oContext.Request.Cookies[SORT_COOKIE].Value);
                    if (order < 0)
                    {
                        m_bAscending = false;
                        order = -order;
                    }
                    m_nOrder = (OrderBy)order;
                }
                catch { }
            }
        }

        public OrderBy SortBy
        {
            set
            {
                // Example: when sorted ascending by Required, setting Required again gives
                // descending; setting Weight instead gives ascending by Weight.
                if (m_nOrder == value)
                {
                    m_bAscending = !m_bAscending;
                }
                else
                {
                    m_nOrder = value;
                    m_bAscending = true;
                }
                SetCookie();
            }
        }

        /// <summary>
        /// Sorts the given array in place and returns the same instance. Array.Sort is not stable,
        /// so questions whose keys and text are equal may change places.
        /// </summary>
        public SystemQuestion[] Sort(SystemQuestion[] oQuestions)
        {
            Array.Sort(oQuestions, this);
            return oQuestions;
        }

        private void SetCookie()
        {
            int order = (int)m_nOrder;
            if (!m_bAscending)
            {
                order = -order;
            }
            HttpCookie oCookie = new HttpCookie(SORT_COOKIE, order.ToString());
            oCookie.Expires = DateTime.MaxValue;
            try
            {
                m_oContext.Response.Cookies.Add(oCookie);
            }
            catch { }
        }

        public int Compare(object o1, object o2)
        {
            SystemQuestion q1 = (SystemQuestion)o1;
            SystemQuestion q2 = (SystemQuestion)o2;

            switch (m_nOrder)
            {
                case OrderBy.QuestionText:
                    return CompareQuestionText(q1, q2);
                case OrderBy.Required:
                    return CompareQuestionRequired(q1, q2);
                case OrderBy.Weight:
                    return CompareQuestionWeight(q1, q2);
                case OrderBy.Enabled:
                    return CompareQuestionEnabled(q1, q2);
            }
            // Reached only for an OrderBy outside the four named values, such as one cast from a
            // cookie.
            throw new ArgumentException();
        }

        private int CompareQuestionText(SystemQuestion q1, SystemQuestion q2)
        {
            int result = q1.QuestionText.CompareTo(q2.QuestionText);
            if (!m_bAscending)
            {
                return -result;
            }
            return result;
        }

        private int CompareQuestionRequired(SystemQuestion q1, SystemQuestion q2)
        {
            if (q1.Required == q2.Required)
            {
                return CompareQuestionText(q1, q2);
            }
            // Required questions come first when ascending.
            int result = q1.Required ? -1 : 1;
            if (!m_bAscending)
            {
                return -result;
            }
            return result;
        }

        private int CompareQuestionWeight(SystemQuestion q1, SystemQuestion q2)
        {
            if (q1.CorrectResponseWeight == q2.CorrectResponseWeight)
            {
                return CompareQuestionText(q1, q2);
            }
            // The sign of the difference orders lower weights first when ascending.
            int result = q1.CorrectResponseWeight - q2.CorrectResponseWeight;
            if (!m_bAscending)
            {
                return -result;
            }
            return result;
        }

        private int CompareQuestionEnabled(SystemQuestion q1, SystemQuestion q2)
        {
            // Disabled and Masked form one group. Two questions in the same group tie on status
            // and fall back to comparing text.
            switch (q1.Status)
            {
                case QuestionStatus.Enabled:
                    if (q2.Status == QuestionStatus.Enabled)
                    {
                        return CompareQuestionText(q1, q2);
                    }
                    break;
                case QuestionStatus.Disabled:
                case QuestionStatus.Masked:
                    if (q2.Status == QuestionStatus.Disabled || q2.Status == QuestionStatus.Masked)
                    {
                        return CompareQuestionText(q1, q2);
                    }
                    break;
            }
            // Reached when the two questions are in different groups. Enabled questions come first
            // when ascending.
            int result = q1.Status == QuestionStatus.Enabled ? -1 : 1;
            if (!m_bAscending)
            {
                return -result;
            }
            return result;
        }
    }
}
