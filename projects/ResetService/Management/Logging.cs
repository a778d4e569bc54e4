using System;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	[Serializable()]
	public class Logging
	{
		public Logging()
		{
			m_bSyslogEnable = false;
			m_strSyslogServer = string.Empty;
			// 514 is the standard syslog UDP port.
			m_nSyslogPort = 514;
			m_nFilter = LogFilter.None;
		}

		#region Properties
		/// <summary>
		/// Is Syslog logging enabled?
		/// </summary>
		public bool IsSyslogEnabled
		{
			get
			{
				return m_bSyslogEnable;
			}
			set
			{
				m_bSyslogEnable = value;
			}
		}

		/// <summary>
		/// IP address of the sylog server.
		/// </summary>
		public string SyslogServer
		{
			get
			{
				return m_strSyslogServer;
			}
			set
			{
				m_strSyslogServer = value;
			}
		}

		/// <summary>
		/// Which port does the server listen to?
		/// </summary>
		public int SyslogPort
		{
			get
			{
				return m_nSyslogPort;
			}
			set
			{
				m_nSyslogPort = value;
			}
		}

		/// <summary>
		/// Filters to choose from.
		/// </summary>
		public LogFilter Filter
		{
			get
			{
				return m_nFilter;
			}
			set
			{
				m_nFilter = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Filter is a bit set; any overlap with the requested flag enables logging, and only when
		/// syslog is on.
		/// </summary>
		public bool IsEnabled(LogFilter filter)
		{
			return (m_bSyslogEnable && (m_nFilter & filter) > 0);
		}

		#endregion

		#region Private Members

		protected bool m_bSyslogEnable;
		protected string m_strSyslogServer;
		protected int m_nSyslogPort;
		protected LogFilter m_nFilter;

		#endregion
	}
}
