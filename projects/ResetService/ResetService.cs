using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Dorvinor.vgoSSR.ResetService.Management;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32.SafeHandles;
using Dorvinor.PasswordReset;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Xml.Schema;
using Dorvinor.vgoSSR.SSPRResources;
using System.Linq;
using System.DirectoryServices;

namespace Dorvinor.vgoSSR.ResetService
{
    #region enums

    /// <summary>
    /// Bit flags for a question; values combine with bitwise OR, so each new option needs its own
    /// power of two.
    /// </summary>
    [Flags]
    public enum QuestionOptions
    {
        None = 0,
        CaseSensitive = 1,
    }

    /// <summary>
    /// For requests via GINA or COM calls.  Defines password reset options.  Not all password set options are defined here.
    /// </summary>
    [Flags]
    public enum ResetPasswordFlags
    {
        /// <summary>
        /// No special handling flags are given. Normal behavior.
        /// </summary>
        None = 0,

        /// <summary>
        /// Only unlock the account. Do not set (change) or generate the password
        /// </summary>
        UnlockAccountOnly = 0x1,

        /// <summary>
        /// Only generate a temporary password, do not actually set the password for the account
        /// </summary>
        TempPasswordOnly = 0x2,
    }

    /// <summary>
    /// Human-readable indication of a status flag returned by the Password Reset service
    /// </summary>
    public enum PasswordResetResult
    {
        /// <summary>
        /// The new password has been accepted
        /// </summary>
        accepted = 0,
        /// <summary>
        /// The new password has been rejected because of its password dictionary status
        /// </summary>
        rejected_dictionary = 1,
        /// <summary>
        /// The new password has been rejected because of password history
        /// </summary>
        rejected_history = 2,
        /// <summary>
        /// The new password has been rejected because it does not meet length requirements
        /// </summary>
        rejected_policy_size = 3,
        /// <summary>
        /// The new passwordus been rejected because some other policy indicated it was not appropriate
        /// </summary>
        rejected_policy_other = 4,
        /// <summary>
        /// Holds the value 5, which sits outside the rejection codes 1 to 4.
        /// </summary>
        nothing = 5
    }

    /// <summary>
    /// The result structure used when calling the reset service to perform password reset tasks. Mirrors the XML result structure used by the service layer.
    /// </summary>
    public struct SERVICE_RESULT
    {
        /// <summary>
        /// The bitmask flags for the result. This is a combination of flags returned by Password Reset service.
        /// The combination of these flags determines whether operations succeeded or failed.
        /// </summary>
        public int     Status;
        /// <summary>
        /// The length of valid data in the TempPassword array. <seealso cref="TempPassword"/>
        /// </summary>
        public int     TempPasswordLength;
        /// <summary>
        /// The wide string of the Unicode temporary password that will be set as the new password, and may be
        /// displayed to the end user. The Service takes care of the logic of determining whether a temp password should
        /// be generated and where to store the temporary password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.U2)]
        public char []  TempPassword;
    }
    /// <summary>
    /// Specify the state of the service as a whole
    /// </summary>
    public enum ServiceStatus
    {
        Unknown = 0,
        Enabled = 1,
        Disabled = 2,
        Failure = 3
    }

    /// <summary>
    /// Name of possible places that answers may be supplied by
    /// </summary>
    [XmlType("AnswerSource")]
    public enum AnswerSource : int
    {
        Unknown = 0,
        UserSupplied = 1,
        External = 2
    }

    /// <summary>
    /// Name of the possible states a question may be in
    /// </summary>
    [XmlType("QuestionStatus")]
    public enum QuestionStatus
    {
        Unknown = 0,
        Available = 1,
        Disabled = 2,
        Unactivated = 3
    }

    /// <summary>
    /// Whether users are reference by User/Group ID types (AD 2003 and below) or by SID (AD 2008+ and ADAM)
    /// </summary>
    public enum SecurityType
    {
        Undefined = 0,
        Group,
        User
    };

    /// <summary>
    /// Each member takes the numeric value of the matching AceQualifier, so a cast between the two
    /// enums keeps the meaning.
    /// </summary>
    public enum AceType
    {
        Allow = AceQualifier.AccessAllowed,
        Deny = AceQualifier.AccessDenied,
    }
    #endregion

    #region Users

    /// <summary>
    /// Stores state for a single PasswordReset user.
    /// </summary>
    [XmlType("User")]
    public class User
    {
        #region private vars

        /// <summary>
        /// Holds the stored enrolled flag. ApplyEnrollment and CheckIfProvisioned recompute it, and
        /// GetFromDB reloads it from storage.
        /// </summary>
        private bool m_bProvisioned = false;
        private DateTime m_UserLockoutTime;
        private int m_nUserLockoutCount = 0;
        private int m_nUserEnrollmentByPassCount = 0;
        /// <summary>
        /// Keyed by the system question GUID, so a user holds at most one answer per system
        /// question. Hashtable.Add throws ArgumentException on a duplicate key.
        /// </summary>
        private IDictionary m_Answers;
        private string m_strLabel = String.Empty;
        private string m_strSID = String.Empty;
        private string m_strEmail = String.Empty;
        private string m_strFullName = String.Empty;
        private string m_strLanguage = String.Empty;
        private DateTime m_EnrolledDate = DateTime.MinValue;
        private string m_ConnectorUsername = String.Empty;
        private bool m_bIsDeleteable = true;
        #endregion
        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User()
        {
            m_Answers = new Hashtable();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="label">The label.</param>
        public User(string label) : this()
        {
            m_strLabel = label;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="strSid">The SID.</param>
        public User(string label, string strSid) : this(label)
        {
            m_strSID = strSid;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the userID (called SID for legacy reasons)
        /// <remarks>The login ID of the user</remarks>
        /// </summary>
        /// <value>The SID.</value>
        [XmlElement(ElementName = "SID")]
        public string SID
        {
            get
            {
                return m_strSID;
            }
            set
            {
                m_strSID = value;
            }
        }

        /// <summary>
        /// Gets or sets the email address for the user account
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get
            {
                return m_strEmail;
            }
            set
            {
                m_strEmail = value;
            }
        }

        /// <summary>
        /// Gets or sets the PasswordReset user label as set in the security policy
        /// </summary>
        /// <value>The label.</value>
        [XmlElement(ElementName = "UserName")]
        public string Label
        {
            get
            {
                return m_strLabel;
            }
            set
            {
                m_strLabel = value;
            }
        }

        /// <summary>
        /// Gets or sets the full name of the user.
        /// </summary>
        /// <value>The full name.</value>
        [XmlElement(ElementName = "FullName")]
        public string FullName
        {
            get
            {
                return m_strFullName;
            }
            set
            {
                m_strFullName = value;
            }
        }

        /// <summary>
        /// Gets or Sets the users GINA username
        /// </summary>
        /// <value>The name of the connector username.</value>
        public string ConnectorUsername
        {
            get
            {
                return m_ConnectorUsername;
            }
            set
            {
                m_ConnectorUsername = value;
            }
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
        public string Language
        {
            get
            {
                return m_strLanguage;
            }
            set
            {
                m_strLanguage = value;
            }
        }

        /// <summary>
        /// Gets or sets the enroll date time.
        /// </summary>
        /// <value>The enroll date time.</value>
        [XmlElement(ElementName = "EnrollDateTime")]
        public DateTime EnrollDateTime
        {
            get
            {
                return m_EnrolledDate;
            }
            set
            {
                m_EnrolledDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the user lockout time.
        /// </summary>
        /// <value>The user lockout time.</value>
        [XmlElement(ElementName = "UserLockoutTime")]
        public DateTime UserLockoutTime
        {
            get
            {
                return m_UserLockoutTime;
            }
            set
            {
                m_UserLockoutTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of wrong guesses the user has performed during this lockout period
        /// </summary>
        [XmlElement(ElementName = "UserLockoutCount")]
        public int UserLockoutCount
        {
            get
            {
                return m_nUserLockoutCount;
            }
            set
            {
                m_nUserLockoutCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of times the user was given answer bypass
        /// </summary>
        [XmlElement(ElementName = "UserEnrollmentByPassCount")]
        public int UserEnrollmentByPassCount
        {
            get
            {
                return m_nUserEnrollmentByPassCount;
            }
            set
            {
                m_nUserEnrollmentByPassCount = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleteable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is deleteable; otherwise, <c>false</c>.
        /// </value>
        [XmlElement(ElementName = "IsDeleteable")]
        public bool IsDeleteable
        {
            get
            {
                return m_bIsDeleteable;
            }
            set
            {
                m_bIsDeleteable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="User"/> is provisioned.
        /// </summary>
        /// <value><c>true</c> if provisioned; otherwise, <c>false</c>.</value>
        [XmlElement(ElementName = "Provisioned")]
        public bool Provisioned
        {
            get
            {
                return m_bProvisioned;
            }
            set
            {
                m_bProvisioned = value;
            }
        }

        /// <summary>
        /// Gets or sets the num answers.
        /// </summary>
        /// <value>The num answers.</value>
        public int NumAnswers
        {
            get
            {
                return m_Answers.Count;
            }
            // The setter ignores its value, so the count always comes from the answers actually
            // held. A NumAnswers value read back from XML has no effect.
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the answer list.
        /// </summary>
        /// <value>The answer list.</value>
        [XmlIgnore]
        public ArrayList AnswerList
        {
            // Returns a new list built from the answer values, so adding to or removing from it
            // leaves the user unchanged. Hashtable gives no ordering guarantee, so the order is
            // unspecified.
            get
            {
                ArrayList answers = null;
                if ( m_Answers != null )
                {
                    answers = new ArrayList( m_Answers.Values );
                }
                return answers;
            }
            set
            {
            }
        }
        #endregion

        #region public Functions

        /// <summary>
        /// Gets the answer hash.
        /// </summary>
        /// <param name="theGuid">The the GUID.</param>
        /// <returns></returns>
        public string GetAnswerHash( Guid theGuid )
        {
            // A GUID with no answer yields null from the Hashtable indexer, and reading AnswerHash
            // on it then throws NullReferenceException.
            InterviewAnswer theAnswer = (InterviewAnswer)m_Answers[theGuid];
            return theAnswer.AnswerHash;
        }

        /// <summary>
        /// Answers the question.
        /// </summary>
        /// <param name="question">The question.</param>
        /// <param name="answer">The answer.</param>
        /// <returns></returns>
        public int AnswerQuestion( SystemQuestion question, string answer )
        {
            // Builds a fresh InterviewAnswer from the question rather than looking up a stored
            // one; InterviewAnswer.Answer receives this user to check against. The return value is
            // a weight, not a bool: CorrectResponseWeight if the answer matches, otherwise
            // WrongResponseWeight.
            int				theScore  = 0;
            InterviewAnswer theAnswer = new InterviewAnswer( question );
            bool			isCorrect = theAnswer.Answer( this, answer );

            theScore = (isCorrect) ? theAnswer.CorrectResponseWeight : theAnswer.WrongResponseWeight;

            return theScore;
        }

        /// <summary>
        /// Stores the user.
        /// </summary>
        public void StoreUser()
        {
            DataSets.CUserInformation	theInfo;

            // Writes exactly one user row. FullName, EnrollDateTime and IsDeleteable are not
            // copied into it, so StoreUser does not persist them.
            theInfo									= new DataSets.CUserInformation();
            theInfo.m_UserInformationDataSet		= new DataSets.UserInformationDataSet();
            DataSets.UserInformationDataSet.UserInformationRow	theUser = theInfo.m_UserInformationDataSet.UserInformation.NewUserInformationRow();
            theUser.strSid							= SID;
            theUser.bEnrolled						= m_bProvisioned;
            theUser.strUserName						= m_strLabel;
            theUser.LockOutTime						= m_UserLockoutTime;
            theUser.LockoutCount					= m_nUserLockoutCount;
            theUser.EnrollmentByPassCount           = m_nUserEnrollmentByPassCount;
            theUser.Email                           = m_strEmail;
            theUser.Language = m_strLanguage;
            theUser.ConnectorUsername               = m_ConnectorUsername;
            theInfo.m_UserInformationDataSet.UserInformation.AddUserInformationRow( theUser );

            theInfo.m_UserQuestionDataSet							= new DataSets.UserQuestionInformationDataSet();
            DataSets.UserQuestionInformationDataSet.UserQuestionInformationRow		theQuestion = null;
            // Every answer row is marked as a system question because UpdateFromDataBase reloads
            // only rows with SystemQuestion set.
            for( int i = 0;  i < this.AnswerList.Count; i++ )
            {
                InterviewAnswer userAnswer = (InterviewAnswer)AnswerList[ i ];
                
                theQuestion							= theInfo.m_UserQuestionDataSet.UserQuestionInformation.NewUserQuestionInformationRow();
                theQuestion.QuestionAnswer			= userAnswer.AnswerHash;
                theQuestion.SystemQuestion			= true;
                theQuestion.SystemQUID				= userAnswer.SystemQuestionGUID.ToString();
                theQuestion.QUID                    = userAnswer.GUID.ToString();
                theInfo.m_UserQuestionDataSet.UserQuestionInformation.AddUserQuestionInformationRow( theQuestion );
            }

            StorageInterface.CPresistenceStorage presistenceStorage = new StorageInterface.CPresistenceStorage();
            try
            {
                // The single user row decides between update and insert, so SID must be set before
                // calling.
                if( presistenceStorage.UserExist( theInfo.m_UserInformationDataSet.UserInformation[ 0 ].strSid ) )
                {
                    presistenceStorage.ModifyUser( ref theInfo );
                }
                else
                {
                    presistenceStorage.AddUser( ref theInfo );
                }
            }
            catch( PresistenceStorage.CPresistenceStorageExceptions ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the enrollment event.
        /// </summary>
        /// <param name="oEnrollment">The o enrollment.</param>
        public void WriteEnrollmentEvent( Dorvinor.vgoSSR.ResetService.Enrollment.EnrollmentInterview oEnrollment)
        {
            DataSets.EnrollmentInformationDataSet theDataSet;
            DataSets.EnrollmentInformationDataSet.EnrollmentInformationRow theRow;

            theDataSet = new DataSets.EnrollmentInformationDataSet();
            theRow = null;

            // Activity and State are stored as their int values, so renumbering EnrollmentActivity
            // or EnrollmentState changes the meaning of rows already stored.
            theRow = theDataSet.EnrollmentInformation.NewEnrollmentInformationRow();
            theRow.StartTime = oEnrollment.SessionStart;
            theRow.EndTime = oEnrollment.SessionEnd;
            theRow.Weight = oEnrollment.ProgressWeight;
            theRow.Activity = (int)oEnrollment.Activity;
            theRow.State = (int)oEnrollment.State;
            theRow.UserNameSelect = m_strLabel;
            theRow.GUID=oEnrollment.GUID.ToString();
            theDataSet.EnrollmentInformation.AddEnrollmentInformationRow(theRow);

            try
            {
                StorageInterface.CPresistenceStorage presistenceStorage = new StorageInterface.CPresistenceStorage();
                presistenceStorage.SetEnrollResults(m_strSID,ref theDataSet);								
            }
            catch( PresistenceStorage.CPresistenceStorageExceptions ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets from DB.
        /// </summary>
        public void GetFromDB()
        {
            try
            {
                DataSets.CUserInformation	theInfo;

                theInfo									= new DataSets.CUserInformation();
                theInfo.m_UserInformationDataSet		= new DataSets.UserInformationDataSet();
                DataSets.UserInformationDataSet.UserInformationRow	theUser = theInfo.m_UserInformationDataSet.UserInformation.NewUserInformationRow();
                // Storage looks the user up by SID alone, so SID must be set first; the other
                // fields are filled from the result.
                theUser.strSid = SID;
                theInfo.m_UserInformationDataSet.UserInformation.AddUserInformationRow( theUser );

                StorageInterface.CPresistenceStorage presistenceStorage = new StorageInterface.CPresistenceStorage();
                presistenceStorage.GetResetUser( ref theInfo );
                // When the lockout time or count column is null, the current in-memory value is
                // kept, not reset.
                if( theInfo.m_UserInformationDataSet.UserInformation[ 0 ].IsLockOutTimeNull() == false )
                {
                    m_UserLockoutTime = theInfo.m_UserInformationDataSet.UserInformation[ 0 ].LockOutTime;
                }

                if( theInfo.m_UserInformationDataSet.UserInformation[ 0 ].IsLockoutCountNull() == false )
                {
                    m_nUserLockoutCount = theInfo.m_UserInformationDataSet.UserInformation[ 0 ].LockoutCount;
                }

                // A null bypass count is treated as zero. Null email and language become empty
                // strings, while a null connector name keeps the current value.
                if (theInfo.m_UserInformationDataSet.UserInformation[0].IsEnrollmentByPassCountNull() == true)
                {
                    m_nUserEnrollmentByPassCount = 0;
                }
                else
                {
                    m_nUserEnrollmentByPassCount = theInfo.m_UserInformationDataSet.UserInformation[0].EnrollmentByPassCount;
                }

                if (theInfo.m_UserInformationDataSet.UserInformation[0].IsEmailNull() == false)
                {
                    m_strEmail = theInfo.m_UserInformationDataSet.UserInformation[0].Email;
                }
                else
                {
                    m_strEmail = "";
                }


                if (theInfo.m_UserInformationDataSet.UserInformation[0].IsLanguageNull() == false)
                {
                    m_strLanguage = theInfo.m_UserInformationDataSet.UserInformation[0].Language;
                }
                else
                {
                    m_strLanguage = string.Empty;
                }

                if (theInfo.m_UserInformationDataSet.UserInformation[0].IsConnectorUsernameNull() == false)
                {
                    m_ConnectorUsername = theInfo.m_UserInformationDataSet.UserInformation[0].ConnectorUsername;
                }

                // Answers are added to the ones already held. If GetFromDB runs a second time on
                // the same instance, the first repeated question makes Hashtable.Add throw.
                UpdateFromDataBase(ref theInfo.m_UserQuestionDataSet);
                int count = theInfo.m_UserQuestionDataSet.UserQuestionInformation.Count;
                // The enrolled flag is taken as stored and not recomputed from the loaded answer
                // weights.
                m_bProvisioned = theInfo.m_UserInformationDataSet.UserInformation[ 0 ].bEnrolled;
            }
            catch( PresistenceStorage.CPresistenceStorageExceptions ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the reset results.
        /// </summary>
        public void WriteResetEvent(Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview)
        {
            DataSets.ResetInformationDataSet theDataSet;
            DataSets.ResetInformationDataSet.ResetInformationRow theRow;

            theDataSet = new DataSets.ResetInformationDataSet();
            theRow = null;

            // State is stored as its int value, so renumbering ResetState changes the meaning of
            // rows already stored.
            theRow = theDataSet.ResetInformation.NewResetInformationRow();
            theRow.StartTime = theInterview.SessionStart;
            theRow.EndTime = theInterview.SessionEnd;
            theRow.Weight = theInterview.ProgressWeight;
            theRow.State = (int)theInterview.State;
            theRow.UserNameSelect = m_strLabel;
            theRow.HostAddress = theInterview.HostAddress;
            theDataSet.ResetInformation.AddResetInformationRow(theRow);

            try
            {
                StorageInterface.CPresistenceStorage presistenceStorage = new StorageInterface.CPresistenceStorage();
                presistenceStorage.SetResetResults(m_strSID, ref theDataSet);
            }
            catch( PresistenceStorage.CPresistenceStorageExceptions ex )
            {
                throw ex;
            }
        }
        #endregion

        #region protected functions
        /// <summary>
        /// Updates from data base.
        /// </summary>
        /// <param name="theQuestions">The questions.</param>
        protected void UpdateFromDataBase( ref DataSets.UserQuestionInformationDataSet theQuestions )
        {
            for( int i = 0; i < theQuestions.UserQuestionInformation.Count; i++ )
            {
                DataSets.UserQuestionInformationDataSet.UserQuestionInformationRow	theRow = theQuestions.UserQuestionInformation[ i ];
                // Rows with SystemQuestion false are skipped entirely, so only system-question
                // answers are ever loaded.
                if( theRow.SystemQuestion == true )
                {
                    // new Guid throws FormatException if the stored SystemQUID or QUID is not a
                    // valid GUID string.
                    Guid theSystemGuid	= new Guid( theRow.SystemQUID );
                    InterviewAnswer newAnser	= new InterviewAnswer();
                    newAnser.IsSystemQuestion	= true;
                    newAnser.SystemQuestionGUID	= new Guid( theRow.SystemQUID );
                    newAnser.AnswerHash			= theRow.QuestionAnswer;
                    newAnser.GUID = new Guid(theRow.QUID);
                    m_Answers.Add( newAnser.SystemQuestionGUID, newAnser );
                }
            }
        }

        /// <summary>
        /// The user counts as provisioned when the sum of CorrectResponseWeight over held answers
        /// reaches AuthenticationSuccessLevel. For example, weights 3, 3 and 2 give 8, which fails
        /// a level of 10 but passes a level of 8. With no answers the sum is 0, which passes only
        /// when the level is 0 or below.
        /// </summary>
        private void CheckIfProvisioned()
        {
            int required = Service.getResetService().ServiceParameters.AuthenticationSuccessLevel;
            int nCorrectThreshold = 0;
            foreach( InterviewAnswer answer in m_Answers.Values )
            {
                nCorrectThreshold += answer.CorrectResponseWeight;
            }

            if( nCorrectThreshold < required )
            {
                m_bProvisioned = false;
            }
            else
            {
                m_bProvisioned = true;
            }
        }
        #endregion

        /// <summary>
        /// Replaces all previous answers. A failed enrollment therefore also discards the answers
        /// that were there before.
        /// </summary>
        internal void ApplyEnrollment( Enrollment.EnrollmentInterview interview )
        {
            m_Answers = new Hashtable();
            // Connector enrollment marks the user provisioned without recording any answers or
            // checking weights.
            if( interview.IsUsingConnector )
            {
                m_bProvisioned = true;
                return;
            }
            foreach( Enrollment.EnrollmentAnswer enrollmentAnswer in interview.QuestionsAnswered )
            {
                // Skipped answers and non-system questions are ignored and add nothing toward the
                // threshold.
                if( !enrollmentAnswer.Skip && enrollmentAnswer.IsSystemQuestion )
                {
                    // Cloned so that the answer does not share state with the service-wide
                    // question list. If find returns null, the call to Clone throws.
                    SystemQuestion squestion = (SystemQuestion) Service.getResetService().questionList.find(enrollmentAnswer.GUID, String.Empty).Clone();
                    // An external-source question is accepted only when its validator loads and
                    // confirms the question for this SID. A missing validator, a refusal or any
                    // exception drops the question silently.
                    if( squestion.AnswerSource == AnswerSource.External )
                    {
                        try
                        {
                            ISSPRValidator validator = ValidatorHelper.GetValidator( squestion.ExternalValidator );
                            if( validator == null || !validator.IsValidQuestion( new SSPRQuery( squestion.GUID, this.m_strSID ) ) )
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }

                    InterviewAnswer answer = new InterviewAnswer(squestion);
                    answer.SetAnswerText(enrollmentAnswer.Answer);
                    // Each enrollment gives the answer a new GUID, so answer GUIDs change on every
                    // re-enrollment.
                    answer.GUID = Guid.NewGuid();
                    m_Answers.Add( answer.SystemQuestionGUID, answer );
                }
            }
            CheckIfProvisioned();
            // Partial answers are never kept: a user who falls short of the threshold ends with no
            // answers at all.
            if( !m_bProvisioned )
            {
                m_Answers = new Hashtable();
            }
        }

    }
    /// <summary>
    /// Represents a collection of users, with fast lookup by user name
    /// and/or SID. This collection can be used in place of a list. However,
    /// it can only contain a given SID/User value once.
    /// </summary>
    public class UserCollection : List<User>
    {
        /// <summary>
        /// Both indexes use upper-cased keys, so lookups ignore case. An empty SID or empty label
        /// is never indexed.
        /// </summary>
        private Dictionary<String, User> m_NameHash;
        private Dictionary<String, User> m_SidHash;

        public UserCollection()
        {
            this.m_NameHash = new Dictionary<String, User>();
            this.m_SidHash = new Dictionary<String, User>();
        }

        /// <summary>
        /// Hides List.Add rather than overriding it. Adding through a List&lt;User&gt; reference
        /// bypasses both indexes.
        /// </summary>
        public new void Add(User user)
        {
            // A user whose SID or label matches an existing entry is dropped silently, with no
            // exception.
            if (user.SID != String.Empty && m_SidHash.ContainsKey(user.SID.ToUpper())) return;
            if (user.Label != String.Empty && m_NameHash.ContainsKey(user.Label.ToUpper())) return;

            // The indexes are filled when the user is added. Changing a user's SID or label
            // afterwards leaves the old keys in place.
            base.Add(user);
            if( user.SID != String.Empty ) 
                m_SidHash.Add(user.SID.ToUpper(), user);
            if( user.Label != String.Empty ) 
                m_NameHash.Add(user.Label.ToUpper(), user);
        }

        public User FindByName(String name)
        {
            // A null name throws NullReferenceException from ToUpper instead of returning null.
            if (this.ContainsName(name)) return m_NameHash[name.ToUpper()];
            return null;
        }

        public User FindBySid(String sid)
        {
            if (this.ContainsSid(sid)) return m_SidHash[sid.ToUpper()];
            return null;
        }

        public Boolean ContainsName(String name)
        {
            return m_NameHash.ContainsKey(name.ToUpper());
        }

        public Boolean ContainsSid(String sid)
        {
            return m_SidHash.ContainsKey(sid.ToUpper());
        }

        /// <summary>
        /// Removes the user from the list by reference and drops its index keys. If another user
        /// shares a key, that entry is removed too.
        /// </summary>
        public void Remove(User user)
        {
            if (user == null) return;
            if (base.Contains(user)) base.Remove(user);
            if (user.SID != String.Empty && m_SidHash.ContainsKey(user.SID.ToUpper())) m_SidHash.Remove(user.SID.ToUpper());
            if (user.Label != String.Empty && m_NameHash.ContainsKey(user.Label.ToUpper())) m_NameHash.Remove(user.Label.ToUpper());
        }

        public void RemoveBySid(String sid)
        {
            User user = this.FindBySid(sid);
            if (user != null) this.Remove(user);
        }

        public void RemoveByName(String name)
        {
            User user = this.FindByName(name);
            if (user != null) this.Remove(user);
        }
        
        /// <summary>
        /// Selects users whose Provisioned flag equals the argument, so false returns the users who
        /// are not enrolled.
        /// </summary>
        public List<User> ProvisionedUsers(Boolean provisioned)
        {
            List<User> users = new List<User>();
            foreach (User u in this)
            {
                if (u.Provisioned == provisioned) users.Add(u);
            }
            return users;
        }
    }
    #endregion

    #region Questions

    /// <summary>
    /// Captures state for a user enrolled question; an extension of a SystemQuestion
    /// </summary>
    [XmlType("UserQuestion")]
    public class UserQuestion : SystemQuestion
    {
        #region ctor
        /// <summary>
        /// Only this constructor assigns a new GUID. AnswerSource and Status keep the defaults of
        /// SystemQuestion's parameterless constructor.
        /// </summary>
        public UserQuestion()
        {
            m_oGuid = Guid.NewGuid();
        }

        public UserQuestion(Guid theGuid)
            : base(theGuid)
        {
            // A user question starts with an unknown answer source and is immediately available.
            m_nAnswerSource = AnswerSource.Unknown;
            m_nStatus = QuestionStatus.Available;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Weights always come from the current service parameters. The setters ignore their
        /// values, so weights in XML or set in code never apply.
        /// </summary>
        [XmlElement(ElementName = "CorrectResponseWeight")]
        public override int CorrectResponseWeight
        {
            get
            {
                return Service.getResetService().ServiceParameters.UserQuestionCorrectResponseWeight;
            }
            set
            {
            } 
        }

        [XmlElement(ElementName = "WrongResponseWeight")]
        public override int WrongResponseWeight
        {
            get
            {
                return Service.getResetService().ServiceParameters.UserQuestionWrongResponseWeight;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UserQuestion"/> is required.
        /// </summary>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public override bool Required
        {
            // A user question is never required, whatever value is assigned.
            get
            {
                return false;
            }
            set
            { 
            }
        }
        #endregion
    }
    #endregion
}
