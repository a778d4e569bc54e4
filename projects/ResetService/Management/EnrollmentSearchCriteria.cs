/*
 * Base for enrollment searches, whose subclasses override search. Two protected helpers support
 * them. One gives a sort expression for a chosen column and direction. The other turns rows of an
 * enrollment dataset into session objects. The sort strings are column names, each optionally
 * followed by DESC.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Security.Principal;
using StorageInterface;
using PresistenceStorage;
using DataSets;
using UnManagedWindowsSDK;
using Dorvinor.vgoSSR.Connectors;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class EnrollmentSearchCriteria
    {
        public EnrollmentSearchCriteria()
        {
        }

        /// <summary>
        /// Only subclasses implement a search; the base call throws.
        /// </summary>
        public virtual List<EnrollmentSessionData> search(EnrollmentsInfoRequest oRequest)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// After the chosen key, ties are broken by user name and then by newest start time. For
        /// example, Score descending gives "Weight DESC, UserNameSelect, StartTime DESC". DateTime
        /// sorts on StartTime alone. An enum value outside the four cases throws ArgumentException.
        /// </summary>
        protected static string GetSortString(EnrollmentsInfoRequest.SortEnrollBy oSort, bool bAscending)
        {
            switch (oSort)
            {
                case EnrollmentsInfoRequest.SortEnrollBy.DateTime:
                    return (bAscending) ? "StartTime" : "StartTime DESC";
                case EnrollmentsInfoRequest.SortEnrollBy.State:
                    return (bAscending) ? "State, UserNameSelect, StartTime DESC" :
                                          "State DESC, UserNameSelect, StartTime DESC";
                case EnrollmentsInfoRequest.SortEnrollBy.Score:
                    return (bAscending) ? "Weight, UserNameSelect, StartTime DESC" :
                                          "Weight DESC, UserNameSelect, StartTime DESC";
                case EnrollmentsInfoRequest.SortEnrollBy.Username:
                    return (bAscending) ? "UserNameSelect, StartTime DESC" : "UserNameSelect DESC, StartTime DESC";
                default:
                    throw new ArgumentException();
            }
        }

        protected static void CopyDataSetToList(EnrollmentInformationDataSet oDataSet, 
                                                List<EnrollmentSessionData> oDestinationList)
        {
            for (int i = 0; i < oDataSet.EnrollmentInformation.Count; i++)
            {
                Enrollment.EnrollmentInterview interview = new Enrollment.EnrollmentInterview();
                // The SID lookup by account name can throw. When it does, the row is still copied
                // with an empty SID, so one bad name does not abort the whole copy.
                try
                {
                    interview.User = new User(oDataSet.EnrollmentInformation[i].UserNameSelect, 
                        UnManagedWindowsFunctions.GetAccountSid(oDataSet.EnrollmentInformation[i].UserNameSelect));
                }
                catch
                {
                    interview.User = new User(oDataSet.EnrollmentInformation[i].UserNameSelect, "");
                }
                interview.SessionStart = oDataSet.EnrollmentInformation[i].StartTime;
                interview.SessionEnd = oDataSet.EnrollmentInformation[i].EndTime;
                // Activity and State are stored as integers and cast straight to the enums, so
                // unknown numbers pass through as undefined enum values.
                interview.Activity =
                        (Enrollment.EnrollmentActivity)oDataSet.EnrollmentInformation[i].Activity;
                interview.State = (Enrollment.EnrollmentState)oDataSet.EnrollmentInformation[i].State;
                interview.ProgressWeight = oDataSet.EnrollmentInformation[i].Weight;
                // Rows are appended in dataset order after anything already in the destination
                // list.
                oDestinationList.Add(new EnrollmentSessionData(interview));
            }
        }
    }
}
