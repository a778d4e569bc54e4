/*
 * Holds the NT service settings that ModifySystemConfigurationRequest writes into the server and
 * account rows.
 */
using System.Xml.Serialization;
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class NTService
	{
		private bool m_bIsSet;
		private bool m_bIsRunning;
		/// <summary>
		/// A null or empty user name leaves the change-password account unset.
		/// </summary>
		private string m_szUserName;
		private string m_szPassword;
		/// <summary>
		/// A value of zero counts as not given and leaves the listening port unset.
		/// </summary>
		private int m_nPort;
		/// <summary>
		/// A non-empty domain also triggers the domain list refresh after saving.
		/// </summary>
		private string m_szDomain;

		public NTService()
		{
		}

		public bool IsSet
		{
			get { return this.m_bIsSet; }
			set { this.m_bIsSet = value; }
		}

		public bool IsRunning
		{
			get { return this.m_bIsRunning; }
			set { this.m_bIsRunning = value; }
		}

		public string UserName
		{
			get { return this.m_szUserName; }
			set { this.m_szUserName = value; }
		}

		public string Password
		{
			get { return this.m_szPassword; }
			set { this.m_szPassword = value; }
		}

		public int Port
		{
			get { return this.m_nPort; }
			set { this.m_nPort = value; }
		}

		public string Domain
		{
			get { return this.m_szDomain; }
			set { this.m_szDomain = value; }
		}
	}
}
