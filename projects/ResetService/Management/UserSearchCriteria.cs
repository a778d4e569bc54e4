/*
 * Base class for the user searches that UsersInfoRequest runs; each subclass returns its matches
 * from search.
 */
using System.Collections.Generic;

using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public abstract class UserSearchCriteria
    {
        public UserSearchCriteria() { }

        public abstract List<User> search();
    }
}
