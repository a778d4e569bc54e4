/*
 * Lists the users known to the running reset service whose provisioned state equals the
 * Provisioned flag, which defaults to false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using PresistenceStorage;
using StorageInterface;
using DataSets;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class UserSearchByProvisioned : UserSearchCriteria
    {
        private Boolean provisioned;

        public UserSearchByProvisioned() : base() { }

        public UserSearchByProvisioned(Boolean provisioned)
            : base()
        {
            this.provisioned = provisioned;
        }

        public Boolean Provisioned
        {
            get { return this.provisioned; }
            set { this.provisioned = value; }
        }
        
        public override List<User> search()
        {
            // The references are copied into a new list, so adding or removing items in the result
            // does not change the list ProvisionedUsers returned; the User objects themselves are
            // shared.
            List<User> users = Service.getResetService().Users.ProvisionedUsers(this.provisioned);
            List<User> users2 = new List<User>();
            foreach (User user in users)
            {
                users2.Add(user);
            }
            return users2;
        }
    }
}
