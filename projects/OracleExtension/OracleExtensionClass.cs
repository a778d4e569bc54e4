/*
 * Supplies the Oracle-specific parts of a SQL storage extension: dates become Oracle to_date
 * expressions, and two setup routines run under a Windows account given by name and password.
 * CreateMainObject reads a schema script found beside the web service directory, splits it at
 * semicolons and runs each statement over the base class's OleDb connection, letting some expected
 * errors pass. SetStorageSecurity recreates an operating-system-authenticated Oracle user for an
 * account and grants it connect rights and access to a fixed list of tables. Both routines log on,
 * impersonate, Connect, and Close in finally. They then impersonate the identity captured at entry
 * again and turn a failed logon step into a storage exception.
 */
using System;

namespace OracleExtension
{

/// <summary>
/// Inherits connection handling (Connect, Close, m_dbConnection) from the base SQL extension and
/// overrides the Oracle-specific hooks.
/// </summary>
public class OracleExtensionClass : SqlExtension.SqlExtensionClass
{
    /// <summary>
    /// Only the part of the base directory up to and including this segment is kept when the schema
    /// file path is built.
    /// </summary>
    const string PATH_FIND = "/webservices/";
    /// <summary>
    /// Only the text after PATH_FIND is used, so the file name appended to the kept directory is
    /// OracleTables.txt.
    /// </summary>
    const string PATH_TABLES = "/webservices/OracleTables.txt";

    /// <summary>
    /// The registry path is passed to the base class unchanged.
    /// </summary>
    public OracleExtensionClass(string strRootRegistryPath) : base(strRootRegistryPath)
    {
    }

    /// <summary>
    /// Does nothing. Dates are formatted one value at a time by GetDateFormat.
    /// </summary>
    protected override void ConfigureSqlDateFormat()
    {
    }


    /// <summary>
    /// Builds an Oracle to_date call whose .NET format string and Oracle mask describe the same
    /// layout. For 3:07:09 PM the time part is written as 03:07:09PM. Oracle reads it with
    /// hh:mi:ssam, where mi means minutes and the am indicator also accepts PM.
    /// </summary>
    protected override string GetDateFormat(DateTime theTime)
    {
        string strDate = "to_date('";
        // The invariant culture keeps the AM/PM designator and the separators fixed, whatever the
        // server's regional settings, so they match the Oracle mask.
        strDate += theTime.ToString("yyyy/MM/dd:hh:mm:sstt", System.Globalization.CultureInfo.InvariantCulture);
        strDate += "', 'yyyy/mm/dd:hh:mi:ssam')";
        return strDate;
    }

    /// <summary>
    /// The chance to extend the main object
    /// </summary>
    /// <param name="szUserName">Database administrators account</param>
    /// <param name="szPassword">Database administrators password</param>
    public override void ExtendSchema(string szUserName, string szPassword)
    {
    }

    /// <summary>
    /// Create the tables needed for operation
    /// </summary>
    /// <param name="szUserName">Database administrators account</param>
    /// <param name="szPassword">Database administrators password</param>
    public override void CreateMainObject(string szUserName, string szPassword)
    {
        // The schema file is opened under the caller's identity before any logon. A failure here
        // throws a plain Exception and never reaches the impersonation cleanup below.
        System.IO.StreamReader objReader = null;

        try
        {
            objReader = new System.IO.StreamReader(GetTableFile());
        }
        catch (Exception theException)
        {
            string szError = "Error while opening schema file: ";
            szError += theException.Message;
            throw new Exception(szError);
        }

        // The current token is captured before RevertToSelf so the outer finally can impersonate
        // this identity again.
        IntPtr hLogonToken = new IntPtr(0);
        IntPtr hDupedToken = new IntPtr(0);
        IntPtr hOriginalToken = System.Security.Principal.WindowsIdentity.GetCurrent().Token;

        // Records which logon step failed. Each early return below leaves through the outer
        // finally, and the switch there turns this value into an exception.
        LogonErrors nLogon = LogonErrors.kLogonActionLogonOk;
        try
        {
            hLogonToken = IntPtr.Zero;
            hDupedToken = IntPtr.Zero;

            string szUser = "";
            string szDomain = "";
            // Splits the name at the first backslash. For example dom\admin gives domain dom and
            // user admin, and a name without a backslash keeps an empty domain.
            int nPos = szUserName.IndexOf("\\");
            if (-1 != nPos)
            {
                szDomain = szUserName.Substring(0, nPos);
                szUser = szUserName.Substring(nPos + 1);
            }
            else
            {
                szUser = szUserName;
            }
            
            
            // Revert to self to be sure the process has enough privileges to call logOnUser
            bool bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.RevertToSelf();
            // In this method RevertToSelf runs before LogonUser, whereas SetStorageSecurity logs
            // on first and reverts afterwards.
            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionRevertToSelfFailed;
                return;
            }

            // Call the LogonUser Windows API SDK function
            bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.LogonUser(
                szUser,
                szDomain,
                szPassword,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.LOGON32_LOGON_INTERACTIVE,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.LOGON32_PROVIDER_DEFAULT,
                ref hLogonToken);

            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionLogonUserFailed;
                return;
            }

            // Duplicate the token to reate a primary token
            bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.DuplicateToken(
                hLogonToken,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation,
                ref hDupedToken);

            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionDuplicateTokenFailed;
                return;
            }

            // Create an instance of the WindowsIdentity class using the primary token and imporsonate the user
            System.Security.Principal.WindowsIdentity objIdentity = new System.Security.Principal.WindowsIdentity(hDupedToken);
            // From here on Connect and every statement run as the logged-on administrator account.
            System.Security.Principal.WindowsImpersonationContext objOriginalContext = objIdentity.Impersonate();
            string szWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                
            try
            {
                Connect();
                // The whole script is read into memory at once, so the reader can be closed before
                // any statement runs.
                string szLine = objReader.ReadToEnd();
                
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand();

                objCommand.Connection = (System.Data.OleDb.OleDbConnection)m_dbConnection;
                //Close the file to start again
                objReader.Close();
                //Remove EOLs
                szLine = szLine.Replace("\r\n", "");

                //Split the file into commands for the server
                string szSplitLine;
                bool bMore = true;
                // Each semicolon ends one command. For example DROP TABLE a;CREATE TABLE a(x int);
                // runs two commands, and any text after the last semicolon is never executed. A
                // semicolon inside a string literal in the script would also split there.
                while (bMore)
                {
                    nPos = szLine.IndexOf(";");
                    if (-1 == nPos)
                    {
                        bMore = false;
                    }
                    else
                    {
                        szSplitLine = szLine.Substring(0, nPos);
                        szLine = szLine.Substring(nPos+1);
                        objCommand.CommandText = szSplitLine;
                        try
                        {
                            objCommand.ExecuteNonQuery();
                        }
                        catch (System.Data.OleDb.OleDbException objException)
                        {
                            bool bFail = true;

                            // Errors whose message contains one of these two Oracle codes, such as
                            // ORA-00942 for a table or view that does not exist, are ignored and
                            // the loop goes on to the next statement.
                            if (-1 != objException.Message.IndexOf("ORA-00942"))
                            {
                                bFail = false;
                            }
                            else if (-1 != objException.Message.IndexOf("ORA-01432" ))
                            {
                                bFail = false;
                            }
                            // Any other statement error stops the script. It is wrapped as
                            // kErrorPersistenceMediumFailed and passes through the catch clauses
                            // below unchanged.
                            if (bFail)
                            {
                                PresistenceStorage.CPresistenceStorageExceptions theException = 
                                    new PresistenceStorage.CPresistenceStorageExceptions(
                                    objException.Message,
                                    PresistenceStorage.PersistenceStorageResults.kErrorPersistenceMediumFailed);
                                throw theException;
                            }
                        }
                    }
                }
            }
            catch (System.Data.OleDb.OleDbException objException)
            {
                // An OleDbException raised outside the statement loop, for example by Connect, is
                // swallowed when its message contains either Cannot drop or FOREIGN KEY. The
                // method then returns normally.
                if (-1 == objException.Message.IndexOf("Cannot drop"))
                {
                    if (-1 == objException.Message.IndexOf("FOREIGN KEY"))
                    {
                        PresistenceStorage.CPresistenceStorageExceptions theException = 
                            new PresistenceStorage.CPresistenceStorageExceptions(
                            objException.Message,
                            PresistenceStorage.PersistenceStorageResults.kErrorPersistenceMediumFailed);
                        throw theException;
                    }
                }
            }
            catch (PresistenceStorage.CPresistenceStorageExceptions)
            {
                // Storage exceptions raised by the loop are rethrown as they are, so the general
                // catch below does not rewrap them as kErrorIO.
                throw;
            }
            catch (Exception objException)
            {
                // Every other failure, such as an I/O error while reading the script, is reported
                // as kErrorIO with the original message.
                PresistenceStorage.CPresistenceStorageExceptions theException = 
                    new PresistenceStorage.CPresistenceStorageExceptions(
                    objException.Message,
                    PresistenceStorage.PersistenceStorageResults.kErrorIO);
                throw theException;
            }
            finally
            {
                objReader.Close();
                // Close also runs in the outer finally, which covers the early returns made before
                // Connect was reached.
                Close();
            }
        }
        finally
        {
            Close();

            // Undo the impersonation and revert back to the context closed at the start of this procedure.
            System.Security.Principal.WindowsIdentity objIdentity = 
                new System.Security.Principal.WindowsIdentity(hOriginalToken);
            // Impersonating the token captured at entry restores the caller's identity on every
            // exit path, including exceptions.
            System.Security.Principal.WindowsImpersonationContext objOriginalContext = objIdentity.Impersonate();

            // Free the tokens
            if (hLogonToken != IntPtr.Zero)
                UnManagedWindowsSDK.UnManagedWindowsFunctions.CloseHandle(hLogonToken);
            if (hDupedToken != IntPtr.Zero)
                UnManagedWindowsSDK.UnManagedWindowsFunctions.CloseHandle(hDupedToken);
            // The switch runs last in finally. A recorded logon failure is only set just before a
            // return, so throwing here never replaces an exception from the try. In the logon-ok
            // case, any exception from the try keeps propagating.
            switch (nLogon)
            {
            case LogonErrors.kLogonActionLogonOk:
		        break;
            // LogonUser failure is reported with m_strNoUser and
            // kErrorDatabaseConfigurationFailed. The other two cases use their own message and
            // result code.
            case LogonErrors.kLogonActionLogonUserFailed:
		        {
                    PresistenceStorage.CPresistenceStorageExceptions theException = 
                        new PresistenceStorage.CPresistenceStorageExceptions(
                        PresistenceStorage.CPresistenceMedium.m_strNoUser,
                        PresistenceStorage.PersistenceStorageResults.kErrorDatabaseConfigurationFailed);
                    throw theException;
                }
                case LogonErrors.kLogonActionDuplicateTokenFailed:
		        {
                    PresistenceStorage.CPresistenceStorageExceptions theException = 
                        new PresistenceStorage.CPresistenceStorageExceptions(
                        PresistenceStorage.CPresistenceMedium.m_strNoPrimaryToken,
                        PresistenceStorage.PersistenceStorageResults.kErrorIdentificationFailed);
                    throw theException;
                }
                case LogonErrors.kLogonActionRevertToSelfFailed:
		        {
                    PresistenceStorage.CPresistenceStorageExceptions theException = 
                        new PresistenceStorage.CPresistenceStorageExceptions(
                        PresistenceStorage.CPresistenceMedium.m_strNoRevertSelf,
                        PresistenceStorage.PersistenceStorageResults.kErrorCOMFailed);
                    throw theException;
                }
            }
        } 
    }



    /// <summary>
    /// Create the user namespace and set its rights to the tables created in the main object
    /// </summary>
    /// <param name="theAccount">Account name to add to the database</param>
    /// <param name="strUserName">Database administrators account</param>
    /// <param name="strPassword">Database administrators password</param>
    public override void SetStorageSecurity(string theAccount, string strUserName, string strPassword)
    {
        IntPtr hLogonToken = new IntPtr(0);
        IntPtr hDupedToken = new IntPtr(0);
        // Captured before any logon so the finally can impersonate the caller's identity again.
        IntPtr hOriginalETS = System.Security.Principal.WindowsIdentity.GetCurrent().Token;

        LogonErrors nLogon = LogonErrors.kLogonActionLogonOk;
        // Records which logon step failed, so the finally can turn an early return into an
        // exception.
        string szWindowsIdentity = "";

        try
        {
            hLogonToken = IntPtr.Zero;
            hDupedToken = IntPtr.Zero;

            string szUser = "";
            string szDomain = "";
            // Same domain and user split as in CreateMainObject: the text before the first
            // backslash is the domain.
            int nPos = strUserName.IndexOf("\\");
            if (-1 != nPos)
            {
                szDomain = strUserName.Substring(0, nPos);
                szUser = strUserName.Substring(nPos + 1);
            }
            else
            {
                szUser = strUserName;
            }

            // Call the LogonUser Windows API SDK function
            bool bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.LogonUser(
                szUser,
                szDomain,
                strPassword,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.LOGON32_LOGON_INTERACTIVE,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.LOGON32_PROVIDER_DEFAULT,
                ref hLogonToken);

            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionLogonUserFailed;
                return;
            }
            // Revert to self to be sure the process has enough privileges to call duplicatetoken
            bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.RevertToSelf();
            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionRevertToSelfFailed;
                return;
            }

            // Duplicate the token to reate a primary token
            bOK = UnManagedWindowsSDK.UnManagedWindowsFunctions.DuplicateToken(
                hLogonToken,
                (int)UnManagedWindowsSDK.UnManagedWindowsFunctions.SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation,
                ref hDupedToken);

            if (false == bOK)
            {
                nLogon = LogonErrors.kLogonActionDuplicateTokenFailed;
                return;
            }

            // Create an instance of the WindowsIdentity class using the primary token and imporsonate the user
            System.Security.Principal.WindowsIdentity objIdentity = new System.Security.Principal.WindowsIdentity(hDupedToken);
            System.Security.Principal.WindowsImpersonationContext objOriginalContext = objIdentity.Impersonate();
            szWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

        
            // The account is upper-cased before it is placed in the quoted identifier. Oracle
            // keeps the case of quoted names, so this fixes the case of the user name.
            theAccount = theAccount.ToUpper();
            Connect();

            System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand();

            objCommand.Connection = (System.Data.OleDb.OleDbConnection)m_dbConnection;

            // Create NT users and grant them access to the database
            string strAccount = "\"";
            strAccount = strAccount + "OPS$";
            // For account dom\bob the result is "OPS$DOM\BOB", quotes included. Double quotes in
            // the account are removed, so the quotes added here are the only ones in the name.
            strAccount = strAccount + theAccount.Replace("\"", "");
            strAccount = strAccount + "\"";

            string szCommand = null;

            // Drop any existing user
            // using these user names
            try
            {
                // Any OleDbException from the DROP is ignored, for example when no such user
                // exists yet, and the method goes on to CREATE USER.
                szCommand = "DROP USER ";
                szCommand = szCommand + strAccount;
                objCommand.CommandText = szCommand;
                objCommand.ExecuteNonQuery();
            }
            catch (System.Data.OleDb.OleDbException objException)
            {
                string szMessage = objException.Message;
            }

            // Create a new user
            szCommand = "CREATE USER ";
            szCommand = szCommand + strAccount;
            // IDENTIFIED EXTERNALLY makes Oracle rely on the operating system to authenticate this
            // user rather than on a database password.
            szCommand = szCommand + " PROFILE DEFAULT IDENTIFIED EXTERNALLY DEFAULT ";
            szCommand = szCommand + "TABLESPACE SYSTEM TEMPORARY TABLESPACE TEMP";

            objCommand.CommandText = szCommand;
            objCommand.ExecuteNonQuery();

            // Grant them connect capabilities
            szCommand = "GRANT CONNECT TO ";
            szCommand = szCommand + strAccount;
            objCommand.CommandText = szCommand;
            objCommand.ExecuteNonQuery();
            // Called after the user exists, once for each table in this fixed list of
            // system-schema tables, with the same quoted name.
            SetTableSecurity(strAccount, "system.EnrollmentInformation");
            SetTableSecurity(strAccount, "system.ResetInformation");
            SetTableSecurity(strAccount, "system.SystemParameters");
            SetTableSecurity(strAccount, "system.SystemQuestions");
            SetTableSecurity(strAccount, "system.UserQuestions");
            SetTableSecurity(strAccount, "system.Users");
        }
        catch (System.Data.OleDb.OleDbException objException)
        {
            // An OleDbException whose message contains already exists is swallowed. For example, a
            // CREATE USER on an existing name ends the method normally, and the later GRANT and
            // SetTableSecurity calls are skipped.
            if (-1 == objException.Message.IndexOf("already exists"))
            {
                PresistenceStorage.CPresistenceStorageExceptions theException = 
                    new PresistenceStorage.CPresistenceStorageExceptions(
                    objException.Message,
                    PresistenceStorage.PersistenceStorageResults.kErrorPersistenceMediumFailed);
                throw theException;
            }
        }
        catch (Exception objException)
        {
            // Any non-OleDb failure, including one raised while impersonating or connecting, is
            // reported as kErrorIO with the original message.
            PresistenceStorage.CPresistenceStorageExceptions theException = 
                new PresistenceStorage.CPresistenceStorageExceptions(
                objException.Message,
                PresistenceStorage.PersistenceStorageResults.kErrorIO);
            throw theException;
        }
        finally
        {
            Close();

            // Undo the impersonation and revert back to the context closed at the start of this procedure.
            System.Security.Principal.WindowsIdentity objIdentity = 
                new System.Security.Principal.WindowsIdentity(hOriginalETS);
            // Impersonating the token captured at entry restores the caller's identity on every
            // exit path.
            System.Security.Principal.WindowsImpersonationContext objOriginalContext = objIdentity.Impersonate();

            // Free the tokens
            if (hLogonToken != IntPtr.Zero)
                UnManagedWindowsSDK.UnManagedWindowsFunctions.CloseHandle(hLogonToken);
            if (hDupedToken != IntPtr.Zero)
                UnManagedWindowsSDK.UnManagedWindowsFunctions.CloseHandle(hDupedToken);
            // Same failure mapping as in CreateMainObject. Each logon step has its own message and
            // result code, and a successful logon lets any exception from the try propagate
            // unchanged.
            switch (nLogon)
            {
                case LogonErrors.kLogonActionLogonOk:
		            break;
                case LogonErrors.kLogonActionLogonUserFailed:
		            {
                        PresistenceStorage.CPresistenceStorageExceptions theException = 
                            new PresistenceStorage.CPresistenceStorageExceptions(
                            PresistenceStorage.CPresistenceMedium.m_strNoUser,
                            PresistenceStorage.PersistenceStorageResults.kErrorDatabaseConfigurationFailed);
                        throw theException;
                    }
                case LogonErrors.kLogonActionDuplicateTokenFailed:
		            {
                        PresistenceStorage.CPresistenceStorageExceptions theException = 
                            new PresistenceStorage.CPresistenceStorageExceptions(
                            PresistenceStorage.CPresistenceMedium.m_strNoPrimaryToken,
                            PresistenceStorage.PersistenceStorageResults.kErrorIdentificationFailed);
                        throw theException;
                    }
                case LogonErrors.kLogonActionRevertToSelfFailed:
		            {
                        PresistenceStorage.CPresistenceStorageExceptions theException = 
                            new PresistenceStorage.CPresistenceStorageExceptions(
                            PresistenceStorage.CPresistenceMedium.m_strNoRevertSelf,
                            PresistenceStorage.PersistenceStorageResults.kErrorCOMFailed);
                        throw theException;
                    }
            }
        }
    }


    /// <summary>
    /// Find where the files are located
    /// </summary>
    /// <returns>the file location</returns>
    private string GetTableFile()
    {
        // The base directory uses forward slashes and is searched lower-cased, so the search for
        // PATH_FIND is case-insensitive and does not depend on the slash style.
        string szExecutionDirectory = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/');
        int nPos   = szExecutionDirectory.ToLower().IndexOf(PATH_FIND);
        // Everything after the first "/webservices/" is dropped and the file name is appended.
        // For example, c:/app/WebServices/bin/ gives c:/app/WebServices/OracleTables.txt. With no
        // such segment nPos is -1 and Substring throws. CreateMainObject reports that as an error
        // opening the schema file.
        return szExecutionDirectory.Substring(0, nPos + PATH_FIND.Length) + PATH_TABLES.Substring(PATH_FIND.Length);
    }
}

}
