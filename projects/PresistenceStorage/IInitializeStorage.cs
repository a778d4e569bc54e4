/*
 * Declares four storage setup operations, each taking a user name and password, with
 * SetStorageSecurity also taking a grantee; CPresistenceMedium implements them as abstract
 * members.
 */
namespace PresistenceStorage
{
    /// <summary>
    /// Summary description for IInitializeStorage.
    /// </summary>
    public interface IInitializeStorage
    {
        void ExtendSchema(string szUserName, string szPassword);
        void CreateMainObject(string szUserName, string szPassword);
        void SetStorageSecurity(string szGrantee, string szUserName, string szPassword);
        void CreateChildObjects(string szUserName, string szPassword);
    }
}
