/*
 * Orders users by name, enrollment or lockout for display, and keeps the choice in a cookie as the
 * signed OrderBy number, with a negative value meaning descending. Choosing the current column
 * again reverses it. The constructor dereferences the context, so a context is required. Ordering
 * by name follows the chosen direction. The enrollment and lockout orders break ties by username,
 * always ascending, whatever the direction.
 */
using System;
using System.Collections;
using System.Web;
using AdminSvc;


namespace ManagementClient
{
    public class UserSorter : IComparer
    {
        private const string SORT_COOKIE = "USER_SORT";

        /// <summary>
        /// Starts at 1 so the sign of the stored value can hold the direction.
        /// </summary>
        public enum OrderBy
        {
            Username = 1,
            Enrolled,
            LockedOut
        }

        private OrderBy m_nOrder;
        private bool m_bAscending;
        private HttpContext m_oContext;

        /// <summary>
        /// Reads the saved order, or writes the default (ascending by Username) when the request
        /// has no cookie.
        /// </summary>
        public UserSorter(HttpContext oContext)
        {
            m_oContext = oContext;
            m_nOrder = OrderBy.Username;
            m_bAscending = true;
            if (oContext.Request.Cookies[SORT_COOKIE] == null)
            {
                SetCookie();
            }
            else
            {
                try
                {
                    // Example: "-2" gives descending by Enrolled. Unparsable values keep the
                    // defaults; any other number is cast as it is, and Compare then throws for it.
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
                // Choosing the current column again reverses the direction. A new column starts
                // ascending. In both cases the cookie is rewritten.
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
        /// Sorts the given array in place and returns the same instance.
        /// </summary>
        public User[] Sort(User[] oUsers)
        {
            Array.Sort(oUsers, this);
            return oUsers;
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
            // m_oContext comes from the constructor, which has already dereferenced it, so it is
            // not null here.
            m_oContext.Response.Cookies.Add(oCookie);
        }

        public int Compare(object o1, object o2)
        {
            User u1 = (User)o1;
            User u2 = (User)o2;

            switch (m_nOrder)
            {
                case OrderBy.Username:
                    return CompareUsername(u1, u2);
                case OrderBy.Enrolled:
                    return CompareUserEnrolled(u1, u2);
                case OrderBy.LockedOut:
                    return CompareLockedOut(u1, u2);
            }
            // Reached only for values outside the three named orders.
            throw new ArgumentException();
        }

        private int CompareUsername(User u1, User u2)
        {
            int result = u1.UserName.CompareTo(u2.UserName);
            if (!m_bAscending)
            {
                return -result;
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Name order that ignores direction, used to break ties so users with equal status stay in
        /// A to Z order in both directions.
        /// </summary>
        private int CompareUsernameAscending(User u1, User u2)
        {
            return u1.UserName.CompareTo(u2.UserName);
        }

        private int CompareUserEnrolled(User u1, User u2)
        {
            if (u1.Provisioned == u2.Provisioned)
            {
                //Compare the usernames
                return CompareUsernameAscending(u1, u2);
            }
            // Provisioned users come first when ascending.
            int result = u1.Provisioned ? -1 : 1;
            if (!m_bAscending)
            {
                return -result;
            }
            else
            {
                return result;
            }
        }

        private int CompareLockedOut(User u1, User u2)
        {
            // A user counts as locked while UserLockoutTime is later than the current local time,
            // which is read again in each comparison.
            bool isUser1Locked = u1.UserLockoutTime > DateTime.Now;
            bool isUser2Locked = u2.UserLockoutTime > DateTime.Now;
            if (isUser1Locked == isUser2Locked)
            {
                // Compare the usernames
                return CompareUsernameAscending(u1, u2);
            }
            // Locked users come first when ascending.
            int result = isUser1Locked ? -1 : 1;
            if (!m_bAscending)
            {
                return -result;
            }
            return result;
        }
    }
}
