/*
 * Turns a submitted SystemConfiguration into a Configuration dataset and hands it to persistent
 * storage. SaveConfiguration adds rows for each section present (storage, password policy, e-mail
 * alerts and NT service), then calls SetConfigurationInformation once with the filled dataset.
 * Storage must be added before the NT service, because SaveNTService writes its port and domain
 * into the first ServerConfiguration row. After saving, a configured domain triggers a refresh of
 * the domain ACL list.
 */
using System;
using System.Xml.Serialization;
using StorageInterface;
using PresistenceStorage;
using DataSets;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class ModifySystemConfigurationRequest : ManagementRequest
	{
		private SystemConfiguration m_oSystemConfig;

		public ModifySystemConfigurationRequest()
		{
		}

		public SystemConfiguration SystemConfiguration
		{
			get { return m_oSystemConfig; }
			set { m_oSystemConfig = value; }
		}

		public override RequestResult Execute()
		{
			SaveConfiguration(m_oSystemConfig);

			return new RequestResult();
		}

		private void SaveConfiguration(SystemConfiguration oSystemConfig)
		{
			Configuration oConfiguration = new Configuration();

			DataStorage oStorage = oSystemConfig.Storage;
			// A storage section whose type is Unknown is skipped and adds no server row.
			if (oStorage != null && oStorage.StorageType != StorageType.Unknown)
			{
				SaveStorageConfig(oStorage, oConfiguration);
			}

			PasswordPolicy oPolicy = oSystemConfig.PasswordPolicy;
			// The policy is written only when IsInitialized is true, so a false flag drops every
			// policy field.
			if (oPolicy != null && oPolicy.IsInitialized)
			{
				SavePasswordPolicyConfig(oPolicy, oConfiguration);
			}

			EmailAlerts oEmailAlerts = oSystemConfig.EmailAlerts;
			if (oEmailAlerts != null)
			{
				SaveEmailAlerts(oEmailAlerts, oConfiguration);
			}

			NTService oNTService = oSystemConfig.NTService;
			if (oNTService != null)
			{
				SaveNTService(oNTService, oConfiguration);
			}

			/*****************
			 * 
			 * Note that the configuration is set after the nt service
			 * configuration is created.  This is to ensure that the
			 * storage interface has all the proper settings for connecting
			 * to an external user store.
			 * 
			 * ***************/
			CPresistenceStorage oPresistenceStorage = new CPresistenceStorage();
			oPresistenceStorage.SetConfigurationInformation(ref oConfiguration);

			// Errors while listing domains are swallowed, so Execute still returns normally after
			// the save.
			if (oNTService != null && !string.IsNullOrEmpty(oNTService.Domain))
			{
				//populate the list of known domains
				try
				{
					Service.getResetService().DomainAclInformation.GetDomainAclList();
				}
				catch(Exception)
				{
					//ignore this
				}
			}
		}

		private void SaveStorageConfig(DataStorage oStorage, Configuration oConfig)
		{
			Configuration.ServerConfigurationRow oSvrRow = oConfig.ServerConfiguration.NewServerConfigurationRow();

			oSvrRow.StorageOrder = oStorage.StorageType.ToString();
			oSvrRow.ExtensionName = oStorage.StorageType.ToString();

			// SQL and Oracle store only the connection string. Any other type stores the server
			// address, port, root DN and SSL flag instead.
			bool bIsDbType = oStorage.StorageType == StorageType.SQL ||
				oStorage.StorageType == StorageType.Oracle;
			if (bIsDbType)
			{
				oSvrRow.DbConnectionString = oStorage.ConnectionString;
			}
			else
			{
				oSvrRow.Server = oStorage.ServerAddress;
				oSvrRow.ExtensionPort = oStorage.ServerPort.ToString();
				oSvrRow.Root = oStorage.RootDN;
				oSvrRow.UseSSL = oStorage.UseSSL;
			}

			oSvrRow.InitializeStorage = oStorage.InitStorage;
			// The initialization credentials are copied only when InitStorage is set.
			if (oStorage.InitStorage)
			{
				oSvrRow.InitUserName = oStorage.UserName;
				oSvrRow.InitPassword = oStorage.Password;
			}

			oSvrRow.Timeout = oStorage.Timeout.ToString();

			oConfig.ServerConfiguration.AddServerConfigurationRow(oSvrRow);

			// The service cache is cleared after a storage change, and any failure there is
			// ignored.
			try
			{
				Service.getResetService().ClearCache();
			}
			catch
			{ }
		}

		private void SavePasswordPolicyConfig(PasswordPolicy oPolicy, Configuration oConfig)
		{
			Configuration.PasswordPolicyRow oRow = oConfig.PasswordPolicy.NewPasswordPolicyRow();

			oRow.SIZEMIN = oPolicy.MinLength.ToString();
			oRow.SIZE = oPolicy.MaxLength.ToString();
			oRow.NUMRPTMAX = oPolicy.MaxRepeat.ToString();
			oRow.NUMCONSMAX = oPolicy.MaxAdjacent.ToString();

			// Letter usage becomes "UL", "U", "L" or "" and flags become "1" or "0", matching the
			// PasswordPolicy constants.
			oRow.ALPHA = GetAlphaUsageString(oPolicy);

			oRow.NUMERIC = GetBoolString(oPolicy.AllowNumeric);
			// Numeric and special-character limits are written only when that class is allowed;
			// otherwise those columns stay unset.
			if (oPolicy.AllowNumeric)
			{
				oRow.NUMSIZEMIN = oPolicy.NumericMinOccurrence.ToString();
				oRow.NUMSIZE = oPolicy.NumericMaxOccurrence.ToString();
				oRow.NUMFLAGFIRST = GetBoolString(oPolicy.NumericCanStart);
				oRow.NUMFLAGLAST = GetBoolString(oPolicy.NumericCanEnd);
			}

			oRow.SCHARS = GetBoolString(oPolicy.AllowSpecial);
			if (oPolicy.AllowSpecial)
			{
				oRow.SCHARSIZEMIN = oPolicy.SpecialMinOccurrence.ToString();
				oRow.SCHARSIZE = oPolicy.SpecialMaxOccurrence.ToString();
				oRow.SCHARFLAGFIRST = GetBoolString(oPolicy.SpecialCanStart);
				oRow.SCHARFLAGLAST = GetBoolString(oPolicy.SpecialCanEnd);

				// The allowed special characters go into a separate DefaultCharSet row, added only
				// on this path.
				Configuration.DefaultCharSetRow oSetRow = oConfig.DefaultCharSet.NewDefaultCharSetRow();
				oSetRow.SPECIALCHAR = oPolicy.SpecialCharacters;
				oConfig.DefaultCharSet.AddDefaultCharSetRow(oSetRow);
			}

			oConfig.PasswordPolicy.AddPasswordPolicyRow(oRow);
		}

		private void SaveEmailAlerts(EmailAlerts oAlerts, Configuration oConfig)
		{
			Configuration.EmailAlertsRow oRow = oConfig.EmailAlerts.NewEmailAlertsRow();

			oRow.Enabled = oAlerts.Enabled;
			// When alerts are disabled, only the Enabled flag is stored.
			if (oAlerts.Enabled)
			{
				oRow.FromAddress = oAlerts.FromAddress;
				oRow.ToAddress = oAlerts.ToAddress;
				oRow.AdminName = oAlerts.AdminName;
				oRow.MailServer = oAlerts.MailServer;
				// Both trigger sets are stored as their integer values.
				oRow.AlertTriggers = (int)oAlerts.AdminTriggers;
				oRow.UserAlertTriggers = (int)oAlerts.UserTriggers;
			}

			oConfig.EmailAlerts.AddEmailAlertsRow(oRow);
		}

		private void SaveNTService(NTService oNTService, Configuration oConfig)
		{
			Configuration.ServerConfigurationRow oServerConfig = null;
			// Reuses the row SaveStorageConfig added, so port and domain share it with the storage
			// settings. Without that row, a new one holds only these two values.
			if (oConfig.ServerConfiguration.Rows.Count > 0)
			{
				oServerConfig = (Configuration.ServerConfigurationRow)oConfig.ServerConfiguration.Rows[0];
			}
			else
			{
				oServerConfig = oConfig.ServerConfiguration.NewServerConfigurationRow();
				oConfig.ServerConfiguration.AddServerConfigurationRow(oServerConfig);
			}
			// A port of zero or an empty domain leaves that column unset.
			if (oNTService.Port != 0)
			{
				oServerConfig.ListeningPort = oNTService.Port.ToString();
			}
			if (!String.IsNullOrEmpty(oNTService.Domain))
			{
				oServerConfig.Domain = oNTService.Domain;
			}

			Configuration.SSPRAccountsRow oSSPRAccounts = oConfig.SSPRAccounts.NewSSPRAccountsRow();
			// The SSPRAccounts row is added even without a user name, just with no account fields
			// filled.
			if (oNTService.UserName != null && oNTService.UserName.Length > 0)
			{
				oSSPRAccounts.ChangePasswordAccount = oNTService.UserName;
				oSSPRAccounts.ChangePasswordPassword = oNTService.Password;
			}
			oConfig.SSPRAccounts.AddSSPRAccountsRow(oSSPRAccounts);
		}

		private string GetAlphaUsageString(PasswordPolicy oPolicy)
		{
			if (oPolicy.AllowUppercase && oPolicy.AllowLowercase)
			{
				return "UL";
			}
			else if (oPolicy.AllowUppercase)
			{
				return "U";
			}
			else if (oPolicy.AllowLowercase)
			{
				return "L";
			}
			else
			{
				return "";
			}
		}

		private string GetBoolString(bool bBool)
		{
			if (bBool)
			{
				return "1";
			}
			else
			{
				return "0";
			}
		}
	}
}
