/*
 * Fronts persistent storage. Every data call reads from HKLM which storage extension is current
 * and which class is registered for it, creates that medium by reflection with its registry path,
 * and forwards the call. Nothing is cached, so a configuration change takes effect on the next
 * call. The configuration itself bypasses the medium: it is read and written as registry values,
 * row columns mapped to value names, with booleans stored as "1" or "0".
 * SetConfigurationInformation records the class of a known extension the first time that extension
 * is configured, and can then run the medium's four initialization steps in order.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using Microsoft.Win32;
using DataSets;
using PresistenceStorage;

namespace StorageInterface
{
	/// <summary>
	/// The one door to persistent storage. Each call creates the medium that the registry names
	/// (StorageOrder under the storage root, and the ClassName of that extension) and passes the
	/// call on to it. The system configuration itself is kept in the registry.
	/// </summary>
	public class CPresistenceStorage
	{
		/// <summary>
		/// The class that stands behind each storage type; written to Extensions\name\ClassName
		/// when the configuration first names that type.
		/// </summary>
		private static readonly StringDictionary s_oClassNames = new StringDictionary();

		/// <summary>
		/// Value names under the extension's servers key; the server is stored as host or as
		/// host:port.
		/// </summary>
		private const string SERVER_VALUE = "Server1";
		private const string TIMEOUT_VALUE = "Timeout";

		static CPresistenceStorage()
		{
			// ADAM and AD map to the same class. StringDictionary keys ignore case, so "sql" also
			// finds the SQL entry.
			s_oClassNames.Add("ADAM", "AdamExtension.CAdamExtension, AdamExtension");
			s_oClassNames.Add("AD", "AdamExtension.CAdamExtension, AdamExtension");
			s_oClassNames.Add("Oracle", "OracleExtension.OracleExtensionClass, OracleExtension");
			s_oClassNames.Add("SQL", "SqlExtension.SqlExtensionClass, SqlExtension");
		}

		public CPresistenceStorage()
		{
		}

		#region Users

		public bool UserExist(string strSid)
		{
			return GetMedium().UserExist(strSid);
		}

		/// <summary>
		/// Adds the user's row and the user's answers.
		/// </summary>
		public void AddUser(ref CUserInformation theUser)
		{
			CPresistenceMedium oMedium = GetMedium();
			// Only the first user row is used, and a null enrolled flag counts as false.
			DataSets.UserInformationDataSet.UserInformationRow oRow = theUser.m_UserInformationDataSet.UserInformation[0];
			oMedium.AddUser(ref theUser, !oRow.IsbEnrolledNull() && oRow.bEnrolled);
			// The answers are written after the user row, keyed by that row's SID.
			oMedium.WriteUserQuestion(oRow.strSid, ref theUser.m_UserQuestionDataSet);
		}

		/// <summary>
		/// Writes the user's row and replaces the stored answers with the ones given.
		/// </summary>
		public void ModifyUser(ref CUserInformation theUser)
		{
			CPresistenceMedium oMedium = GetMedium();
			DataSets.UserInformationDataSet.UserInformationRow oRow = theUser.m_UserInformationDataSet.UserInformation[0];
			string strSid = oRow.strSid;
			// The stored answers are read into a new holder and deleted before the given ones are
			// written, so answers missing from theUser are dropped, not kept.
			oMedium.WriteUser(ref theUser, !oRow.IsbEnrolledNull() && oRow.bEnrolled);

			CUserInformation oStored = new CUserInformation();
			oStored.m_UserInformationDataSet = new UserInformationDataSet();
			oMedium.GetUserQuestion(ref oStored, strSid);
			// If the medium leaves the answer set null, there is nothing to delete and the new
			// answers are written directly.
			if (oStored.m_UserQuestionDataSet != null)
			{
				oMedium.DeleteUserQuestions(strSid, ref oStored.m_UserQuestionDataSet);
			}
			oMedium.WriteUserQuestion(strSid, ref theUser.m_UserQuestionDataSet);
		}

		/// <summary>
		/// Reads the user, found by the SID of the given user row, with the user's answers.
		/// </summary>
		public void GetResetUser(ref CUserInformation theUser)
		{
			// Only the first row's SID is read; the medium fills theUser in place.
			string strSid = theUser.m_UserInformationDataSet.UserInformation[0].strSid;
			GetMedium().GetUserQuestion(ref theUser, strSid);
		}

		public void GetListOfUsers(ref UserInformationDataSet UserData, string strFilter, string strSort)
		{
			GetMedium().GetAllUser(ref UserData, strFilter, strSort);
		}

		public void DeleteUsers(StringCollection theUsers)
		{
			GetMedium().DeleteUsers(theUsers);
		}

		#endregion

		#region Enrollment and reset records

		public void SetEnrollResults(string strSid, ref EnrollmentInformationDataSet EnrollmentInformation)
		{
			GetMedium().WriteEnrollmentInformation(strSid, ref EnrollmentInformation);
		}

		public void GetEnrollmentInformation(ref EnrollmentInformationDataSet EnrollmentInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			GetMedium().GetEnrollmentInformation(ref EnrollmentInformation, strFilter, strSort, oOptions);
		}

		public void DeleteEnrollmentInformation(DateTime oStartTime, DateTime oEndTime)
		{
			GetMedium().DeleteEnrollmentInformation(oStartTime, oEndTime);
		}

		public void SetResetResults(string strSid, ref ResetInformationDataSet ResetInformation)
		{
			GetMedium().WriteResetInformation(strSid, ref ResetInformation);
		}

		public void GetResetInformation(ref ResetInformationDataSet ResetInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			GetMedium().GetResetInformation(ref ResetInformation, strFilter, strSort, oOptions);
		}

		public void DeleteResetInformation(DateTime oStartTime, DateTime oEndTime)
		{
			GetMedium().DeleteResetInformation(oStartTime, oEndTime);
		}

		#endregion

		#region System questions, their ACLs and the system parameters

		public void GetSystemQuestion(ref SystemQuestionDataSet SystemQuestions, string strFilter, string strSort)
		{
			GetMedium().GetSystemQuestions(ref SystemQuestions, strFilter, strSort, new StringCollection());
		}

		public void ModifySystemQuestions(ref SystemQuestionDataSet SystemQuestions)
		{
			GetMedium().WriteSystemQuestions(ref SystemQuestions);
		}

		public void DeleteSystemQuestion(StringCollection QUIDS)
		{
			GetMedium().DeleteSystemQuestions(QUIDS);
		}

		public void GetSystemQuestionAcl(ref ACEDataSet theAcl, string strFilter, string strSort)
		{
			GetMedium().GetSystemQuestionAcl(ref theAcl, strFilter, strSort);
		}

		public void SetSystemQuestionAcl(ACEDataSet theAcl)
		{
			GetMedium().SetSystemQuestionAcl(theAcl);
		}

		public void GetSystemParameters(ref SystemParametersDataSet SystemParameters)
		{
			GetMedium().GetSystemParameters(ref SystemParameters);
		}

		public void SetSystemParameters(ref SystemParametersDataSet SystemParameters)
		{
			GetMedium().WriteSystemParameters(ref SystemParameters);
		}

		#endregion

		#region Configuration

		/// <summary>
		/// Reads the configuration back from the registry: one row in each table.
		/// </summary>
		public void GetConfigurationInformation(ref DataSets.Configuration oConfiguration)
		{
			DataSets.Configuration.ServerConfigurationRow oServer = oConfiguration.ServerConfiguration.NewServerConfigurationRow();
			using (RegistryKey oRoot = Registry.LocalMachine.OpenSubKey(CPresistenceMedium.m_strRegistryRoot))
			{
				// With no root key or no storage order, the server row's extension columns stay
				// null, but the port and domain are still read.
				object oName = (oRoot == null ? null : oRoot.GetValue(CPresistenceMedium.m_strStorageOrder));
				if (oName != null)
				{
					oServer.StorageOrder = oName.ToString();
					// The extension name is the storage order, since the current extension is the
					// one the order names.
					oServer.ExtensionName = oName.ToString();
					// Passing false leaves unset string columns null, unlike the four tables
					// below.
					ReadRow(oServer, GetExtensionPath(oName.ToString()), false);
				}
			}
			using (RegistryKey oService = Registry.LocalMachine.OpenSubKey(CPresistenceMedium.m_strRegistrySSPR))
			{
				if (oService != null)
				{
					object oPort = oService.GetValue(CPresistenceMedium.m_strPort);
					object oDomain = oService.GetValue(CPresistenceMedium.m_strDomain);
					if (oPort != null)
						oServer.ListeningPort = oPort.ToString();
					if (oDomain != null)
						oServer.Domain = oDomain.ToString();
				}
			}
			oConfiguration.ServerConfiguration.AddServerConfigurationRow(oServer);

			// Each of these tables gets exactly one row, with unset strings read as empty.
			foreach (DataTable oTable in new DataTable[] { oConfiguration.PasswordPolicy, oConfiguration.DefaultCharSet, oConfiguration.EmailAlerts, oConfiguration.SSPRAccounts })
			{
				DataRow oRow = oTable.NewRow();
				ReadRow(oRow, CPresistenceMedium.m_strRegistrySSPR + "\\" + oTable.TableName, true);
				oTable.Rows.Add(oRow);
			}

			DataSets.Configuration.SSPRAccountsRow oAccounts = oConfiguration.SSPRAccounts[0];
			using (RegistryKey oService = Registry.LocalMachine.OpenSubKey(CPresistenceMedium.m_strRegistrySSPR))
			{
				// True only when the flag's text is "1"; a missing key or value reads as "" and so
				// as false.
				oAccounts.bChangePasswordExist = (oService != null &&
					"1" == Convert.ToString(oService.GetValue(CPresistenceMedium.m_strChangePassword)));
			}
		}

		/// <summary>
		/// Stores the columns that are set, and leaves the others as they were. When the server
		/// row asks for it, the medium it names is then initialized with the credentials given.
		/// </summary>
		public void SetConfigurationInformation(ref DataSets.Configuration oConfiguration)
		{
			DataSets.Configuration.ServerConfigurationRow oInit = null;
			foreach (DataSets.Configuration.ServerConfigurationRow oServer in oConfiguration.ServerConfiguration)
			{
				using (RegistryKey oService = Registry.LocalMachine.CreateSubKey(CPresistenceMedium.m_strRegistrySSPR))
				{
					// Port and domain are written for each server row that sets them, whether or
					// not it names an extension.
					if (!oServer.IsListeningPortNull())
						oService.SetValue(CPresistenceMedium.m_strPort, oServer.ListeningPort);
					if (!oServer.IsDomainNull())
						oService.SetValue(CPresistenceMedium.m_strDomain, oServer.Domain);
				}
				// Rows without an extension name store only the port and domain.
				if (oServer.IsExtensionNameNull())
					continue;

				string strExtension = GetExtensionPath(oServer.ExtensionName);
				using (RegistryKey oExtension = Registry.LocalMachine.CreateSubKey(strExtension))
				{
					// The class name is written only when none is stored yet and the name is
					// known, so a class set by other means is kept; the first save of "SQL" stores
					// the SqlExtension class.
					if (oExtension.GetValue(CPresistenceMedium.m_strClassName) == null && s_oClassNames.ContainsKey(oServer.ExtensionName))
						oExtension.SetValue(CPresistenceMedium.m_strClassName, s_oClassNames[oServer.ExtensionName]);
				}
				// Only these six columns are written under the extension key, and only when they
				// are set.
				WriteRow(oServer, strExtension, new string[] { "Server", "ExtensionPort", "Root", "UseSSL", "DbConnectionString", "Timeout" });
				using (RegistryKey oServers = Registry.LocalMachine.CreateSubKey(strExtension + "\\" + CDefines.m_ServersKey))
				{
					if (!oServer.IsServerNull())
						oServers.SetValue(SERVER_VALUE, oServer.Server + (oServer.IsExtensionPortNull() ? "" : ":" + oServer.ExtensionPort));
					if (!oServer.IsTimeoutNull())
						oServers.SetValue(TIMEOUT_VALUE, oServer.Timeout);
				}
				// Changing StorageOrder switches which medium GetMedium creates on its next call.
				if (!oServer.IsStorageOrderNull())
				{
					using (RegistryKey oRoot = Registry.LocalMachine.CreateSubKey(CPresistenceMedium.m_strRegistryRoot))
					{
						oRoot.SetValue(CPresistenceMedium.m_strStorageOrder, oServer.StorageOrder);
					}
				}
				// If several rows ask for initialization, the last one wins.
				if (!oServer.IsInitializeStorageNull() && oServer.InitializeStorage)
					oInit = oServer;
			}

			// Every set column of each row is written, and all rows of a table go to the same key,
			// so a later row overwrites an earlier row's values.
			foreach (DataTable oTable in new DataTable[] { oConfiguration.PasswordPolicy, oConfiguration.DefaultCharSet, oConfiguration.EmailAlerts })
			{
				foreach (DataRow oRow in oTable.Rows)
					WriteRow(oRow, CPresistenceMedium.m_strRegistrySSPR + "\\" + oTable.TableName, null);
			}

			foreach (DataSets.Configuration.SSPRAccountsRow oAccounts in oConfiguration.SSPRAccounts)
			{
				// Rows without an account name write nothing, not even the flag.
				if (oAccounts.IsChangePasswordAccountNull())
					continue;
				// Only the account name is stored under the table's key; for the password, only
				// whether one was given is recorded.
				WriteRow(oAccounts, CPresistenceMedium.m_strRegistrySSPR + "\\" + oConfiguration.SSPRAccounts.TableName, new string[] { "ChangePasswordAccount" });
				using (RegistryKey oService = Registry.LocalMachine.CreateSubKey(CPresistenceMedium.m_strRegistrySSPR))
				{
					// Null and empty passwords both set the flag to "0".
					oService.SetValue(CPresistenceMedium.m_strChangePassword, string.IsNullOrEmpty(oAccounts.IsChangePasswordPasswordNull() ? null : oAccounts.ChangePasswordPassword) ? "0" : "1");
				}
			}

			// Initialization runs after every registry write, so GetMedium creates the medium just
			// configured; missing credentials are passed as empty strings.
			if (oInit != null)
			{
				string strUser = oInit.IsInitUserNameNull() ? "" : oInit.InitUserName;
				string strPassword = oInit.IsInitPasswordNull() ? "" : oInit.InitPassword;
				IInitializeStorage oMedium = GetMedium();
				// The steps run in a fixed order: schema, main object, security for the user the
				// process runs as, then the child objects.
				oMedium.ExtendSchema(strUser, strPassword);
				oMedium.CreateMainObject(strUser, strPassword);
				oMedium.SetStorageSecurity(Environment.UserName, strUser, strPassword);
				oMedium.CreateChildObjects(strUser, strPassword);
			}
		}

		#endregion

		#region Helpers

		private static string GetExtensionPath(string strExtension)
		{
			// An extension name gives the path root\extensions key\name, so each extension has a
			// key of its own.
			return CPresistenceMedium.m_strRegistryRoot + "\\" + CPresistenceMedium.m_strExtensionsKey + "\\" + strExtension;
		}

		/// <summary>
		/// Creates the medium that the registry names. A medium that cannot reach its server
		/// reports it as a storage exception.
		/// </summary>
		protected static CPresistenceMedium GetMedium()
		{
			string strName;
			using (RegistryKey oRoot = Registry.LocalMachine.OpenSubKey(CPresistenceMedium.m_strRegistryRoot))
			{
				// A missing root key or storage order fails with InvalidStorage before any
				// extension is looked up.
				if (oRoot == null || oRoot.GetValue(CPresistenceMedium.m_strStorageOrder) == null)
					throw new CPresistenceStorageExceptions(CPresistenceMedium.m_strInvalidStorage, PersistenceStorageResults.InvalidStorage);
				strName = oRoot.GetValue(CPresistenceMedium.m_strStorageOrder).ToString();
			}

			string strPath = GetExtensionPath(strName);
			string strClass;
			using (RegistryKey oExtension = Registry.LocalMachine.OpenSubKey(strPath))
			{
				// A missing extension key or class name is reported as a registry access error
				// naming the path.
				if (oExtension == null || oExtension.GetValue(CPresistenceMedium.m_strClassName) == null)
					throw new RegistryAccessException(strPath);
				strClass = oExtension.GetValue(CPresistenceMedium.m_strClassName).ToString();
			}

			// Type.GetType needs an assembly-qualified name, like those in s_oClassNames, to find
			// a type in another assembly; null means the type was not found.
			Type oType = Type.GetType(strClass);
			if (oType == null)
				throw new CPresistenceStorageExceptions(strClass, PersistenceStorageResults.InvalidStorage);
			try
			{
				// The medium's constructor receives the extension's registry path, so the class
				// needs a constructor that takes one string.
				return (CPresistenceMedium)Activator.CreateInstance(oType, new object[] { strPath });
			}
			catch (TargetInvocationException oException)
			{
				// A storage exception thrown inside the constructor is rethrown unwrapped; any
				// other failure there becomes ServerNotOperational carrying its message.
				if (oException.InnerException is CPresistenceStorageExceptions)
					throw oException.InnerException;
				throw new CPresistenceStorageExceptions(oException.InnerException.Message, PersistenceStorageResults.ServerNotOperational);
			}
		}

		/// <summary>
		/// Fills the row's columns from the values of a registry key; "1" and "0" stand for true
		/// and false. Text that is not stored reads as empty where asked.
		/// </summary>
		private static void ReadRow(DataRow oRow, string strPath, bool bEmptyText)
		{
			using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(strPath))
			{
				foreach (DataColumn oColumn in oRow.Table.Columns)
				{
					// A missing key makes every column read as absent.
					object oValue = (oKey == null ? null : oKey.GetValue(oColumn.ColumnName));
					if (oValue == null && bEmptyText && oColumn.DataType == typeof(string))
						oValue = string.Empty;
					// An absent value leaves the column unchanged, which is null on a new row.
					if (oValue == null)
						continue;
					// "1" gives true, and any other text, "true" included, gives false. Other
					// types are converted from their text, so a stored "25" fills an int column
					// with 25.
					if (oColumn.DataType == typeof(bool))
						oRow[oColumn] = oValue.ToString() == "1";
					else
						oRow[oColumn] = Convert.ChangeType(oValue.ToString(), oColumn.DataType);
				}
			}
		}

		/// <summary>
		/// Writes the row's columns that are set (all of them, or the ones named) as values of a
		/// registry key.
		/// </summary>
		private static void WriteRow(DataRow oRow, string strPath, string[] arrColumns)
		{
			using (RegistryKey oKey = Registry.LocalMachine.CreateSubKey(strPath))
			{
				foreach (DataColumn oColumn in oRow.Table.Columns)
				{
					// Null columns are skipped, so a value cleared in the row is never removed
					// from the registry.
					if (oRow.IsNull(oColumn) || (arrColumns != null && Array.IndexOf(arrColumns, oColumn.ColumnName) < 0))
						continue;
					object oValue = oRow[oColumn];
					// Booleans are written as "1" or "0", matching ReadRow, and every other value
					// as its text, so all values are stored as strings.
					oKey.SetValue(oColumn.ColumnName, oValue is bool ? ((bool)oValue ? "1" : "0") : oValue.ToString());
				}
			}
		}

		#endregion
	}
}
