/*
 * Finds one user by SID through the running reset service and returns a list of zero or one users,
 * so UsersInfoRequest gets the same list shape as from the other criteria.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using PresistenceStorage;
using StorageInterface;
using DataSets;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class UserSearchBySID : UserSearchCriteria
    {
        private String sid;

        public UserSearchBySID() : base() { }

        public UserSearchBySID(String sid)
            : base()
        {
            this.sid = sid;
        }

        public String SID
        {
            get { return this.sid; }
            set { this.sid = value; }
        }

        public override List<User> search()
        {
            List<User> users = new List<User>();
            User user = Service.getResetService().findUserBySID(this.sid);
            if (user != null)
                users.Add(user);
            return users;
        }
    }
}
