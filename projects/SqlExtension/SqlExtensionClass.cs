/*
 * Stores every table of the reset system in a relational database behind the CPresistenceMedium
 * interface. The constructor reads a newline-separated list of connection strings and an optional
 * timeout from the registry. Connect opens the first entry that works and picks the provider from
 * its keys. Each public operation hands its SQL to Run or RunInTransaction, which open the
 * connection when none is open, close it afterwards and turn database errors into
 * CPresistenceStorageExceptions. Queries load into an untyped DataTable, CopyRows moves the rows
 * into the caller's typed dataset, and filter and sort run in memory through DataTable.Select.
 * Methods that take a collection of keys remove each key as they finish with it.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Win32;
using DataSets;
using PresistenceStorage;

namespace SqlExtension
{
	/// <summary>
	/// The SQL storage medium: every table of the system in a relational database, reached over
	/// ADO.NET with the connection strings kept under the extension's registry key, one a line,
	/// tried in order. Connection strings that name an OLE DB Provider go through OLE DB; the
	/// others reach PostgreSQL through Npgsql.
	/// </summary>
	public class SqlExtensionClass : CPresistenceMedium
	{
		/// <summary>
		/// Registry value under the root key; it may hold several connection strings, one per line,
		/// and Connect tries them in that order.
		/// </summary>
		protected const string VALUE_CONNECTION_STRING = "DbConnectionString";
		/// <summary>
		/// Optional registry value; when it is absent, Convert.ToString of null gives an empty
		/// string and Connect adds no timeout.
		/// </summary>
		protected const string VALUE_TIMEOUT = "Timeout";
		/// <summary>
		/// Looked up in the application's base directory by CreateMainObject.
		/// </summary>
		protected const string TABLE_FILE = "SqlTables.sql";

		/// <summary>
		/// The steps of a logon under the administrator's account that can fail.
		/// </summary>
		protected enum LogonErrors
		{
			kLogonActionLogonOk,
			kLogonActionLogonUserFailed,
			kLogonActionDuplicateTokenFailed,
			kLogonActionRevertToSelfFailed
		}

		protected string m_szConnectionString;
		protected string m_szTimeout;
		/// <summary>
		/// Null whenever no connection is held; Close resets it, and Run relies on that to know
		/// whether it opened the connection itself.
		/// </summary>
		protected DbConnection m_dbConnection;

		public SqlExtensionClass(string strRootRegistryPath)
		{
			// The key is opened read-only under HKEY_LOCAL_MACHINE; a missing key or connection
			// string value fails construction before any database is touched.
			using (RegistryKey theRoot = Registry.LocalMachine.OpenSubKey(strRootRegistryPath))
			{
				if (theRoot == null || theRoot.GetValue(VALUE_CONNECTION_STRING) == null)
				{
					throw new RegistryAccessException(strRootRegistryPath + "\\" + VALUE_CONNECTION_STRING);
				}
				m_szConnectionString = theRoot.GetValue(VALUE_CONNECTION_STRING).ToString();
				m_szTimeout = Convert.ToString(theRoot.GetValue(VALUE_TIMEOUT));
			}
		}

		#region Connection and hooks

		/// <summary>
		/// Opens the first connection of the list that opens, each given the saved timeout to
		/// connect, then lets the database take the date format this medium uses. When none opens,
		/// the last one's error is the storage error.
		/// </summary>
		protected virtual void Connect()
		{
			// Nested Run calls reach this with the outer connection still open and reuse it.
			if (m_dbConnection != null && m_dbConnection.State == ConnectionState.Open)
				return;
			string szError = null;
			foreach (string szEntry in m_szConnectionString.Split('\n'))
			{
				// Trimming also removes a trailing carriage return, so the list may use Windows
				// line breaks; blank lines are skipped.
				if (szEntry.Trim().Length == 0)
					continue;
				try
				{
					DbConnectionStringBuilder oBuilder = new DbConnectionStringBuilder();
					oBuilder.ConnectionString = szEntry.Trim();
					// A Provider key marks an OLE DB string, which takes the timeout as "Connect
					// Timeout"; any other string goes to Npgsql, which takes it as "Timeout".
					bool bOleDb = oBuilder.ContainsKey("Provider");
					if (m_szTimeout.Length > 0)
						oBuilder[bOleDb ? "Connect Timeout" : "Timeout"] = m_szTimeout;
					if (bOleDb)
						m_dbConnection = new System.Data.OleDb.OleDbConnection(oBuilder.ConnectionString);
					else
						m_dbConnection = new Npgsql.NpgsqlConnection(oBuilder.ConnectionString);
					m_dbConnection.Open();
					break;
				}
				catch (Exception oException)
				{
					// Close drops the half-made connection, so m_dbConnection is null again before
					// the next entry is tried.
					Close();
					szError = oException.Message;
				}
			}
			// Still null means no entry opened; szError holds only the last failure, and it is
			// null when the list had no non-blank entry.
			if (m_dbConnection == null)
				throw new CPresistenceStorageExceptions(szError, PersistenceStorageResults.FailedToConnect);
			// Runs once for each newly opened connection, before any work uses it.
			ConfigureSqlDateFormat();
		}

		protected virtual void Close()
		{
			if (m_dbConnection != null)
			{
				m_dbConnection.Close();
				m_dbConnection = null;
			}
		}

		/// <summary>
		/// Dates travel as parameters; the session reads and writes them in ISO order.
		/// </summary>
		protected virtual void ConfigureSqlDateFormat()
		{
			Execute("SET DateStyle TO ISO, YMD");
		}

		/// <summary>
		/// The SQL text of a date in this database's format.
		/// </summary>
		protected virtual string GetDateFormat(DateTime theTime)
		{
			// Invariant culture keeps the separators fixed whatever the server's locale: a
			// four-digit year, month and day joined by dashes, a 24-hour time, all inside single
			// quotes for direct use in SQL text.
			return "'" + theTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>
		/// Gives an account the rights to read and write one table.
		/// </summary>
		protected virtual void SetTableSecurity(string strAccount, string strTable)
		{
			// strAccount arrives already wrapped in double quotes by SetStorageSecurity.
			Execute("GRANT SELECT, INSERT, UPDATE, DELETE ON " + strTable + " TO " + strAccount);
		}

		#endregion

		#region IInitializeStorage

		public override void ExtendSchema(string szUserName, string szPassword)
		{
		}

		/// <summary>
		/// Runs the table script that ships beside the web services, one statement per ';'.
		/// </summary>
		public override void CreateMainObject(string szUserName, string szPassword)
		{
			string szScript;
			try
			{
				// A missing or unreadable script becomes a kErrorIO storage error before any
				// connection is opened.
				szScript = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TABLE_FILE));
			}
			catch (Exception theException)
			{
				throw new CPresistenceStorageExceptions("Error while opening schema file: " + theException.Message, PersistenceStorageResults.kErrorIO);
			}
			Run(delegate
			{
				// The script is cut at every semicolon; empty pieces, such as the text after the
				// last semicolon, are skipped.
				foreach (string szStatement in szScript.Split(';'))
				{
					if (szStatement.Trim().Length > 0)
						Execute(szStatement);
				}
			});
		}

		public override void SetStorageSecurity(string strGrantee, string strUserName, string strPassword)
		{
			Run(delegate
			{
				// Any double quotes in the grantee are removed before it is wrapped in double
				// quotes, so it forms one quoted identifier; a grantee of a"b becomes "ab".
				string strAccount = "\"" + strGrantee.Replace("\"", "") + "\"";
				foreach (string strTable in new string[] { "EnrollmentInformation", "ResetInformation", "SystemParameters", "SystemQuestions", "SystemQuestionAcl", "UserQuestions", "Users" })
				{
					SetTableSecurity(strAccount, strTable);
				}
				// Besides the seven tables, the grantee gets usage of this sequence.
				Execute("GRANT USAGE ON SEQUENCE resetinformation_resetid_seq TO " + strAccount);
			});
		}

		public override void CreateChildObjects(string szUserName, string szPassword)
		{
		}

		#endregion

		#region System parameters, questions and ACLs

		public override void GetSystemParameters(ref SystemParametersDataSet SystemDataSet)
		{
			// A ref parameter cannot be used inside an anonymous method, so it is first copied
			// into a local; the other methods below do the same.
			SystemParametersDataSet oResult = SystemDataSet;
			Run(delegate
			{
				DataTable oRows = Query("SELECT Parameters FROM SystemParameters");
				// The check comes before Clear, so when no row is stored the caller's dataset
				// keeps its contents.
				if (oRows.Rows.Count == 0)
					throw new CPresistenceStorageExceptions(m_strDataNotFound, PersistenceStorageResults.StorageDataNotFound);
				oResult.Clear();
				CopyRows(oRows.Select(), oResult.SystemParameters);
			});
		}

		public override void WriteSystemParameters(ref SystemParametersDataSet SystemDataSet)
		{
			SystemParametersDataSet oParameters = SystemDataSet;
			// Delete and insert share one transaction, so a failed insert leaves the old
			// parameters in place.
			RunInTransaction(delegate
			{
				Execute("DELETE FROM SystemParameters");
				foreach (SystemParametersDataSet.SystemParametersRow oRow in oParameters.SystemParameters)
					Execute("INSERT INTO SystemParameters (Parameters) VALUES (@Parameters)", "Parameters", oRow["Parameters"]);
			});
		}

		public override void GetSystemQuestions(ref SystemQuestionDataSet SystemQuestion, string strFilter, string strSort, StringCollection QUIDS)
		{
			// Rows are gathered here first and reach the caller's dataset only after the filter
			// and sort, and only when no error was thrown.
			SystemQuestionDataSet oAll = new SystemQuestionDataSet();
			Run(delegate
			{
				if (QUIDS.Count == 0)
				{
					CopyRows(Query("SELECT * FROM SystemQuestions").Select(), oAll.SystemQuestion);
					return;
				}
				// Each QUID is taken from the collection once it is found.
				while (QUIDS.Count != 0)
				{
					DataTable oRows = Query("SELECT * FROM SystemQuestions WHERE SystemQUID = @QUID", "QUID", QUIDS[0]);
					if (oRows.Rows.Count == 0)
					{
						// A missing QUID with more still queued is a partial result
						// (StorageIncompleteData); a missing last QUID is StorageTransactionError.
						// The caller's collection keeps the QUID that failed and every QUID after
						// it.
						if (QUIDS.Count > 1)
							throw new CPresistenceStorageExceptions(m_strPartialUpdate, PersistenceStorageResults.StorageIncompleteData);
						throw new CPresistenceStorageExceptions(m_strFailedUpdate, PersistenceStorageResults.StorageTransactionError);
					}
					CopyRows(oRows.Select(), oAll.SystemQuestion);
					QUIDS.RemoveAt(0);
				}
			});
			CopyRows(oAll.SystemQuestion.Select(strFilter, strSort), SystemQuestion.SystemQuestion);
		}

		/// <summary>
		/// Saves each question under its SystemQUID, adding it or replacing the stored one; a
		/// question without a QUID gets a new one.
		/// </summary>
		public override void WriteSystemQuestions(ref SystemQuestionDataSet SystemQuestions)
		{
			SystemQuestionDataSet oQuestions = SystemQuestions;
			// Every row shares one transaction, so one failure rolls back all the rows before it.
			RunInTransaction(delegate
			{
				foreach (SystemQuestionDataSet.SystemQuestionRow oRow in oQuestions.SystemQuestion)
				{
					// The new QUID is written into the caller's row, so the caller sees it after
					// the call.
					if (oRow.IsQUIDNull() || oRow.QUID.Length == 0)
						oRow.QUID = Guid.NewGuid().ToString();
					Execute("DELETE FROM SystemQuestions WHERE SystemQUID = @SystemQUID", "SystemQUID", oRow["SystemQUID"]);
					// A null extra column matches no column name, so Insert writes every column of
					// the typed row.
					Insert("SystemQuestions", oRow, null, null);
				}
			});
		}

		/// <summary>
		/// Questions are never removed: each one named is kept as disabled.
		/// </summary>
		public override void DeleteSystemQuestions(StringCollection QUIDS)
		{
			Run(delegate
			{
				while (QUIDS.Count != 0)
				{
					// The column is set to the text "True". A QUID that matches nothing raises an
					// error only while more QUIDs are queued; an unmatched last QUID is just
					// removed. No transaction is used, so updates made before an error stay.
					if (Execute("UPDATE SystemQuestions SET DisableState = @State WHERE SystemQUID = @QUID", "State", true.ToString(), "QUID", QUIDS[0]) == 0 && QUIDS.Count > 1)
						throw new CPresistenceStorageExceptions(m_strPartialUpdate, PersistenceStorageResults.StorageIncompleteData);
					QUIDS.RemoveAt(0);
				}
			});
		}

		public override void GetSystemQuestionAcl(ref ACEDataSet theACL, string strFilter, string strSort)
		{
			ACEDataSet oAll = new ACEDataSet();
			Run(delegate
			{
				CopyRows(Query("SELECT * FROM SystemQuestionAcl").Select(), oAll.AceData);
			});
			// The error is raised only when the table is empty; a filter that matches nothing
			// returns an empty result.
			if (oAll.AceData.Count == 0)
				throw new CPresistenceStorageExceptions(m_strDataNotFound, PersistenceStorageResults.sqlerr_noentities);
			CopyRows(oAll.AceData.Select(strFilter, strSort), theACL.AceData);
		}

		/// <summary>
		/// The ACL set given replaces the stored one as a whole.
		/// </summary>
		public override void SetSystemQuestionAcl(ACEDataSet theAcl)
		{
			RunInTransaction(delegate
			{
				Execute("DELETE FROM SystemQuestionAcl");
				foreach (ACEDataSet.AceDataRow oRow in theAcl.AceData)
					Insert("SystemQuestionAcl", oRow, null, null);
			});
		}

		#endregion

		#region Enrollment and reset records

		public override void WriteEnrollmentInformation(string strUserName, ref EnrollmentInformationDataSet EnrollmentInformation)
		{
			// A null dataset is a no-op and opens no connection.
			if (EnrollmentInformation == null)
				return;
			EnrollmentInformationDataSet oRecords = EnrollmentInformation;
			RunInTransaction(delegate
			{
				// An unknown user throws StorageUserNotFound inside the transaction, so no row is
				// written.
				CheckUser(strUserName);
				foreach (EnrollmentInformationDataSet.EnrollmentInformationRow oRow in oRecords.EnrollmentInformation)
				{
					// Deleting by GUID first makes saving the same record again replace it.
					Execute("DELETE FROM EnrollmentInformation WHERE GUID = @GUID", "GUID", oRow["GUID"]);
					// The row's own strSid column is skipped, and the strUserName argument is
					// written in its place.
					Insert("EnrollmentInformation", oRow, "strSid", strUserName);
				}
			});
		}

		public override void GetEnrollmentInformation(ref EnrollmentInformationDataSet EnrollmentInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			EnrollmentInformationDataSet oAll = new EnrollmentInformationDataSet();
			Run(delegate
			{
				CopyRows(QueryRecords("EnrollmentInformation", oOptions).Select(), oAll.EnrollmentInformation);
			});
			CopyRows(oAll.EnrollmentInformation.Select(strFilter, strSort), EnrollmentInformation.EnrollmentInformation);
		}

		public override void DeleteEnrollmentInformation(DateTime oStartTime, DateTime oEndTime)
		{
			Run(delegate
			{
				// Both bounds are inclusive.
				Execute("DELETE FROM EnrollmentInformation WHERE StartTime >= @Start AND StartTime <= @End", "Start", oStartTime, "End", oEndTime);
			});
		}

		public override void WriteResetInformation(string strUserName, ref ResetInformationDataSet ResetInformation)
		{
			ResetInformationDataSet oRecords = ResetInformation;
			RunInTransaction(delegate
			{
				// Reset records are only added; unlike enrollment records, none is deleted first.
				CheckUser(strUserName);
				foreach (ResetInformationDataSet.ResetInformationRow oRow in oRecords.ResetInformation)
					Insert("ResetInformation", oRow, "strSid", strUserName);
			});
		}

		public override void GetResetInformation(ref ResetInformationDataSet ResetInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			ResetInformationDataSet oAll = new ResetInformationDataSet();
			Run(delegate
			{
				CopyRows(QueryRecords("ResetInformation", oOptions).Select(), oAll.ResetInformation);
			});
			CopyRows(oAll.ResetInformation.Select(strFilter, strSort), ResetInformation.ResetInformation);
		}

		public override void DeleteResetInformation(DateTime oStartDate, DateTime oEndDate)
		{
			Run(delegate
			{
				Execute("DELETE FROM ResetInformation WHERE StartTime >= @Start AND StartTime <= @End", "Start", oStartDate, "End", oEndDate);
			});
		}

		#endregion

		#region Users

		public override bool UserExist(string theUser)
		{
			bool bExist = false;
			Run(delegate
			{
				bExist = Query("SELECT strSid FROM Users WHERE strSid = @Sid", "Sid", theUser).Rows.Count != 0;
			});
			return bExist;
		}

		public override void AddUser(ref CUserInformation theUser, bool bEnrolled)
		{
			UserInformationDataSet.UserInformationRow oRow = theUser.m_UserInformationDataSet.UserInformation[0];
			RunInTransaction(delegate
			{
				// The existence check and the insert run in the same transaction.
				if (Query("SELECT strSid FROM Users WHERE strSid = @Sid", "Sid", oRow.strSid).Rows.Count != 0)
					throw new CPresistenceStorageExceptions(m_strExistError, PersistenceStorageResults.StorageDataExistsError);
				// The bEnrolled argument replaces the row's own bEnrolled value.
				Insert("Users", oRow, "bEnrolled", bEnrolled);
			});
		}

		public override void WriteUser(ref CUserInformation theUser, bool bEnrolled)
		{
			UserInformationDataSet.UserInformationRow oRow = theUser.m_UserInformationDataSet.UserInformation[0];
			RunInTransaction(delegate
			{
				CheckUser(oRow.strSid);
				// For typed columns strSid, X and bEnrolled, the loop builds "X = @X, bEnrolled =
				// @bEnrolled", and the key is bound separately as @strSid.
				string strSet = "";
				object[] arrValues = new object[0];
				foreach (DataColumn oColumn in oRow.Table.Columns)
				{
					if (oColumn.ColumnName == "strSid")
						continue;
					strSet += (strSet.Length == 0 ? "" : ", ") + oColumn.ColumnName + " = @" + oColumn.ColumnName;
					arrValues = Append(arrValues, oColumn.ColumnName, oColumn.ColumnName == "bEnrolled" ? (object)bEnrolled : oRow[oColumn]);
				}
				Execute("UPDATE Users SET " + strSet + " WHERE strSid = @strSid", Append(arrValues, "strSid", oRow.strSid));
			});
		}

		public override bool IsUserEnrolled(string strUserName)
		{
			bool bEnrolled = false;
			Run(delegate
			{
				DataTable oRows = Query("SELECT bEnrolled FROM Users WHERE strSid = @Sid", "Sid", strUserName);
				// A user that is not stored counts as not enrolled; no error is raised.
				bEnrolled = oRows.Rows.Count != 0 && (bool)oRows.Rows[0][0];
			});
			return bEnrolled;
		}

		/// <summary>
		/// Saves each answer under its QUID, adding it or replacing the stored one; an answer
		/// without a QUID gets a new one.
		/// </summary>
		public override void WriteUserQuestion(string strUserName, ref UserQuestionInformationDataSet UserInformation)
		{
			if (UserInformation == null)
				return;
			UserQuestionInformationDataSet oAnswers = UserInformation;
			RunInTransaction(delegate
			{
				CheckUser(strUserName);
				foreach (UserQuestionInformationDataSet.UserQuestionInformationRow oRow in oAnswers.UserQuestionInformation)
				{
					// Like WriteSystemQuestions, a generated QUID is written back into the
					// caller's row.
					if (oRow.IsQUIDNull() || oRow.QUID.Length == 0)
						oRow.QUID = Guid.NewGuid().ToString();
					Execute("DELETE FROM UserQuestions WHERE QUID = @QUID", "QUID", oRow.QUID);
					Insert("UserQuestions", oRow, "strSid", strUserName);
				}
			});
		}

		/// <summary>
		/// Reads the user's row and exactly the answers stored for the user.
		/// </summary>
		public override void GetUserQuestion(ref CUserInformation UserInformation, string strUserName)
		{
			CUserInformation oUser = UserInformation;
			Run(delegate
			{
				// An unknown user throws before the datasets are created or cleared, so the
				// caller's data stays as it was.
				CheckUser(strUserName);
				if (oUser.m_UserInformationDataSet == null)
					oUser.m_UserInformationDataSet = new UserInformationDataSet();
				if (oUser.m_UserQuestionDataSet == null)
					oUser.m_UserQuestionDataSet = new UserQuestionInformationDataSet();
				oUser.m_UserInformationDataSet.Clear();
				oUser.m_UserQuestionDataSet.Clear();
				CopyRows(Query("SELECT * FROM Users WHERE strSid = @Sid", "Sid", strUserName).Select(), oUser.m_UserInformationDataSet.UserInformation);
				CopyRows(Query("SELECT * FROM UserQuestions WHERE strSid = @Sid", "Sid", strUserName).Select(), oUser.m_UserQuestionDataSet.UserQuestionInformation);
			});
		}

		public override void DeleteUserQuestions(string strUserName, ref UserQuestionInformationDataSet UserQuestion)
		{
			UserQuestionInformationDataSet oAnswers = UserQuestion;
			Run(delegate
			{
				// Each row is taken from the caller's table after its DELETE. A DELETE that
				// matches nothing raises no error. On a failure, the table still holds the rows
				// not yet deleted.
				while (oAnswers.UserQuestionInformation.Count != 0)
				{
					Execute("DELETE FROM UserQuestions WHERE QUID = @QUID AND strSid = @Sid", "QUID", oAnswers.UserQuestionInformation[0].QUID, "Sid", strUserName);
					oAnswers.UserQuestionInformation.RemoveUserQuestionInformationRow(oAnswers.UserQuestionInformation[0]);
				}
			});
		}

		/// <summary>
		/// Deletes each user with the user's answers and records; each one is taken from the
		/// collection once it is gone.
		/// </summary>
		public override void DeleteUsers(StringCollection theUsers)
		{
			Run(delegate
			{
				while (theUsers.Count != 0)
				{
					// Unmatched users follow the same two error codes as GetSystemQuestions. The
					// users deleted before the error stay deleted, since no transaction is used.
					if (Execute("DELETE FROM Users WHERE strSid = @Sid", "Sid", theUsers[0]) == 0)
					{
						if (theUsers.Count > 1)
							throw new CPresistenceStorageExceptions(m_strPartialUpdate, PersistenceStorageResults.StorageIncompleteData);
						throw new CPresistenceStorageExceptions(m_strFailedUpdate, PersistenceStorageResults.StorageTransactionError);
					}
					theUsers.RemoveAt(0);
				}
			});
		}

		public override void GetAllUser(ref UserInformationDataSet UserData, string strFilter, string strSort)
		{
			UserInformationDataSet oAll = new UserInformationDataSet();
			Run(delegate
			{
				CopyRows(Query("SELECT * FROM Users").Select(), oAll.UserInformation);
			});
			CopyRows(oAll.UserInformation.Select(strFilter, strSort), UserData.UserInformation);
		}

		#endregion

		#region Helpers

		protected delegate void Action();

		/// <summary>
		/// Runs the work on an open connection and reports database errors as storage errors.
		/// </summary>
		protected void Run(Action oWork)
		{
			// True only when no connection was held on entry; then this call owns the connection
			// and closes it in finally, while inner calls leave it open.
			bool bOpened = m_dbConnection == null;
			Connect();
			try
			{
				oWork();
			}
			catch (DbException oException)
			{
				Npgsql.PostgresException oPostgres = oException as Npgsql.PostgresException;
				// 42P01 is PostgreSQL's SQLSTATE for an undefined table. Every other DbException
				// becomes kErrorPersistenceMediumFailed, and exceptions that are not DbExceptions,
				// such as storage errors thrown by the work, pass through unchanged.
				if (oPostgres != null && oPostgres.SqlState == "42P01")
					throw new CPresistenceStorageExceptions(m_strTableNotFound + " " + oException.Message, PersistenceStorageResults.TableNotFound);
				throw new CPresistenceStorageExceptions(oException.Message, PersistenceStorageResults.kErrorPersistenceMediumFailed);
			}
			finally
			{
				if (bOpened)
					Close();
			}
		}

		/// <summary>
		/// Set only while RunInTransaction's work runs; CreateCommand attaches it to every command
		/// built in that time.
		/// </summary>
		private DbTransaction m_dbTransaction;

		protected void RunInTransaction(Action oWork)
		{
			Run(delegate
			{
				m_dbTransaction = m_dbConnection.BeginTransaction();
				try
				{
					oWork();
					m_dbTransaction.Commit();
				}
				catch
				{
					// Any failure, including one from Commit, rolls back and is rethrown, and Run
					// then maps it if it is a DbException.
					m_dbTransaction.Rollback();
					throw;
				}
				finally
				{
					// Cleared so that commands built after this run without a finished
					// transaction.
					m_dbTransaction = null;
				}
			});
		}

		private void CheckUser(string strSid)
		{
			if (Query("SELECT strSid FROM Users WHERE strSid = @Sid", "Sid", strSid).Rows.Count == 0)
				throw new CPresistenceStorageExceptions(m_strNoUser, PersistenceStorageResults.StorageUserNotFound);
		}

		/// <summary>
		/// Builds a command whose values are given as name, value pairs.
		/// </summary>
		private DbCommand CreateCommand(string strSql, object[] arrNameValues)
		{
			DbCommand oCommand = m_dbConnection.CreateCommand();
			oCommand.Transaction = m_dbTransaction;
			oCommand.CommandText = strSql;
			// Arguments are read as name, value pairs; a trailing odd element is ignored.
			for (int i = 0; i + 1 < arrNameValues.Length; i += 2)
			{
				DbParameter oParameter = oCommand.CreateParameter();
				// Callers give bare names; the @ prefix matching the SQL text is added here.
				oParameter.ParameterName = "@" + arrNameValues[i];
				object oValue = arrNameValues[i + 1];
				// Null becomes DBNull.Value. A uint is widened to long, so 4000000000 is bound as
				// a signed 64-bit value with no loss.
				oParameter.Value = oValue == null ? DBNull.Value : (oValue is uint ? (long)(uint)oValue : oValue);
				oCommand.Parameters.Add(oParameter);
			}
			return oCommand;
		}

		protected int Execute(string strSql, params object[] arrNameValues)
		{
			using (DbCommand oCommand = CreateCommand(strSql, arrNameValues))
			{
				return oCommand.ExecuteNonQuery();
			}
		}

		protected DataTable Query(string strSql, params object[] arrNameValues)
		{
			using (DbCommand oCommand = CreateCommand(strSql, arrNameValues))
			using (DbDataReader oReader = oCommand.ExecuteReader())
			{
				DataTable oTable = new DataTable();
				// Load reads the whole result while the reader is open; both reader and command
				// are disposed before the table is returned.
				oTable.Load(oReader);
				return oTable;
			}
		}

		/// <summary>
		/// The records of a user (SearchOptions.Sid) or of everyone, started within the dates.
		/// </summary>
		private DataTable QueryRecords(string strTable, SearchOptions oOptions)
		{
			// Both ends of the date range are inclusive; the user filter is added only when
			// SearchOptions names a Sid.
			string strSql = "SELECT * FROM " + strTable + " WHERE StartTime >= @Start AND StartTime <= @End";
			object[] arrValues = new object[] { "Start", oOptions.StartDate, "End", oOptions.EndDate };
			if (!string.IsNullOrEmpty(oOptions.Sid))
			{
				strSql += " AND strSid = @Sid";
				arrValues = Append(arrValues, "Sid", oOptions.Sid);
			}
			return Query(strSql, arrValues);
		}

		/// <summary>
		/// Inserts a typed row's columns, with one more column and value where one is named.
		/// </summary>
		private void Insert(string strTable, DataRow oRow, string strExtraColumn, object oExtraValue)
		{
			string strColumns = "";
			string strValues = "";
			object[] arrValues = new object[0];
			foreach (DataColumn oColumn in oRow.Table.Columns)
			{
				// The named extra column is left out of the loop and appended once at the end with
				// oExtraValue, so it cannot appear twice.
				if (oColumn.ColumnName == strExtraColumn)
					continue;
				strColumns += (strColumns.Length == 0 ? "" : ", ") + oColumn.ColumnName;
				strValues += (strValues.Length == 0 ? "@" : ", @") + oColumn.ColumnName;
				arrValues = Append(arrValues, oColumn.ColumnName, oRow[oColumn]);
			}
			if (strExtraColumn != null)
			{
				strColumns += ", " + strExtraColumn;
				strValues += ", @" + strExtraColumn;
				arrValues = Append(arrValues, strExtraColumn, oExtraValue);
			}
			Execute("INSERT INTO " + strTable + " (" + strColumns + ") VALUES (" + strValues + ")", arrValues);
		}

		private static object[] Append(object[] arrValues, string strName, object oValue)
		{
			// Each call copies into an array two elements longer; appending "Sid", s to { "Start",
			// a, "End", b } gives six elements.
			object[] arrResult = new object[arrValues.Length + 2];
			arrValues.CopyTo(arrResult, 0);
			arrResult[arrValues.Length] = strName;
			// DBNull from a DataRow becomes null here, and CreateCommand turns it back into
			// DBNull.Value.
			arrResult[arrValues.Length + 1] = oValue is DBNull ? null : oValue;
			return arrResult;
		}

		/// <summary>
		/// Adds copies of the rows to a table, matching columns by name without regard to case.
		/// </summary>
		private static void CopyRows(DataRow[] arrRows, DataTable oTarget)
		{
			foreach (DataRow oRow in arrRows)
			{
				DataRow oNew = oTarget.NewRow();
				foreach (DataColumn oColumn in oTarget.Columns)
				{
					int nIndex = oRow.Table.Columns.IndexOf(oColumn.ColumnName);
					// Target columns with no source column, or with a null source value, keep the
					// new row's defaults.
					if (nIndex != -1 && !oRow.IsNull(nIndex))
						oNew[oColumn] = Convert.ChangeType(oRow[nIndex], oColumn.DataType);
				}
				oTarget.Rows.Add(oNew);
			}
		}

		#endregion
	}
}
