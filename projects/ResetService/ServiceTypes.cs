using System;
using System.Xml.Serialization;
using Dorvinor.PasswordReset;
using Dorvinor.vgoSSR.ResetService.Management;

namespace Dorvinor.vgoSSR.ResetService
{
    /// <summary>
    /// The reset service's parameters, kept in storage as XML: authentication levels, lock-out,
    /// enrolment rules, what the end-user pages offer, and logging.
    /// </summary>
    [Serializable]
    [XmlType("ResetServiceParameters")]
    public class ResetServiceParameters
    {
        public int UserLockoutHours = 1;
        public int ByPassForceEnrollmentCount = 3;
        public int UserLockoutCount = 3;
        public int AuthenticationSuccessLevel = 10;
        public int AuthenticationFailureLevel = -10;
        public int UserQuestionCorrectResponseWeight = 5;
        public int UserQuestionWrongResponseWeight = -5;
        public int MinUserDefinedQuestions = 0;
        public int MaxUserDefinedQuestions = 0;
        public ServiceStatus AdministeredServiceStatus = ServiceStatus.Enabled;
        public ServiceStatus OperationalServiceStatus = ServiceStatus.Enabled;
        public string UsersRootDn = string.Empty;
        public string ServiceConfigurationDN = string.Empty;
        public bool UserEmailRequired = false;
        public string UserEmailFormat = string.Empty;
        public bool ShowUnlockOption = true;
        public bool EnableTempPasswordMode = false;
        public Logging Logging = new Logging();
    }

    /// <summary>
    /// One entry of a question's allow or deny list: a domain user or group by SID.
    /// </summary>
    [Serializable]
    [XmlType("SSPRAcl")]
    public class SSPRAcl
    {
        public string SID = string.Empty;
        public string Description = string.Empty;
        public AceType AceType = AceType.Allow;
        public SecurityType SecurityType = SecurityType.Undefined;
    }

    /// <summary>
    /// Tells a validator which question and which user it is asked about.
    /// </summary>
    public class SSPRQuery : ISSPRQuery
    {
        private Guid m_QuestionGuid;
        private string m_strUserIdentity;

        public SSPRQuery(Guid questionGuid, string strUserIdentity)
        {
            m_QuestionGuid = questionGuid;
            m_strUserIdentity = strUserIdentity;
        }

        public Guid QuestionGuid
        {
            get { return m_QuestionGuid; }
        }

        public string UserIdentity
        {
            get { return m_strUserIdentity; }
        }
    }

    /// <summary>
    /// What the reset NT service answered: Status 0 when done, else a PasswordResetResult code;
    /// the temporary password when it set one.
    /// </summary>
    [Serializable]
    [XmlType("ServiceResult")]
    public class ServiceResult
    {
        public int Status;
        public string TempPassword = string.Empty;
    }
}
