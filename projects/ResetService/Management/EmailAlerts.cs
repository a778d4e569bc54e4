using System;

namespace Dorvinor.vgoSSR.ResetService.Management
{
#if EMAIL_ALERT_TRIGGERS_DUPLICATE // EmailAlertTriggers is built from clsManagement.cs, where its users find it.
	/// <summary>
	/// These are bit flags that combine with OR. Each value is a distinct power of two, so for
	/// example OnEvent|AdminLockOut = 17.
	/// </summary>
	[Flags]
	public enum EmailAlertTriggers
	{
		None = 0,

		OnEvent = 1,
		DailySummaryReport = 2,
		HourSummaryReport = 4,
		
		AdminFailedLogon = 8,
		AdminLockOut = 16,

		UserAccountLockOut = 32,
		UserFailedAnswerLimitExceeded = 64,
		UserWrongAnswerLimitExceced = 128,
		
		AdminLockOutQuestionSkipLimitExceeded = 256,
		UserLockOutQuestionSkipLimitExceeded = 512,
		
		AdminResetExceeded = 1024,
		UserResetExceeded = 2048,
		
		AdminLockOutMissingQuestionLimitExceeded = 4096,
		UserLockOutMissingQuestionLimitExceeded = 8192,
	}
#endif
	
    /// <summary>
    /// Holds alert settings only. Admin and user triggers are separate masks drawn from the same
    /// flag set.
    /// </summary>
    public class EmailAlerts
    {
        private bool m_bEnabled;
        private string m_szFromAddress;
        private string m_szToAddress;
        private string m_szAdminName;
        private string m_szMailServer;
		private EmailAlertTriggers m_nAdminTriggers;
		private EmailAlertTriggers m_nUserTriggers;

        public EmailAlerts()
        {

        }

        public bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; }
        }

        public string FromAddress
        {
            get { return m_szFromAddress; }
            set { m_szFromAddress = value; }
        }

        public string ToAddress
        {
            get { return m_szToAddress; }
            set { m_szToAddress = value; }
        }

        public string AdminName
        {
            get { return m_szAdminName; }
            set { m_szAdminName = value; }
        }

        public string MailServer
        {
            get { return m_szMailServer; }
            set { m_szMailServer = value; }
        }

		public EmailAlertTriggers AdminTriggers
		{
			get { return m_nAdminTriggers; }
			set { m_nAdminTriggers = value; }
		}

		public EmailAlertTriggers UserTriggers
		{
			get { return m_nUserTriggers; }
			set { m_nUserTriggers = value; }
		}
    }
}
