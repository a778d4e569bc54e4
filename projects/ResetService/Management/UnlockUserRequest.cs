/*
 * Clears the lockout on one user found by SID: the lockout count is set to zero and the lockout
 * time to the current local time, then the user is saved. An unknown SID changes nothing, and an
 * empty RequestResult is returned either way.
 */
using System;

using SSPRHelper;
using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class UnlockUserRequest : ManagementRequest
    {
        private String m_szSID;

        public UnlockUserRequest() { }

        public String SID
        {
            get { return this.m_szSID; }
            set { this.m_szSID = value; }
        }

        public override RequestResult Execute()
        {
            User user = Service.getResetService().findUserBySID(this.m_szSID);
            if (user != null)
            {
                user.UserLockoutCount = 0;
                user.UserLockoutTime = DateTime.Now;
                user.StoreUser();
            }
            return new RequestResult();
        }
    }
}
