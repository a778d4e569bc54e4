/*
 * Builds resource keys as string constants, each the group's resource name, the SEPARATOR "~" and
 * an entry name, so that LocalizedStrings.Storage.SSL equals "Admin.Storage~SSL". Each nested
 * class is one group with its own _RESOURCE_NAME prefix, and its members concatenate that prefix
 * with SEPARATOR. Because every member is const, the values are folded at compile time and copied
 * into every assembly that references them, so changing a value requires rebuilding those callers.
 * The prefixes of the fourteen groups all differ, which keeps keys with the same entry name, such
 * as Reset, apart between groups.
 */
using System;

namespace Dorvinor.vgoSSR.SSPRResources {
/// <summary>
/// A collection of resource strings for the SSPR-Admin application.
/// </summary>
public class LocalizedStrings {
	/// <summary>
	/// Must be const, not static readonly, because every key below is a const whose initializer may
	/// only use constant expressions; the nested classes reach it unqualified because they are
	/// nested inside this class. Splitting a key on "~" yields the resource name and the entry name
	/// only as long as neither part contains "~".
	/// </summary>
	public const string SEPARATOR = "~";

	/// <summary>
	/// No instance members exist, so an instance carries no data; all values are reached through
	/// the type names.
	/// </summary>
	public LocalizedStrings() {
	}

	/// <summary>
	/// Groups the keys under the resource name "Admin.PresistenceMediumErrors"; the class name and
	/// the resource name share the same spelling, and any code that looks these keys up by text
	/// must use that spelling exactly.
	/// </summary>
	public class PresistenceMediumErrors {
		/// <summary>
		/// _RESOURCE_NAME is public, so callers can address the whole group as well as single keys
		/// built from it.
		/// </summary>
		public const string _RESOURCE_NAME = "Admin.PresistenceMediumErrors";
		/// <summary>
		/// For example NoPrimaryToken folds to "Admin.PresistenceMediumErrors" + "~" +
		/// "NoPrimaryToken", that is "Admin.PresistenceMediumErrors~NoPrimaryToken".
		/// </summary>
		public const string NoPrimaryToken = _RESOURCE_NAME + SEPARATOR + "NoPrimaryToken";
		public const string NoRevertToSelf = _RESOURCE_NAME + SEPARATOR + "NoRevertToSelf";
		public const string ADAMSecurity = _RESOURCE_NAME + SEPARATOR + "ADAMSecurity";
		public const string ExistError = _RESOURCE_NAME + SEPARATOR + "ExistError";
		public const string ItemExist = _RESOURCE_NAME + SEPARATOR + "ItemExist";
		public const string NotImplemented = _RESOURCE_NAME + SEPARATOR + "NotImplemented";
		public const string PartialUpdate = _RESOURCE_NAME + SEPARATOR + "PartialUpdate";
		public const string FailedUpdate = _RESOURCE_NAME + SEPARATOR + "FailedUpdate";
		public const string NoUser = _RESOURCE_NAME + SEPARATOR + "NoUser";				
		public const string NotConnected = _RESOURCE_NAME + SEPARATOR + "NotConnected";
		public const string TableNotFound = _RESOURCE_NAME + SEPARATOR + "TableNotFound";
		public const string DataNotFound = _RESOURCE_NAME + SEPARATOR + "DataNotFound";
		public const string InvalidRegistry = _RESOURCE_NAME + SEPARATOR + "InvalidRegistry";
		public const string ServerNotOperational = _RESOURCE_NAME + SEPARATOR + "ServerNotOperational";
		public const string InvalidRoot = _RESOURCE_NAME + SEPARATOR + "InvalidRoot";
		public const string InvalidServiceAccount = _RESOURCE_NAME + SEPARATOR + "InvalidServiceAccount";
		public const string RegistryAccess = _RESOURCE_NAME + SEPARATOR + "RegistryAccess";
		public const string InvalidStorage = _RESOURCE_NAME + SEPARATOR + "InvalidStorage";
	}
	/// <summary>
	/// The resource name here is "Admin.Common", not one derived from the class name, so keys from
	/// Management read as "Admin.Common~..." and a search for "Admin.Management" finds none of
	/// them.
	/// </summary>
	public class Management {
		/// <summary>
		/// ButtonOK, for instance, becomes "Admin.Common~ButtonOK"; other groups that need the same
		/// entry name get a distinct key through their own prefix.
		/// </summary>
		public const string _RESOURCE_NAME = "Admin.Common";		
		public const string BoolNo = _RESOURCE_NAME + SEPARATOR + "BoolNo";
		public const string BoolYes = _RESOURCE_NAME + SEPARATOR + "BoolYes";
		public const string ButtonCancel = _RESOURCE_NAME + SEPARATOR + "ButtonCancel";
		public const string ButtonOK = _RESOURCE_NAME + SEPARATOR + "ButtonOK";		
		public const string ButtonSearch = _RESOURCE_NAME + SEPARATOR + "ButtonSearch";
		public const string ButtonSubmit = _RESOURCE_NAME + SEPARATOR + "ButtonSubmit";
		public const string EnterConfirmPassword = _RESOURCE_NAME + SEPARATOR + "EnterConfirmPassword";
		public const string EnterPassword = _RESOURCE_NAME + SEPARATOR + "EnterPassword";
		public const string EnterUserName = _RESOURCE_NAME + SEPARATOR + "EnterUserName";
		public const string EnterValidPort = _RESOURCE_NAME + SEPARATOR + "EnterValidPort";
		public const string EnterValidTimeout = _RESOURCE_NAME + SEPARATOR + "EnterValidTimeout";
		/// <summary>
		/// Questions also has an ErrorRegEx member, but the prefixes differ, giving
		/// "Admin.Common~ErrorRegEx" here and "Admin.Questions~ErrorRegEx" there, so they name
		/// separate resources.
		/// </summary>
		public const string ErrorRegEx = _RESOURCE_NAME + SEPARATOR + "ErrorRegEx";
		public const string ErrorRetrievingInfo = _RESOURCE_NAME + SEPARATOR + "ErrorRetrievingInfo";
		public const string LabelConfirmPassword = _RESOURCE_NAME + SEPARATOR + "LabelConfirmPassword";
		public const string LabelConsoleTitle = _RESOURCE_NAME + SEPARATOR + "LabelConsoleTitle";
		public const string LabelHelp = _RESOURCE_NAME + SEPARATOR + "LabelHelp";
		public const string LabelPassword = _RESOURCE_NAME + SEPARATOR + "LabelPassword";
		public const string LabelUserName = _RESOURCE_NAME + SEPARATOR + "LabelUserName";		
		public const string PasswordsDoNotMatch = _RESOURCE_NAME + SEPARATOR + "PasswordsDoNotMatch";
		public const string SaveFail = _RESOURCE_NAME + SEPARATOR + "SaveFail";
		public const string SaveSuccess = _RESOURCE_NAME + SEPARATOR + "SaveSuccess";
		public const string SetUpStorage = _RESOURCE_NAME + SEPARATOR + "SetUpStorage";
		public const string SubAlerts = _RESOURCE_NAME + SEPARATOR + "SubAlerts";
		public const string SubLogging = _RESOURCE_NAME + SEPARATOR + "SubLogging";
		public const string SubConnectors = _RESOURCE_NAME + SEPARATOR + "SubConnectors";
		public const string SubManageEnrollments = _RESOURCE_NAME + SEPARATOR + "SubManageEnrollments";
		public const string SubManageResets = _RESOURCE_NAME + SEPARATOR + "SubManageResets";
		public const string SubManageUsers = _RESOURCE_NAME + SEPARATOR + "SubManageUsers";
		public const string SubPasswordComplexity = _RESOURCE_NAME + SEPARATOR + "SubPasswordComplexity";
		public const string SubResetService = _RESOURCE_NAME + SEPARATOR + "SubResetService";
		public const string SubSettings = _RESOURCE_NAME + SEPARATOR + "SubSettings";
		public const string SubStorage = _RESOURCE_NAME + SEPARATOR + "SubStorage";
		public const string SubEnrollmentGUI = _RESOURCE_NAME + SEPARATOR + "SubEnrollmentGUI";
		public const string SubResetGUI = _RESOURCE_NAME + SEPARATOR + "SubResetGUI";
		public const string SubSystemQuestions = _RESOURCE_NAME + SEPARATOR + "SubSystemQuestions";
		public const string SubViewEnrollments = _RESOURCE_NAME + SEPARATOR + "SubViewEnrollments";
		public const string SubViewResets = _RESOURCE_NAME + SEPARATOR + "SubViewResets";
		public const string SubWebService = _RESOURCE_NAME + SEPARATOR + "SubWebService";
		public const string TopEnrollments = _RESOURCE_NAME + SEPARATOR + "TopEnrollments";
		public const string TopQuestions = _RESOURCE_NAME + SEPARATOR + "TopQuestions";
		public const string TopResets = _RESOURCE_NAME + SEPARATOR + "TopResets";
		public const string TopSettings = _RESOURCE_NAME + SEPARATOR + "TopSettings";
		public const string TopSystem = _RESOURCE_NAME + SEPARATOR + "TopSystem";
		public const string TopUsers = _RESOURCE_NAME + SEPARATOR + "TopUsers";
	}
	/// <summary>
	/// Keys under "Admin.WebService"; the entry names mix plain words with an Error_ prefix, and
	/// that underscore is part of the key text.
	/// </summary>
	public class WebService {
		public const string _RESOURCE_NAME = "Admin.WebService";
		public const string WebServiceAccount = _RESOURCE_NAME + SEPARATOR + "WebServiceAccount";
		public const string CurrentAccount = _RESOURCE_NAME + SEPARATOR + "CurrentAccount";
		public const string ChangeAccount = _RESOURCE_NAME + SEPARATOR + "ChangeAccount";
		/// <summary>
		/// Folds to "Admin.WebService~Error_ReadAccount"; renaming the member without changing the
		/// literal leaves the key the same, and changing the literal changes the key.
		/// </summary>
		public const string Error_ReadAccount =_RESOURCE_NAME + SEPARATOR + "Error_ReadAccount";
		public const string Error_UserName = _RESOURCE_NAME + SEPARATOR + "Error_UserName";
		public const string Error_AccountNotExist = _RESOURCE_NAME + SEPARATOR + "Error_AccountNotExist";
	}
	/// <summary>
	/// Keys under "Admin.Storage"; the member named AD becomes "Admin.Storage~AD" and is a separate
	/// constant from UPRegistry.DIR_AD, which holds "AD" alone.
	/// </summary>
	public class Storage {
		public const string _RESOURCE_NAME = "Admin.Storage";
		public const string AD = _RESOURCE_NAME + SEPARATOR + "AD";
		public const string ADAM = _RESOURCE_NAME + SEPARATOR + "ADAM";
		public const string ConnectAs = _RESOURCE_NAME + SEPARATOR + "ConnectAs";
		public const string ConnectionString = _RESOURCE_NAME + SEPARATOR + "ConnectionString";
		public const string EnterLocation = _RESOURCE_NAME + SEPARATOR + "EnterLocation";
		public const string EnterServerName = _RESOURCE_NAME + SEPARATOR + "EnterServerName";
		public const string EnterServerPort = _RESOURCE_NAME + SEPARATOR + "EnterServerPort";
		public const string InitStorage = _RESOURCE_NAME + SEPARATOR + "InitStorage";
		public const string Location = _RESOURCE_NAME + SEPARATOR + "Location";
		public const string OracleDB = _RESOURCE_NAME + SEPARATOR + "OracleDB";
		public const string ServerName = _RESOURCE_NAME + SEPARATOR + "ServerName";
		public const string ServerPort = _RESOURCE_NAME + SEPARATOR + "ServerPort";
		public const string SQLServer = _RESOURCE_NAME + SEPARATOR + "SQLServer";
		public const string SSL = _RESOURCE_NAME + SEPARATOR + "SSL";
		public const string StorageConfig = _RESOURCE_NAME + SEPARATOR + "StorageConfig";
		public const string StorageInit = _RESOURCE_NAME + SEPARATOR + "StorageInit";
		public const string StorageInitDetails = _RESOURCE_NAME + SEPARATOR + "StorageInitDetails";
		public const string StorageType = _RESOURCE_NAME + SEPARATOR + "StorageType";
		public const string ServerList = _RESOURCE_NAME + SEPARATOR + "ServerList";
		public const string ConnectionList = _RESOURCE_NAME + SEPARATOR + "ConnectionList";
		/// <summary>
		/// ButtonAdd and ButtonDelete sit under the Storage prefix, so "Admin.Storage~ButtonDelete"
		/// and Users' "Admin.Users~ButtonDelete" are separate keys despite the shared member name.
		/// </summary>
		public const string ButtonAdd = _RESOURCE_NAME + SEPARATOR + "ButtonAdd";
		public const string ButtonDelete = _RESOURCE_NAME + SEPARATOR + "ButtonDelete";
		public const string ServerTimeout = _RESOURCE_NAME + SEPARATOR + "ServerTimeout";
		public const string DatabaseTimeout = _RESOURCE_NAME + SEPARATOR + "DatabaseTimeout";
		public const string Seconds = _RESOURCE_NAME + SEPARATOR + "Seconds";
		public const string EnterTimeout = _RESOURCE_NAME + SEPARATOR + "EnterTimeout";
	}
	/// <summary>
	/// Keys under "Admin.ResetService", built like every other group: prefix, "~", entry name.
	/// </summary>
	public class ResetService {
		public const string _RESOURCE_NAME = "Admin.ResetService";
		public const string Account = _RESOURCE_NAME + SEPARATOR + "Account";
		public const string ChangeServiceAccount = _RESOURCE_NAME + SEPARATOR + "ChangeServiceAccount";
		public const string CurrentStatus = _RESOURCE_NAME + SEPARATOR + "CurrentStatus";
		public const string ListeningPort = _RESOURCE_NAME + SEPARATOR + "ListeningPort";
		public const string Domain = _RESOURCE_NAME + SEPARATOR + "Domain";
		public const string NotRunning = _RESOURCE_NAME + SEPARATOR + "NotRunning";
		public const string ServiceOptions = _RESOURCE_NAME + SEPARATOR + "ServiceOptions";
		public const string Started = _RESOURCE_NAME + SEPARATOR + "Started";
		public const string Status = _RESOURCE_NAME + SEPARATOR + "Status";
	}
	/// <summary>
	/// Keys under "Admin.Settings"; pairs such as AuthSuccess and EnterAuthSuccess are two separate
	/// keys that differ only in their entry name.
	/// </summary>
	public class Settings {
		public const string _RESOURCE_NAME = "Admin.Settings";
		public const string AuthThresholds = _RESOURCE_NAME + SEPARATOR + "AuthThresholds";
		public const string AuthSuccess = _RESOURCE_NAME + SEPARATOR + "AuthSuccess";
		public const string AuthFail = _RESOURCE_NAME + SEPARATOR + "AuthFail";
		public const string EnableTempPasswordMode = _RESOURCE_NAME + SEPARATOR + "EnableTempPasswordMode";
		public const string Lockout = _RESOURCE_NAME + SEPARATOR + "Lockout";
		public const string LockoutThreshold = _RESOURCE_NAME + SEPARATOR + "LockoutThreshold";
		public const string LockoutDuration = _RESOURCE_NAME + SEPARATOR + "LockoutDuration";
		public const string ForceEnroll = _RESOURCE_NAME + SEPARATOR + "ForceEnroll";
		public const string ForceEnrollDeferrals = _RESOURCE_NAME + SEPARATOR + "ForceEnrollDeferrals";
		/// <summary>
		/// Logging also declares Reset; here it is "Admin.Settings~Reset" and there
		/// "Admin.Logging~Reset", so neither shadows the other.
		/// </summary>
		public const string Reset = _RESOURCE_NAME + SEPARATOR + "Reset";
		public const string ShowUnlockOption = _RESOURCE_NAME + SEPARATOR + "ShowUnlockOption";
		public const string UserEmail = _RESOURCE_NAME + SEPARATOR + "UserEmail";
		public const string UserEmailRequired = _RESOURCE_NAME + SEPARATOR + "UserEmailRequired";
		public const string UserEmailFormat = _RESOURCE_NAME + SEPARATOR + "UserEmailFormat";
		public const string EnterAuthSuccess = _RESOURCE_NAME + SEPARATOR + "EnterAuthSuccess";
		public const string EnterAuthFail = _RESOURCE_NAME + SEPARATOR + "EnterAuthFail";
		public const string EnterLockoutThreshold = _RESOURCE_NAME + SEPARATOR + "EnterLockoutThreshold";
		public const string EnterLockoutDuration = _RESOURCE_NAME + SEPARATOR + "EnterLockoutDuration";
		public const string EnterForceEnrollDeferrals = _RESOURCE_NAME + SEPARATOR + "EnterForceEnrollDeferrals";
	}
	/// <summary>
	/// Keys under "Admin.PasswordComplexity"; with 35 members it is one of the larger groups, and
	/// every member follows the same prefix-plus-name rule.
	/// </summary>
	public class PasswordComplexity {
		public const string _RESOURCE_NAME = "Admin.PasswordComplexity";
		public const string AllowNumChars = _RESOURCE_NAME + SEPARATOR + "AllowNumChars";
		public const string AllowSpecialChars = _RESOURCE_NAME + SEPARATOR + "AllowSpecialChars";
		public const string Alpha = _RESOURCE_NAME + SEPARATOR + "Alpha";
		public const string AlphaLower = _RESOURCE_NAME + SEPARATOR + "AlphaLower";
		public const string AlphaUpper = _RESOURCE_NAME + SEPARATOR + "AlphaUpper";
		public const string Constraints = _RESOURCE_NAME + SEPARATOR + "Constraints";
		public const string EnterMaxLength = _RESOURCE_NAME + SEPARATOR + "EnterMaxLength";
		public const string EnterMaxRepeat = _RESOURCE_NAME + SEPARATOR + "EnterMaxRepeat";
		public const string EnterMinLength = _RESOURCE_NAME + SEPARATOR + "EnterMinLength";
		public const string EnterNumMaxOccurrence = _RESOURCE_NAME + SEPARATOR + "EnterNumMaxOccurrence";
		public const string EnterNumMinOccurrence = _RESOURCE_NAME + SEPARATOR + "EnterNumMinOccurrence";
		public const string EnterSpecialCharList = _RESOURCE_NAME + SEPARATOR + "EnterSpecialCharList";
		public const string EnterSpecialMaxOccurrence = _RESOURCE_NAME + SEPARATOR + "EnterSpecialMaxOccurrence";
		public const string EnterSpecialMinOccurrence = _RESOURCE_NAME + SEPARATOR + "EnterSpecialMinOccurrence";
		public const string ErrorMinLength = _RESOURCE_NAME + SEPARATOR + "ErrorMinLength";
		public const string ErrorNoGroup = _RESOURCE_NAME + SEPARATOR + "ErrorNoGroup";
		public const string ErrorNumAndSpecialMax = _RESOURCE_NAME + SEPARATOR + "ErrorNumAndSpecialMax";
		public const string ErrorNumAndSpecialMin = _RESOURCE_NAME + SEPARATOR + "ErrorNumAndSpecialMin";
		public const string ErrorNumMaxLength = _RESOURCE_NAME + SEPARATOR + "ErrorNumMaxLength";
		public const string ErrorNumMinLength = _RESOURCE_NAME + SEPARATOR + "ErrorNumMinLength";
		/// <summary>
		/// ErrorNumMinLength2 and ErrorNumMinLength are distinct keys ("...~ErrorNumMinLength2"
		/// versus "...~ErrorNumMinLength"); the trailing digit is part of the key text.
		/// </summary>
		public const string ErrorNumMinLength2 = _RESOURCE_NAME + SEPARATOR + "ErrorNumMinLength2";
		public const string ErrorRepeat = _RESOURCE_NAME + SEPARATOR + "ErrorRepeat";
		public const string ErrorSpecialMaxLength = _RESOURCE_NAME + SEPARATOR + "ErrorSpecialMaxLength";
		public const string ErrorSpecialMinLength = _RESOURCE_NAME + SEPARATOR + "ErrorSpecialMinLength";
		/// <summary>
		/// Likewise ErrorSpecialMinLength2 folds to
		/// "Admin.PasswordComplexity~ErrorSpecialMinLength2", separate from ErrorSpecialMinLength.
		/// </summary>
		public const string ErrorSpecialMinLength2 = _RESOURCE_NAME + SEPARATOR + "ErrorSpecialMinLength2";
		public const string ErrorSumMax = _RESOURCE_NAME + SEPARATOR + "ErrorSumMax";
		public const string ErrorSumMin = _RESOURCE_NAME + SEPARATOR + "ErrorSumMin";
		public const string MaxLength = _RESOURCE_NAME + SEPARATOR + "MaxLength";
		public const string MaxOccurrences = _RESOURCE_NAME + SEPARATOR + "MaxOccurrences";
		public const string MaxRepeat = _RESOURCE_NAME + SEPARATOR + "MaxRepeat";
		public const string MinLength = _RESOURCE_NAME + SEPARATOR + "MinLength";
		public const string MinOccurrences = _RESOURCE_NAME + SEPARATOR + "MinOccurrences";
		public const string NumChars = _RESOURCE_NAME + SEPARATOR + "NumChars";
		public const string SpecialCharList = _RESOURCE_NAME + SEPARATOR + "SpecialCharList";
		public const string SpecialChars = _RESOURCE_NAME + SEPARATOR + "SpecialChars";
	}
	/// <summary>
	/// Keys under "Admin.Alerts"; EventResetFail and EventResetSuccess live here, while Logging has
	/// its own EventFail and EventSuccess under "Admin.Logging".
	/// </summary>
	public class Alerts {
		public const string _RESOURCE_NAME = "Admin.Alerts";
		public const string AdminAddress = _RESOURCE_NAME + SEPARATOR + "AdminAddress";
		public const string AdminName = _RESOURCE_NAME + SEPARATOR + "AdminName";
		/// <summary>
		/// AdminName2 folds to "Admin.Alerts~AdminName2", a key apart from
		/// "Admin.Alerts~AdminName".
		/// </summary>
		public const string AdminName2 = _RESOURCE_NAME + SEPARATOR + "AdminName2";
		public const string EmailSettings = _RESOURCE_NAME + SEPARATOR + "EmailSettings";
		public const string EnableEmailAlert = _RESOURCE_NAME + SEPARATOR + "EnableEmailAlert";
		public const string EnterFromEmail = _RESOURCE_NAME + SEPARATOR + "EnterFromEmail";
		public const string EnterAdminEmail = _RESOURCE_NAME + SEPARATOR + "EnterAdminEmail";
		public const string EnterAdminName = _RESOURCE_NAME + SEPARATOR + "EnterAdminName";
		public const string EnterMailServer = _RESOURCE_NAME + SEPARATOR + "EnterMailServer";
		public const string EventResetFail = _RESOURCE_NAME + SEPARATOR + "EventResetFail";
		public const string EventResetSuccess = _RESOURCE_NAME + SEPARATOR + "EventResetSuccess";
		public const string FromAddress = _RESOURCE_NAME + SEPARATOR + "FromAddress";
		public const string MailServer = _RESOURCE_NAME + SEPARATOR + "MailServer";
		public const string SendAlert = _RESOURCE_NAME + SEPARATOR + "SendAlert";
		public const string SendEmailFail = _RESOURCE_NAME + SEPARATOR + "SendEmailFail";
		public const string SendEmailSuccess = _RESOURCE_NAME + SEPARATOR + "SendEmailSuccess";
		public const string SendTestEmail = _RESOURCE_NAME + SEPARATOR + "SendTestEmail";
		public const string TestEmailBody = _RESOURCE_NAME + SEPARATOR + "TestEmailBody";
		public const string TestEmailSubject = _RESOURCE_NAME + SEPARATOR + "TestEmailSubject";
		public const string ToAdmin = _RESOURCE_NAME + SEPARATOR + "ToAdmin";
		public const string ToUser = _RESOURCE_NAME + SEPARATOR + "ToUser";
	}
	/// <summary>
	/// Keys under "Admin.Logging"; the Syslog entries share this prefix, so for instance
	/// SyslogServerPort becomes "Admin.Logging~SyslogServerPort".
	/// </summary>
	public class Logging {
		public const string _RESOURCE_NAME = "Admin.Logging";
		public const string Enroll = _RESOURCE_NAME + SEPARATOR + "Enroll";
		public const string EnterSyslogPort = _RESOURCE_NAME + SEPARATOR + "EnterSyslogPort";
		public const string EnterSyslogName = _RESOURCE_NAME + SEPARATOR + "EnterSyslogName";
		public const string EventCancel = _RESOURCE_NAME + SEPARATOR + "EventCancel";
		public const string EventFail = _RESOURCE_NAME + SEPARATOR + "EventFail";
		public const string EventFilters = _RESOURCE_NAME + SEPARATOR + "EventFilters";
		public const string EventLockedOut = _RESOURCE_NAME + SEPARATOR + "EventLockedOut";
		public const string EventStart = _RESOURCE_NAME + SEPARATOR + "EventStart";
		public const string EventSuccess = _RESOURCE_NAME + SEPARATOR + "EventSuccess";
		/// <summary>
		/// Folds to "Admin.Logging~Reset", distinct from Settings.Reset through the prefix alone.
		/// </summary>
		public const string Reset = _RESOURCE_NAME + SEPARATOR + "Reset";
		public const string Syslog = _RESOURCE_NAME + SEPARATOR + "Syslog";
		public const string SyslogEnable = _RESOURCE_NAME + SEPARATOR + "SyslogEnable";
		public const string SyslogServerName = _RESOURCE_NAME + SEPARATOR + "SyslogServerName";
		public const string SyslogServerPort = _RESOURCE_NAME + SEPARATOR + "SyslogServerPort";
	}
	/// <summary>
	/// Keys under "Admin.Questions"; entry names with a Copy_ prefix keep the underscore in the
	/// key, e.g. "Admin.Questions~Copy_PageTitle".
	/// </summary>
	public class Questions {
		public const string _RESOURCE_NAME = "Admin.Questions";
		public const string AccessControl = _RESOURCE_NAME + SEPARATOR + "AccessControl";
		public const string Allow = _RESOURCE_NAME + SEPARATOR + "Allow";
		public const string AnswerAttribute = _RESOURCE_NAME + SEPARATOR + "AnswerAttribute";
		public const string AnswerConstraints = _RESOURCE_NAME + SEPARATOR + "AnswerConstraints";
		public const string AnswerFormat = _RESOURCE_NAME + SEPARATOR + "AnswerFormat";
		public const string AnswerSource = _RESOURCE_NAME + SEPARATOR + "AnswerSource";
		public const string AnswerText = _RESOURCE_NAME + SEPARATOR + "AnswerText";
		public const string ButtonCreate = _RESOURCE_NAME + SEPARATOR + "ButtonCreate";
		public const string ButtonModify = _RESOURCE_NAME + SEPARATOR + "ButtonModify";
		public const string ButtonNewQuestion = _RESOURCE_NAME + SEPARATOR + "ButtonNewQuestion";
		public const string CaseSensitive = _RESOURCE_NAME + SEPARATOR + "CaseSensitive";
		public const string ConfirmWeightChange = _RESOURCE_NAME + SEPARATOR + "ConfirmWeightChange";
		public const string Copy_PageTitle = _RESOURCE_NAME + SEPARATOR + "Copy_PageTitle";
		public const string Copy_InformText = _RESOURCE_NAME + SEPARATOR + "Copy_InformText";
		public const string Copy_Modify = _RESOURCE_NAME + SEPARATOR + "Copy_Modify";
		public const string Copy_ModifyText = _RESOURCE_NAME + SEPARATOR + "Copy_ModifyText";
		public const string Copy_Disable = _RESOURCE_NAME + SEPARATOR + "Copy_Disable";
		public const string Copy_DisableText = _RESOURCE_NAME + SEPARATOR + "Copy_DisableText";
		public const string CorrectWeight = _RESOURCE_NAME + SEPARATOR + "CorrectWeight";
		public const string Deny = _RESOURCE_NAME + SEPARATOR + "Deny";
		public const string Enabled = _RESOURCE_NAME + SEPARATOR + "Enabled";
		public const string EnterAnswerText = _RESOURCE_NAME + SEPARATOR + "EnterAnswerText";
		public const string EnterCorrectWeight = _RESOURCE_NAME + SEPARATOR + "EnterCorrectWeight";
		public const string EnterDirectoryAttr = _RESOURCE_NAME + SEPARATOR + "EnterDirectoryAttr";
		public const string EnterLocalizedText = _RESOURCE_NAME + SEPARATOR + "EnterLocalizedText";
		public const string EnterMinAnswerLength = _RESOURCE_NAME + SEPARATOR + "EnterMinAnswerLength";
		public const string EnterQuestionText = _RESOURCE_NAME + SEPARATOR + "EnterQuestionText";
		public const string EnterWrongWeight = _RESOURCE_NAME + SEPARATOR + "EnterWrongWeight";
		public const string ErrorBothWeightZero = _RESOURCE_NAME + SEPARATOR + "ErrorBothWeightZero";
		public const string ErrorMissingValidator = _RESOURCE_NAME + SEPARATOR + "ErrorMissingValidator";
		/// <summary>
		/// Shares its entry name with Management.ErrorRegEx, but the prefix makes this
		/// "Admin.Questions~ErrorRegEx", so the two can hold different texts.
		/// </summary>
		public const string ErrorRegEx = _RESOURCE_NAME + SEPARATOR + "ErrorRegEx";
		public const string ErrorSavingQuestion = _RESOURCE_NAME + SEPARATOR + "ErrorSavingQuestion";
		public const string InsufficientPoints = _RESOURCE_NAME + SEPARATOR + "InsufficientPoints";
		public const string Language = _RESOURCE_NAME + SEPARATOR + "Language";
		public const string MinAnswerLength = _RESOURCE_NAME + SEPARATOR + "MinAnswerLength";
		public const string QuestionProperties = _RESOURCE_NAME + SEPARATOR + "QuestionProperties";
		public const string QuestionText = _RESOURCE_NAME + SEPARATOR + "QuestionText";
		public const string Required = _RESOURCE_NAME + SEPARATOR + "Required";
		public const string ShowUsers = _RESOURCE_NAME + SEPARATOR + "ShowUsers";
		public const string SourceUserSupplied = _RESOURCE_NAME + SEPARATOR + "SourceUserSupplied";
		public const string TotalPoints = _RESOURCE_NAME + SEPARATOR + "TotalPoints";
		public const string UsersAndGroups = _RESOURCE_NAME + SEPARATOR + "UsersAndGroups";
		public const string Weight = _RESOURCE_NAME + SEPARATOR + "Weight";
		public const string WrongWeight = _RESOURCE_NAME + SEPARATOR + "WrongWeight";
	}
	/// <summary>
	/// Keys under "Admin.Users"; several entry names (DateTime, IPAddress, ResetState, Score,
	/// UserName, EnrollState) also appear in EnrollAndResetLogs, and the prefix keeps each pair
	/// apart.
	/// </summary>
	public class Users {
		public const string _RESOURCE_NAME = "Admin.Users";
		public const string ButtonBack = _RESOURCE_NAME + SEPARATOR + "ButtonBack";
		public const string ButtonDelete = _RESOURCE_NAME + SEPARATOR + "ButtonDelete";
		public const string ButtonExport = _RESOURCE_NAME + SEPARATOR + "ButtonExport";
		public const string ButtonLock = _RESOURCE_NAME + SEPARATOR + "ButtonLock";
		public const string ButtonUnlock = _RESOURCE_NAME + SEPARATOR + "ButtonUnlock";
		/// <summary>
		/// Inside Users the simple name DateTime resolves to this string constant, so any code
		/// added to this class that needs the System.DateTime type must write it fully qualified;
		/// the key itself is "Admin.Users~DateTime".
		/// </summary>
		public const string DateTime = _RESOURCE_NAME + SEPARATOR + "DateTime";
		public const string DisplayOptions = _RESOURCE_NAME + SEPARATOR + "DisplayOptions";
		public const string Email = _RESOURCE_NAME + SEPARATOR + "Email";
		public const string Enrolled = _RESOURCE_NAME + SEPARATOR + "Enrolled";
		public const string Enrollments = _RESOURCE_NAME + SEPARATOR + "Enrollments";
		public const string EnrollState = _RESOURCE_NAME + SEPARATOR + "EnrollState";
		/// <summary>
		/// The EnrollType_ entries keep their underscore in the key, e.g.
		/// "Admin.Users~EnrollType_Both".
		/// </summary>
		public const string EnrollType_Both = _RESOURCE_NAME + SEPARATOR + "EnrollType_Both";
		public const string EnrollType_NotEnrolled = _RESOURCE_NAME + SEPARATOR + "EnrollType_NotEnrolled";
		public const string EnrollType_Enrolled = _RESOURCE_NAME + SEPARATOR + "EnrollType_Enrolled";
		public const string ErrorDisplayUserInfo = _RESOURCE_NAME + SEPARATOR + "ErrorDisplayUserInfo";
		public const string ExportHeader_Enrolled = _RESOURCE_NAME + SEPARATOR + "ExportHeader_Enrolled";
		public const string ExportHeader_Username = _RESOURCE_NAME + SEPARATOR + "ExportHeader_Username";
		public const string ExportHeader_FullName = _RESOURCE_NAME + SEPARATOR + "ExportHeader_FullName";
		public const string IPAddress = _RESOURCE_NAME + SEPARATOR + "IPAddress";
		public const string LockedOut = _RESOURCE_NAME + SEPARATOR + "LockedOut";
		public const string Points = _RESOURCE_NAME + SEPARATOR + "Points";
		public const string Resets = _RESOURCE_NAME + SEPARATOR + "Resets";
		public const string ResetState = _RESOURCE_NAME + SEPARATOR + "ResetState";
		public const string Score = _RESOURCE_NAME + SEPARATOR + "Score";
		public const string ShowEnrollDateTime = _RESOURCE_NAME + SEPARATOR + "ShowEnrollDateTime";
		public const string ShowEnrollType = _RESOURCE_NAME + SEPARATOR + "ShowEnrollType";
		public const string UserInfo = _RESOURCE_NAME + SEPARATOR + "UserInfo";
		public const string UserName = _RESOURCE_NAME + SEPARATOR + "UserName";
		public const string UsernameFilter = _RESOURCE_NAME + SEPARATOR + "UsernameFilter";
	}
	/// <summary>
	/// Keys under "Admin.UI"; the PropertyType_ entries become for instance
	/// "Admin.UI~PropertyType_Color", separate from the plain PropertyType key.
	/// </summary>
	public class UI {
		public const string _RESOURCE_NAME = "Admin.UI";
		public const string Error_RgbValue = _RESOURCE_NAME + SEPARATOR + "Error_RgbValue";
		public const string Font = _RESOURCE_NAME + SEPARATOR + "Font";
		public const string Image = _RESOURCE_NAME + SEPARATOR + "Image";
		public const string FontTest = _RESOURCE_NAME + SEPARATOR + "FontTest";
		public const string PropertyEditor_Title = _RESOURCE_NAME + SEPARATOR + "PropertyEditor_Title";
		public const string PropertyType = _RESOURCE_NAME + SEPARATOR + "PropertyType";
		public const string PropertyType_Color = _RESOURCE_NAME + SEPARATOR + "PropertyType_Color";
		public const string PropertyType_Font = _RESOURCE_NAME + SEPARATOR + "PropertyType_Font";
		public const string PropertyType_Image = _RESOURCE_NAME + SEPARATOR + "PropertyType_Image";
		public const string StyleName = _RESOURCE_NAME + SEPARATOR + "StyleName";
	}
	/// <summary>
	/// Keys under "Admin.EnrollAndResetLogs"; the State* entries share this prefix, so StateGranted
	/// becomes "Admin.EnrollAndResetLogs~StateGranted".
	/// </summary>
	public class EnrollAndResetLogs {
		public const string _RESOURCE_NAME = "Admin.EnrollAndResetLogs";
		public const string Action = _RESOURCE_NAME + SEPARATOR + "Action";
		public const string ButtonChoose = _RESOURCE_NAME + SEPARATOR + "ButtonChoose";
		public const string DateRange = _RESOURCE_NAME + SEPARATOR + "DateRange";
		/// <summary>
		/// As in Users, this member hides the System.DateTime type name within this class; its key
		/// is "Admin.EnrollAndResetLogs~DateTime".
		/// </summary>
		public const string DateTime = _RESOURCE_NAME + SEPARATOR + "DateTime";
		public const string Delete = _RESOURCE_NAME + SEPARATOR + "Delete";
		public const string DeleteAfterExport = _RESOURCE_NAME + SEPARATOR + "DeleteAfterExport";
		public const string DeleteFail = _RESOURCE_NAME + SEPARATOR + "DeleteFail";
		public const string DeleteSuccess = _RESOURCE_NAME + SEPARATOR + "DeleteSuccess";
		public const string EndDate = _RESOURCE_NAME + SEPARATOR + "EndDate";
		public const string EnrollState = _RESOURCE_NAME + SEPARATOR + "EnrollState";
		public const string EnterEndDate = _RESOURCE_NAME + SEPARATOR + "EnterEndDate";
		public const string EnterStartDate = _RESOURCE_NAME + SEPARATOR + "EnterStartDate";
		public const string ErrorBadStartDate = _RESOURCE_NAME + SEPARATOR + "ErrorBadStartDate";
		public const string ErrorExporting = _RESOURCE_NAME + SEPARATOR + "ErrorExporting";
		public const string ExportToFile = _RESOURCE_NAME + SEPARATOR + "ExportToFile";
		/// <summary>
		/// Folds to "Admin.EnrollAndResetLogs~IPAddress", which differs from Users.IPAddress
		/// ("Admin.Users~IPAddress") only in the prefix.
		/// </summary>
		public const string IPAddress = _RESOURCE_NAME + SEPARATOR + "IPAddress";
		public const string ResetState = _RESOURCE_NAME + SEPARATOR + "ResetState";
		public const string Score = _RESOURCE_NAME + SEPARATOR + "Score";
		public const string StartDate = _RESOURCE_NAME + SEPARATOR + "StartDate";
		public const string StateAccountUnlocked = _RESOURCE_NAME + SEPARATOR + "StateAccountUnlocked";
		public const string StateCanceled = _RESOURCE_NAME + SEPARATOR + "StateCanceled";
		public const string StateDeclined = _RESOURCE_NAME + SEPARATOR + "StateDeclined";
		public const string StateFinishedEnrolled = _RESOURCE_NAME + SEPARATOR + "StateFinishedEnrolled";
		public const string StateGranted = _RESOURCE_NAME + SEPARATOR + "StateGranted";
		public const string StatePasswordChanged = _RESOURCE_NAME + SEPARATOR + "StatePasswordChanged";
		public const string StateStarted = _RESOURCE_NAME + SEPARATOR + "StateStarted";
		public const string UserName = _RESOURCE_NAME + SEPARATOR + "UserName";
		public const string ViewEnrollLog = _RESOURCE_NAME + SEPARATOR + "ViewEnrollLog";
		public const string ViewResetLog = _RESOURCE_NAME + SEPARATOR + "ViewResetLog";
		public const string UnknownUser = _RESOURCE_NAME + SEPARATOR + "UnknownUser";
	}
	/// <summary>
	/// Keys under "Admin.Connectors"; this is the smallest group, with three keys built the same
	/// way as the others.
	/// </summary>
	public class Connectors {
		public const string _RESOURCE_NAME = "Admin.Connectors";
		public const string Header_Options = _RESOURCE_NAME + SEPARATOR + "Header_Options";
		public const string Label_Selected = _RESOURCE_NAME + SEPARATOR + "Label_Selected";
		/// <summary>
		/// Folds to "Admin.Connectors~Text_None"; the underscore is part of the entry name.
		/// </summary>
		public const string Text_None = _RESOURCE_NAME + SEPARATOR + "Text_None";
	}
}
}
