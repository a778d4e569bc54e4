using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;




using Microsoft.Win32;
using System.Xml.Schema;
using System.Xml.XPath;

namespace PresistenceStorage
{
	/// <summary>
	/// Results describe possible results of persistence storage operations.
	/// </summary>
	public enum PersistenceStorageResults
	{
		//Persistence storage result
		FailedToConnect,//Failed to connect
		/// <summary>
		/// Values are implicit and count from 0 at FailedToConnect, so inserting or reordering
		/// members renumbers every later member.
		/// </summary>
		TableNotFound,	//Table is not found
		FailedUpdate,			//Failed to perform update
		DataNotFound,			//Data not found
		PartialUpdate,			//Data updated partially
		UserExist,
		NoUser,
		NotImplemented,			//Requested feature not implemented
		DataFound,
		InvalidRegistry,
		ServerNotOperational,
		InvalidRoot,
		FaileAdamSecurity,
		InvalidRegistrySecurity,
		NoAccessToRegistry,
		OleDbException,
		InvalidServiceAccount,
		UnKnown,
		NoPrimaryToken,
		NoRevertSelf,
		InvalidStorage,
		StorageDataNotFound,
		StorageIncompleteData,
		StorageTransactionError,
		StorageUserNotFound,
		StorageDataExistsError,
		StorageNotConnectedError,
		StorageRootDNError,
		StorageSecurityError,
		kErrorPersistenceMediumFailed,
		kErrorIO,
		kErrorDatabaseConfigurationFailed,
		kErrorIdentificationFailed,
		kErrorCOMFailed,
		sqlerr_noentities
	}
}
