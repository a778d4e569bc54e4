/*
 * Builds a user list by combining the users recorded in persistent storage with the accounts
 * enumerated from the domain configured for the NT service. ShowEnrolledUsers and
 * ShowNonEnrolledUsers choose the mix, and ShowEnrollDateTime adds each user's enrollment time
 * from finished enrollment sessions. Stored users take their full names from matching domain
 * accounts, and domain accounts that are not stored are marked non-deletable.
 */
using System;
using System.Collections.Generic;

using SSPRHelper;
using DataSets;
using PresistenceStorage;
using StorageInterface;
using Dorvinor.vgoSSR.ResetService.Enrollment;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class UserSearchFindAll : UserSearchCriteria
    {
        private Boolean m_bShowEnrolledUsers;
        private Boolean m_bShowNonEnrolledUsers;
        private Boolean m_bShowEnrollDateTime;

        public Boolean ShowEnrolledUsers
        {
            get { return m_bShowEnrolledUsers; }
            set { m_bShowEnrolledUsers = value; }
        }

        public Boolean ShowNonEnrolledUsers
        {
            get { return m_bShowNonEnrolledUsers; }
            set { m_bShowNonEnrolledUsers = value; }
        }

        public Boolean ShowEnrollDateTime
        {
            get { return m_bShowEnrollDateTime; }
            set { m_bShowEnrollDateTime = value; }
        }

        public override List<User> search()
        {
            // With both flags off the result is empty and storage is never read.
            if (!ShowEnrolledUsers && !ShowNonEnrolledUsers)
            {
                return new List<User>();
            }

            UserCollection users = GetEnrolledUsers();

            // Only the NT service part is loaded, because only its domain name is needed; a failed
            // request yields an empty list.
            SystemConfigurationInfoRequest req = new SystemConfigurationInfoRequest();
            req.LoadNTService = true;
            RequestResult result = req.Execute();
            
            if (!result.Succeeded)
            {
                return new List<User>();
            }

            SystemConfiguration sysconfig = (SystemConfiguration)result.Item;
            DomainUserCollection dusers = null;
            // If enumerating the domain fails, an empty collection is used instead, and the search
            // goes on with stored users only.
            try
            {
                dusers = DomainUserEnumerator.Enumerate(sysconfig.NTService.Domain);
            }
            catch (Exception)
            {
                dusers = new DomainUserCollection();
            }

            foreach (User user in users)
            {
                if (dusers.Contains(user.Label))
                {
                    user.FullName = dusers[user.Label].FullName;
                }
            }

            // Three modes follow. With both flags, stored users are kept and domain accounts not
            // yet stored are appended. With non-enrolled only, the result is built from the domain
            // accounts. With enrolled only, the stored users whose Provisioned flag is set are
            // kept.
            if (ShowNonEnrolledUsers)
            {
                if (ShowEnrolledUsers)
                {
                    foreach (DomainUser duser in dusers)
                    {
                        if (!users.ContainsName(duser.Name))
                        {
                            User user = new User(duser.Name);
                            user.FullName = duser.FullName;
                            user.IsDeleteable = false;
                            users.Add(user);
                        }
                    }
                }
                else
                {
                    // Example: domain accounts a, b and c; stored users a (provisioned) and b (not
                    // provisioned). a is removed, b takes its stored SID and becomes deletable,
                    // and c stays non-deletable, so the result is b and c. Stored users that are
                    // absent from the domain are dropped in this mode.
                    UserCollection dUsers2 = new UserCollection();
                    foreach (DomainUser duser in dusers)
                    {
                        User user = new User();
                        user.Label = duser.Name;
                        user.FullName = duser.FullName;
                        user.IsDeleteable = false;
                        dUsers2.Add(user);
                    }

                    foreach (User user in users)
                    {
                        if (user.Provisioned && dusers.Contains(user.Label))
                        {
                            dUsers2.RemoveByName(user.Label);
                            continue;
                        }
                        
                        if (dUsers2.ContainsName(user.Label))
                        {
                            User user2 = dUsers2.FindByName(user.Label);
                            user2.SID = user.SID;
                            user2.IsDeleteable = true;
                        }
                    }
                    users = dUsers2;
                }
            }
            else
            {
                // No domain accounts are added in this mode; they were used only to fill in full
                // names.
                UserCollection dUsers2 = new UserCollection();
                foreach (User user in users)
                {
                    if (user.Provisioned)
                    {
                        dUsers2.Add(user);
                    }
                }
                users = dUsers2;
            }

            return new List<User>(users);
        }

        /// <summary>
        /// Reads every stored user with an empty filter and sort, maps bEnrolled to Provisioned,
        /// and copies lockout time and count when they are present.
        /// </summary>
        private UserCollection GetEnrolledUsers()
        {
            CPresistenceStorage storage = new CPresistenceStorage();
            UserInformationDataSet dataset = new UserInformationDataSet();
            storage.GetListOfUsers(ref dataset, "", "");

            UserCollection users = new UserCollection();
            foreach (UserInformationDataSet.UserInformationRow row in dataset.UserInformation)
            {
                User user = new User(row.strUserName, row.strSid);
                user.Provisioned = row.bEnrolled;
                if (!row.IsLockOutTimeNull())
                {
                    user.UserLockoutTime = row.LockOutTime;
                }
                if (!row.IsLockoutCountNull())
                {
                    user.UserLockoutCount = row.LockoutCount;
                }
                users.Add(user);
            }

            if (!this.m_bShowEnrollDateTime)
                return users;

            EnrollmentSearchByState criteria = new EnrollmentSearchByState();
            criteria.State = EnrollmentState.Finished_Enrolled;
            EnrollmentsInfoRequest request = new EnrollmentsInfoRequest();
            request.Criteria = criteria;
            RequestResult res = request.Execute();
            // If the enrollment query fails, the users are returned without enrollment dates.
            if (!res.Succeeded)
                return users;

            // A session is used only when its user differs from the previous session's user.
            // Within a run of consecutive sessions for one user, the first session sets
            // EnrollDateTime, and a later separate run for the same user overwrites it. Users with
            // no matching session keep their default.
            String lastUsername = "";
            foreach (EnrollmentSessionData session in (List<EnrollmentSessionData>)res.Item)
            {
                if (lastUsername == session.User)
                    continue;
                lastUsername = session.User;
                User user = users.FindByName(lastUsername);
                if (user != null)
                {
                    user.EnrollDateTime = session.SessionEnd;
                }
            }
            return users;
        }
    }
}
