/*
 * Removes users, identified by SID strings, from the running service's in-memory user collection
 * and then from persistent storage.
 */
using System.Xml.Serialization;
using System.Collections.Specialized;
using StorageInterface;
using PresistenceStorage;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class DeleteUsersRequest : ManagementRequest
    {
        private StringCollection m_oSids;

        public DeleteUsersRequest()
        {

        }

        public StringCollection UserSids
        {
            get { return m_oSids; }
            set { m_oSids = value; }
        }

        public override RequestResult Execute()
        {
            // A null SID collection makes the request a no-op that still reports success.
            if (m_oSids != null)
            {
                UserCollection users = Service.getResetService().Users;
                // Memory is updated before storage, so if the storage call throws, the users are
                // gone from memory but remain stored.
                foreach (string sid in m_oSids)
                    users.RemoveBySid(sid);

                CPresistenceStorage p = new CPresistenceStorage();
                p.DeleteUsers(m_oSids);
            }
            return new RequestResult();
        }
    }
}
