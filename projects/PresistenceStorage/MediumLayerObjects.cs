/*
 * Holds the shared vocabulary of the persistence storage layer: registry key and value names,
 * localized error messages, directory schema class and attribute names, and a date-range and Sid
 * filter. CPresistenceMedium is the abstract contract each storage medium fills in, pairing data
 * operations that pass typed datasets with the four setup operations of IInitializeStorage.
 * Failures are reported through PersistenceStorageResults codes. RegistryAccessException carries
 * one, and CPersistenceStorageResultsMap turns a code into a localized message, falling back to
 * caller-supplied text. The classes share no mutable state beyond CDefines' public static strings.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.Diagnostics.CodeAnalysis;



using Microsoft.Win32;
using System.Xml.Schema;
using System.Xml.XPath;
using DataSets;
using Dorvinor.vgoSSR.SSPRResources;

namespace PresistenceStorage
{
    /// <summary>
    /// Summary description for CDefines.
    /// </summary>
    public class CDefines
    {
        public static string m_LocalMachinePresistenceStorageRoot = "SOFTWARE\\Dorvinor\\PresistenceStorage";//Store the root of persistence directories
        public static string m_DirectoryRootValue = "Root";//Store the directory value
        /// <summary>
        /// These fields are public static and not readonly, so any code can reassign them at run
        /// time and the new value is then seen process-wide; the constants in the other classes
        /// here are const instead.
        /// </summary>
        public static string m_strEmptyString = "";
        public static string m_ServersKey = "Servers";
        public CDefines()
        {
        }
    }
	/// <summary>
	/// Summary description for CPersistanceMedium.
	/// </summary>
	public abstract class CPresistenceMedium : IInitializeStorage
	{
        //Don't forget to add this constant to the constant in the installer
        public const string m_strRegistryRoot = @"SOFTWARE\Dorvinor\SSPR\Storage";
        /// <summary>
        /// These are bare names with no backslash, unlike the full paths in m_strRegistryRoot and
        /// m_strRegistrySSPR, so on their own they are not registry paths.
        /// </summary>
        public const string m_strWebServiceRoot = "WebService";
        public const string m_strStorageOrder = "StorageOrder";
        public const string m_strExtensionsKey = "Extensions";
        public const string m_strSSPRKey = "SSPR";
        public const string m_strClassName = "ClassName";
        
        public const string m_strRegistrySSPR = @"SOFTWARE\Dorvinor\SSPR\SSPRService";
        
        /// <summary>
        /// The full paths are these pieces joined by a backslash: m_strRegistryDorvinorBase plus
        /// m_strSSPRKey gives m_strRegistryBase, which plus m_strSSPRServiceKey gives
        /// m_strRegistrySSPR and plus m_strStorageKey gives m_strRegistryRoot, so changing one
        /// piece means changing the matching path too.
        /// </summary>
        public const string m_strRegistryBase = @"SOFTWARE\Dorvinor\SSPR";
        public const string m_strRegistryDorvinorBase = @"SOFTWARE\Dorvinor";
        public const string m_strSSPRServiceKey = "SSPRService";
        public const string m_strStorageKey = "Storage";

        /// <summary>
        /// Each message is looked up once, when CPresistenceMedium's static fields are first
        /// initialized, so the fields keep the strings returned at that moment; an exception thrown
        /// by a lookup surfaces as a TypeInitializationException. CPersistenceStorageResultsMap
        /// uses the same keys but looks them up on every call.
        /// </summary>
        public static readonly string m_strNoPrimaryToken = LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoPrimaryToken");
        public static readonly string m_strNoRevertSelf = LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoRevertToSelf");
        public static readonly string m_strADAMSecurity = LocalizationManager.GetString("Admin.PresistenceMediumErrors~ADAMSecurity");
        /// <summary>
        /// ExistError is also the key that the results map returns for UserExist, while ItemExist
        /// has no matching case there.
        /// </summary>
        public static readonly string m_strExistError = LocalizationManager.GetString("Admin.PresistenceMediumErrors~ExistError");
        public static readonly string m_strItemExist = LocalizationManager.GetString("Admin.PresistenceMediumErrors~ItemExist");
        public static readonly string m_strNotImplemented = LocalizationManager.GetString("Admin.PresistenceMediumErrors~NotImplemented");
        public static readonly string m_strPartialUpdate = LocalizationManager.GetString("Admin.PresistenceMediumErrors~PartialUpdate");
        public static readonly string m_strFailedUpdate = LocalizationManager.GetString("Admin.PresistenceMediumErrors~FailedUpdate");
        public static readonly string m_strNoUser = LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoUser");
        public static readonly string m_strNotConnected = LocalizationManager.GetString("Admin.PresistenceMediumErrors~NotConnected");
        public static readonly string m_strTableNotFound = LocalizationManager.GetString("Admin.PresistenceMediumErrors~TableNotFound");
        public static readonly string m_strDataNotFound = LocalizationManager.GetString("Admin.PresistenceMediumErrors~DataNotFound");
        public static readonly string m_strInvalidRegistry = LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidRegistry");
        public static readonly string m_strServerNotOperational = LocalizationManager.GetString("Admin.PresistenceMediumErrors~ServerNotOperational");
        public static readonly string m_strInvalidRoot = LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidRoot");
        public static readonly string m_strInvalidServiceAccount = LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidServiceAccount");
        public static readonly string m_strInvalidStorage = LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidStorage");

        /// <summary>
        /// m_strServers is lowercase while CDefines.m_ServersKey is capitalized; they are separate
        /// fields and changing one does not change the other.
        /// </summary>
        public const string m_strPort = "Port";
        public const string m_strDomain = "Domain";
        public const string m_strServers = "servers";

        public const string m_strChangePassword = "ServicePasswordExist";
        public const string m_strWebServicePassword = "WebServicePasswordExist";

        /// <summary>
        /// Protected, so only derived storage media can construct an instance; the base has no
        /// state to set up.
        /// </summary>
        protected CPresistenceMedium()
        {
        }

        # region Public Methods

        //***Get system parameters
        public abstract void GetSystemParameters(ref SystemParametersDataSet SystemDataSet);

        //***Write system parameters
        public abstract void WriteSystemParameters(ref SystemParametersDataSet SystemDataSet);

        //***Get system questions
        public abstract void GetSystemQuestions(ref SystemQuestionDataSet SystemQuestion, string strFilter, string strSort, StringCollection QUIDS);

        //***Write system questions
        public abstract void WriteSystemQuestions(ref SystemQuestionDataSet SystemQuestions);

        //***Delete system questions
        public abstract void DeleteSystemQuestions(StringCollection QUIDS);

        //***Write user enrollment
        public abstract void WriteEnrollmentInformation(string strUserName, ref EnrollmentInformationDataSet EnrollmentInformation);

        //***Delete Enrollment
        public abstract void DeleteEnrollmentInformation(DateTime oStartTime, DateTime oEndTime);

        //***Get enrollment
        public abstract void GetEnrollmentInformation(ref EnrollmentInformationDataSet EnrollmentInformation, string strFilter, string strSort, SearchOptions oOptions);

        //***Write reset information
        public abstract void WriteResetInformation(string strUserName, ref ResetInformationDataSet ResetInformation);

        //***Delete Reset Information
        public abstract void DeleteResetInformation(DateTime oStartDate, DateTime oEndDate);

        //***Get Reset Information
        public abstract void GetResetInformation(ref ResetInformationDataSet ResetInformation, string strFilter, string strSort, SearchOptions oOptions);

        //***Write user information
        public abstract void WriteUser(ref CUserInformation theUser, bool bEnrolled);

        //***Add new user
        public abstract void AddUser(ref CUserInformation UserInformation, bool bEnrolled);

        //***Write user question
        public abstract void WriteUserQuestion(string strUserName, ref UserQuestionInformationDataSet UserInformation);

        //***Read user question
        public abstract void GetUserQuestion(ref CUserInformation UserInformation, string strUserName);

        //***See if the user is enrolled
        public abstract bool IsUserEnrolled(string strUserName);

        //***Delete Users
        public abstract void DeleteUsers(StringCollection theUsers);

        //***Delete user questions
        public abstract void DeleteUserQuestions(string strUserName, ref UserQuestionInformationDataSet UserQuestion);
        /// <summary>
        /// Unlike most members here it returns its answer rather than filling a dataset; the ref
        /// dataset parameters elsewhere let an implementation replace the caller's dataset
        /// instance, not only fill it.
        /// </summary>
        public abstract bool UserExist(string theUser);

        //***Get all users [This could return a large amount of data]
        public abstract void GetAllUser(ref UserInformationDataSet UserData, string strFilter, string strSort);

        //***Get Acl
        public abstract void GetSystemQuestionAcl(ref ACEDataSet theACL, string strFilter, string strSort);

        //***Set Acl
        public abstract void SetSystemQuestionAcl(ACEDataSet theAcl);

        # endregion
        # region IInitializeStorage

        /// <summary>
        /// The four setup operations are restated as abstract so the class meets IInitializeStorage
        /// while each derived medium supplies the work; the grantee parameter is named strGrantee
        /// here rather than szGrantee, which does not affect callers going through the interface.
        /// </summary>
        public abstract void ExtendSchema(string szUserName, string szPassword);
        public abstract void CreateMainObject(string szUserName, string szPassword);
        public abstract void SetStorageSecurity(string strGrantee, string strUserName, string strPassword);
        public abstract void CreateChildObjects(string szUserName, string szPassword);
        # endregion
	}

    /// <summary>
    /// Summary description for SearchOptions.
    /// </summary>
    [Serializable()]
    public class SearchOptions
    {
        # region "Values"

        /// <summary>
        /// With the default constructor the range runs from DateTime.MinValue to DateTime.MaxValue,
        /// covering every representable date.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public string Sid;

        # endregion
        # region "Constructors"

        public SearchOptions()
        {
            // Empty rather than null, so code reading Sid from a default instance gets a string it
            // can compare without a null check.
            Sid = string.Empty;
            StartDate = DateTime.MinValue;
            EndDate = DateTime.MaxValue;
        }

        /// <summary>
        /// Chains to the default constructor first, so only Sid changes: new SearchOptions(x)
        /// yields StartDate MinValue, EndDate MaxValue and Sid x. A null argument is stored as
        /// null, replacing the empty default.
        /// </summary>
        public SearchOptions(string szSid)
            : this()
        {
            Sid = szSid;
        }

        /// <summary>
        /// Also chains to the defaults, leaving Sid empty; the two dates are stored exactly as
        /// given, with no check that oStartDate is not after oEndDate.
        /// </summary>
        public SearchOptions(DateTime oStartDate, DateTime oEndDate)
            : this()
        {
            StartDate = oStartDate;
            EndDate = oEndDate;
        }

        # endregion
    }
    
    /// <summary>
    /// Summary description for RegistryAccessException.
    /// </summary>
    [Serializable()]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable", Justification="APPROVED: no need to specify Serializable attribute.")]
	public class RegistryAccessException : CPresistenceStorageExceptions
	{
        protected string m_strRegistryKey;

		/// <summary>
		/// Passes no message or code, so theErrorCode keeps whatever value the base class gives it.
		/// </summary>
		public RegistryAccessException():base()
		{
        }

        /// <summary>
        /// The localized prefix and the key are joined directly with no separator, so any spacing
        /// must come from the resource text; the code is set to InvalidRegistry, which
        /// CPersistenceStorageResultsMap maps back to the InvalidRegistry message.
        /// </summary>
        public RegistryAccessException(string registryKey)
            : base(LocalizationManager.GetString("Admin.PresistenceMediumErrors~RegistryAccess") + registryKey)
        {
            theErrorCode = PersistenceStorageResults.InvalidRegistry;
        }

    }//***End of RegistryAccessException

    /// <summary>
    /// Summary description for CPersistenceStorageResultsMap.
    /// </summary>
    public class CPersistenceStorageResultsMap
    {
        /// <summary>
        /// Sixteen codes have their own localized message and ignore defaultString; every other
        /// code, such as DataFound or the Storage and kError values, falls to the default branch.
        /// Example: GetResultsString(PersistenceStorageResults.DataFound, "Save failed") returns
        /// "Save failed (DataFound)". A value with no enum name prints as its number, and a null
        /// defaultString formats as empty, giving " (DataFound)".
        /// </summary>
        public static string GetResultsString(PersistenceStorageResults nResult, string defaultString)
        {
            switch (nResult)
            {
                case PersistenceStorageResults.NoPrimaryToken:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoPrimaryToken");
                case PersistenceStorageResults.NoRevertSelf:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoRevertToSelf");
                case PersistenceStorageResults.FaileAdamSecurity:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~ADAMSecurity");
                // UserExist uses the ExistError message, not a key named after the code.
                case PersistenceStorageResults.UserExist:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~ExistError");
                case PersistenceStorageResults.NotImplemented:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~NotImplemented");
                case PersistenceStorageResults.PartialUpdate:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~PartialUpdate");
                case PersistenceStorageResults.FailedUpdate:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~FailedUpdate");
                case PersistenceStorageResults.NoUser:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~NoUser");
                // FailedToConnect shows the NotConnected message.
                case PersistenceStorageResults.FailedToConnect:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~NotConnected");
                case PersistenceStorageResults.TableNotFound:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~TableNotFound");
                case PersistenceStorageResults.DataNotFound:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~DataNotFound");
                case PersistenceStorageResults.InvalidRegistry:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidRegistry");
                case PersistenceStorageResults.ServerNotOperational:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~ServerNotOperational");
                case PersistenceStorageResults.InvalidRoot:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidRoot");
                case PersistenceStorageResults.InvalidServiceAccount:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidServiceAccount");
                case PersistenceStorageResults.InvalidStorage:
                    return LocalizationManager.GetString("Admin.PresistenceMediumErrors~InvalidStorage");
                default:
                    return string.Format("{0} ({1})", defaultString, nResult.ToString());
            }
        }
    }

    //This class shows the two constants for required attributes and classes used
    //in the active directory
    public abstract class DirectoryClassesAndAttributes
    {
        /// <summary>
        /// The class is abstract and holds only constants, so it cannot be instantiated directly
        /// and its members are read through the class name.
        /// </summary>
        public const string ATTR_CN = "CN";
        /// <summary>
        /// ATTR_ names are attributes and CLS_ names are object classes; all but CLS_OU, the
        /// standard organizationalUnit class, are lowercase hyphenated names.
        /// </summary>
        public const string ATTR_UserEnrolled = "dorvinor-ssruserenrolled";
        public const string ATTR_VGOSSR = "dorvinor-ssrattribute";
        public const string CLS_EnrollmentFolder = "dorvinor-ssrenrollmentfolder";
        public const string CLS_EnrollmentInfo = "dorvinor-ssrenrollmentinformation";
        public const string CLS_OU = "organizationalUnit";
        public const string CLS_Question = "dorvinor-ssrquestions";
        public const string CLS_ResetFolder = "dorvinor-ssrresetfolder";
        public const string CLS_ResetInfo = "dorvinor-ssrresetinfo";
        public const string CLS_SSRUser = "dorvinor-ssruser";
        public const string CLS_SystemParameters = "dorvinor-ssrsystemparameters";
        public const string CLS_UserQuestionsFolder = "dorvinor-ssruserquestionfolder";

        /// <summary>
        /// These container names are mixed case, unlike the schema names above, and OU_Users is all
        /// capitals.
        /// </summary>
        public const string OU_Enrollment = "Enrollment";
        public const string OU_Reset = "ResetInfo";
        public const string OU_UserQuestions = "UserQuestions";
        public const string OU_SystemQuestions = "SystemQuestions";
        public const string OU_Users = "USERS";
        public const string OU_SystemParameters = "SystemParameters";
        public const string OU_SSPRAcl = "SSPRAcl";
        /// <summary>
        /// The only CN_ constant here; the other container names above are OU_ values.
        /// </summary>
        public const string CN_SSPRAcl = "Acls";
    }
}
