using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace UnManagedWindowsSDK
{
	/// <summary>
	/// Wrappers of the Windows account and logon API (advapi32, kernel32, netapi32) that the
	/// storage media and the reset service call. Where Windows is not there, each call throws.
	/// </summary>
	public class UnManagedWindowsFunctions
	{
		public const int LOGON32_LOGON_INTERACTIVE = 2;
		public const int LOGON32_PROVIDER_DEFAULT = 0;

		public enum SECURITY_IMPERSONATION_LEVEL
		{
			SecurityAnonymous,
			SecurityIdentification,
			SecurityImpersonation,
			SecurityDelegation
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct USER_INFO_10
		{
			public string usri10_name;
			public string usri10_comment;
			public string usri10_usr_comment;
			public string usri10_full_name;
		}

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
			int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern bool DuplicateToken(IntPtr hExistingToken, int nImpersonationLevel, ref IntPtr phNewToken);

		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern bool RevertToSelf();

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int NetUserGetInfo(string servername, string username, int level, out IntPtr bufptr);

		[DllImport("netapi32.dll")]
		private static extern int NetApiBufferFree(IntPtr Buffer);

		/// <summary>
		/// The SID string ("S-1-5-...") of an account given as "DOMAIN\name" or "name".
		/// </summary>
		public static string GetAccountSid(string strAccountName)
		{
			return ((SecurityIdentifier)new NTAccount(strAccountName).Translate(typeof(SecurityIdentifier))).Value;
		}

		/// <summary>
		/// The "DOMAIN\name" of the account that a SID string names.
		/// </summary>
		public static string GetAccountName(string strSid)
		{
			return ((NTAccount)new SecurityIdentifier(strSid).Translate(typeof(NTAccount))).Value;
		}

		/// <summary>
		/// The full name of an account given as "DOMAIN\name" or "name", asked of the domain's
		/// controller or of this machine.
		/// </summary>
		public static string GetFullUserName(string strAccountName)
		{
			string strServer = null;
			string strUser = strAccountName;
			int nPos = strAccountName.IndexOf('\\');
			if (nPos != -1)
			{
				strServer = SSPRHelper.BaseDomainObjectEnumerator.GetDomainController(strAccountName.Substring(0, nPos));
				strUser = strAccountName.Substring(nPos + 1);
			}

			IntPtr pInfo;
			int nResult = NetUserGetInfo(strServer, strUser, 10, out pInfo);
			if (nResult != 0)
			{
				throw new System.ComponentModel.Win32Exception(nResult);
			}
			USER_INFO_10 info = (USER_INFO_10)Marshal.PtrToStructure(pInfo, typeof(USER_INFO_10));
			NetApiBufferFree(pInfo);
			return info.usri10_full_name;
		}
	}
}
