/*
 * Builds a SystemConfiguration from the configuration dataset in persistent storage. Execute loads
 * the whole dataset once, then calls a private builder for each part whose Load flag is true. Each
 * builder reads the first row of its table and copies only non-null, well-formed columns, so a
 * missing value leaves the target's default in place. All flags default to false, so a request
 * with none set returns an empty SystemConfiguration.
 */
using SSPRHelper;
using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class SystemConfigurationInfoRequest : ManagementRequest
    {
        private bool m_bLoadStorage;
        private bool m_bLoadPasswordPolicy;
        private bool m_bLoadAlerts;
        private bool m_bLoadNTService;

        public bool LoadStorage
        {
            get { return m_bLoadStorage; }
            set { m_bLoadStorage = value; }
        }

        public bool LoadPasswordPolicy
        {
            get { return m_bLoadPasswordPolicy; }
            set { m_bLoadPasswordPolicy = value; }
        }

        public bool LoadAlerts
        {
            get { return m_bLoadAlerts; }
            set { m_bLoadAlerts = value; }
        }

        public bool LoadNTService
        {
            get { return m_bLoadNTService; }
            set { m_bLoadNTService = value; }
        }

        /// <summary>
        /// The dataset is read before any flag is checked, so storage is queried even when no part
        /// is requested.
        /// </summary>
        public override RequestResult Execute()
        {
            Configuration config = new Configuration();
            CPresistenceStorage storage = new CPresistenceStorage();
            storage.GetConfigurationInformation(ref config);

            SystemConfiguration sysconfig = new SystemConfiguration();
            if (m_bLoadStorage)
                sysconfig.Storage = GetStorageObject(config);
            if (m_bLoadPasswordPolicy)
                sysconfig.PasswordPolicy = GetPasswordPolicyObject(config);
            if (m_bLoadAlerts)
                sysconfig.EmailAlerts = GetEmailAlerts(config);
            if (m_bLoadNTService)
                sysconfig.NTService = GetNTService(config);

            return new RequestResult(sysconfig);
        }

        /// <summary>
        /// Reads row 0 of ServerConfiguration, so the table must hold at least one row. A missing
        /// extension name gives StorageType.Unknown and a missing SSL flag gives false; any other
        /// null column leaves its property at null or 0.
        /// </summary>
        private DataStorage GetStorageObject(Configuration oConfig)
        {
            Configuration.ServerConfigurationRow row = (Configuration.ServerConfigurationRow)oConfig.ServerConfiguration.Rows[0];
            DataStorage oStorage = new DataStorage();

            if (!row.IsExtensionNameNull() )
            {
                oStorage.StorageType = DataStorage.GetStorageType(row.ExtensionName);
            }
            else
            {
                oStorage.StorageType = StorageType.Unknown;
            }

            if (!row.IsServerNull())
                oStorage.ServerAddress = row.Server;
            // The port is parsed only when Helper.IsNumber accepts it; otherwise ServerPort stays
            // 0.
            if (!row.IsExtensionPortNull() && Helper.IsNumber(row.ExtensionPort))
                oStorage.ServerPort = int.Parse(row.ExtensionPort);
            if (!row.IsRootNull())
                oStorage.RootDN = row.Root;
            if (!row.IsUseSSLNull())
                oStorage.UseSSL = row.UseSSL;
            else
                oStorage.UseSSL = false;
            if (!row.IsDbConnectionStringNull())
                oStorage.ConnectionString = row.DbConnectionString;
            if (!row.IsTimeoutNull())
                oStorage.Timeout = int.Parse(row.Timeout);
            return oStorage;
        }

        /// <summary>
        /// A policy counts as configured only when SIZEMIN is neither null nor empty; otherwise
        /// IsInitialized is false and every other field keeps its default. Numeric columns are
        /// copied only when Helper.IsNumber accepts them.
        /// </summary>
        private PasswordPolicy GetPasswordPolicyObject(Configuration oConfig)
        {
            Configuration.PasswordPolicyRow row = (Configuration.PasswordPolicyRow)oConfig.PasswordPolicy.Rows[0];

            PasswordPolicy oPolicy = new PasswordPolicy();

            if (row.IsSIZEMINNull() || row.SIZEMIN == "")
            {
                oPolicy.IsInitialized = false;
                return oPolicy;
            }

            oPolicy.IsInitialized = true;

            if (Helper.IsNumber(row.SIZEMIN))
                oPolicy.MinLength = int.Parse(row.SIZEMIN);

            if (Helper.IsNumber(row.SIZE))
                oPolicy.MaxLength = int.Parse(row.SIZE);

			if (Helper.IsNumber(row.NUMRPTMAX))
				oPolicy.MaxRepeat = int.Parse(row.NUMRPTMAX);

			if (Helper.IsNumber(row.NUMCONSMAX))
				oPolicy.MaxAdjacent = int.Parse(row.NUMCONSMAX);

            // ALPHA sets which letter cases are allowed: "L" allows lowercase only, "U" uppercase
            // only and "UL" both. Because the comparisons are exact, any other value, such as "LU"
            // or lower-case text, allows neither.
            oPolicy.AllowLowercase = (row.ALPHA == "L" || row.ALPHA == "UL");
            oPolicy.AllowUppercase = (row.ALPHA == "U" || row.ALPHA == "UL");

            // Each flag column counts as true only when it holds exactly "1".
            oPolicy.AllowNumeric = (row.NUMERIC == "1");

			if (Helper.IsNumber(row.NUMSIZEMIN))
				oPolicy.NumericMinOccurrence = int.Parse(row.NUMSIZEMIN);
			if (Helper.IsNumber(row.NUMSIZE))
				oPolicy.NumericMaxOccurrence = int.Parse(row.NUMSIZE);
            oPolicy.NumericCanStart = (row.NUMFLAGFIRST == "1");
            oPolicy.NumericCanEnd = (row.NUMFLAGLAST == "1");

            oPolicy.AllowSpecial = (row.SCHARS == "1");
			if (Helper.IsNumber(row.SCHARSIZEMIN))
				oPolicy.SpecialMinOccurrence = int.Parse(row.SCHARSIZEMIN);
			if (Helper.IsNumber(row.SCHARSIZE))
				oPolicy.SpecialMaxOccurrence = int.Parse(row.SCHARSIZE);
            oPolicy.SpecialCanStart = (row.SCHARFLAGFIRST == "1");
            oPolicy.SpecialCanEnd = (row.SCHARFLAGLAST == "1");

            // Special characters come from the first DefaultCharSet row; a null or empty
            // SPECIALCHAR falls back to the built-in list below.
            Configuration.DefaultCharSetRow defRow = (Configuration.DefaultCharSetRow)oConfig.DefaultCharSet.Rows[0];
            if (!defRow.IsSPECIALCHARNull() && defRow.SPECIALCHAR != "")
                oPolicy.SpecialCharacters = defRow.SPECIALCHAR;
            else
                oPolicy.SpecialCharacters = "!@#$^&*()_-+=[]\\|,?";

            return oPolicy;
        }

        /// <summary>
        /// Alerts are off when the Enabled column is null or false, and in that case nothing else
        /// is copied.
        /// </summary>
        private EmailAlerts GetEmailAlerts(Configuration oConfig)
        {
            Configuration.EmailAlertsRow row = (Configuration.EmailAlertsRow)oConfig.EmailAlerts.Rows[0];
            EmailAlerts oAlerts = new EmailAlerts();

            if (row.IsEnabledNull() || !row.Enabled)
            {
                oAlerts.Enabled = false;
                return oAlerts;
            }

            // Any exception while copying turns alerts off but keeps the fields already copied, so
            // the result can be partly filled while Enabled is false.
            try
            {                
                oAlerts.Enabled = row.Enabled;
                if (!row.IsFromAddressNull())
                    oAlerts.FromAddress = row.FromAddress;
                if (!row.IsToAddressNull())
                    oAlerts.ToAddress = row.ToAddress;
                if (!row.IsAdminNameNull())
                    oAlerts.AdminName = row.AdminName;
                if (!row.IsMailServerNull())
                    oAlerts.MailServer = row.MailServer;
                if (!row.IsAlertTriggersNull())
                    oAlerts.AdminTriggers = (EmailAlertTriggers)row.AlertTriggers;
                if (!row.IsUserAlertTriggersNull())
                    oAlerts.UserTriggers = (EmailAlertTriggers)row.UserAlertTriggers;
            }
            catch
            {
                oAlerts.Enabled = false;
            }

            return oAlerts;
        }

        /// <summary>
        /// Combines stored settings with live state: the port and domain come from the first server
        /// row, the account name from the first SSPRAccounts row, and IsRunning from
        /// Service.IsNTServiceRunning at the moment of the call, so IsRunning can change between
        /// requests without any configuration edit.
        /// </summary>
        private NTService GetNTService(Configuration oConfig)
        {
            NTService oService = new NTService();
            Configuration.ServerConfigurationRow serverRow = (Configuration.ServerConfigurationRow)oConfig.ServerConfiguration.Rows[0];
            // A missing or non-numeric listening port leaves Port at its default.
            if (!serverRow.IsListeningPortNull() && Helper.IsNumber(serverRow.ListeningPort))
            {
                oService.Port = int.Parse(serverRow.ListeningPort);
            }
            if (!serverRow.IsDomainNull())
            {
                oService.Domain = serverRow.Domain;
            }
            Configuration.SSPRAccountsRow userRow = (Configuration.SSPRAccountsRow)oConfig.SSPRAccounts.Rows[0];
            oService.IsSet = userRow.bChangePasswordExist;
            oService.IsRunning = Service.IsNTServiceRunning();
            Configuration.SSPRAccountsRow accountsRow = (Configuration.SSPRAccountsRow)oConfig.SSPRAccounts.Rows[0];
            oService.UserName = accountsRow.ChangePasswordAccount;

            return oService;
        }

    }
}
