/*
 * Sends log lines to a syslog server over UDP in the BSD syslog text layout. Info and warning
 * helpers, optionally gated by a log filter, all feed one Send routine. Send reads the header and
 * facility from settings once and caches them in static fields. It reads the server address and
 * port from the running service on every call. Nothing is sent when no server is configured, and
 * socket errors are swallowed.
 */
using System;
using System.Text;
using System.Net.Sockets;
using Dorvinor.vgoSSR.ResetService.Management;
using Dorvinor.vgoSSR.SSPRResources;

using SyslogSettings = Dorvinor.vgoSSR.SSPRResources.Syslog;

namespace Dorvinor.vgoSSR.ResetService
{
    public class Syslog
    {
        protected const int SEVERITY_INFO = 6;
        protected const int SEVERITY_WARNING = 5;
        /// <summary>
        /// The fields are priority, timestamp and host name, then the branded header followed
        /// directly by the message with no space between them.
        /// </summary>
        protected const string LOG_FORMAT = "<{0}>{1} {2} {3}{4}";
        /// <summary>
        /// A day below 10 is padded with a space rather than a zero, giving "Mar  5 14:03:09" next
        /// to "Mar 15 14:03:09".
        /// </summary>
        protected const string DATE_FORMAT_DAY_1_TO_9 = "MMM  d HH:mm:ss";
        protected const string DATE_FORMAT_DAY_10_PLUS = "MMM dd HH:mm:ss";
        /// <summary>
        /// Once this is set, the cached header and facility are reused for the life of the
        /// AppDomain, so later changes to those settings are not picked up.
        /// </summary>
        protected static bool m_Init = false;
        protected static string m_Header;
        protected static int m_Facility;

        public static void SendInfo(string message)
        {
            Send(message, SEVERITY_INFO);
        }

        /// <summary>
        /// Sends only when the logging settings enable the given filter.
        /// </summary>
        public static void SendInfo(string message, LogFilter condition)
        {
            if (Service.getResetService().ServiceParameters.Logging.IsEnabled(condition))
                SendInfo(message);
        }

        public static void SendWarning(string message)
        {
            Send(message, SEVERITY_WARNING);
        }

        public static void SendWarning(string message, LogFilter condition)
        {
            if (Service.getResetService().ServiceParameters.Logging.IsEnabled(condition))
                SendWarning(message);
        }

        protected static void Init()
        {
            if (!m_Init)
            {
                SyslogSettings settings = Settings.GetInstance(AppDomain.CurrentDomain.BaseDirectory).Logging.Syslog;
                m_Header = settings.Header;
                m_Facility = settings.Facility;
                m_Init = true;
            }
        }

        protected static void Send(string message, int severity)
        {
            Init();
            string targetIP = Service.getResetService().ServiceParameters.Logging.SyslogServer;
            if (!String.IsNullOrEmpty(targetIP))
            {
                ResetService.Management.Logging logSettings = Service.getResetService().ServiceParameters.Logging;
                // Priority is facility times 8 plus severity. For example, facility 16 with info
                // severity 6 gives 134.
                int prioritynumber = (m_Facility * 8) + severity;
                string host_name = Environment.MachineName.ToLower();
                string date_format;
                if (DateTime.Now.Day > 9)
                    date_format = DATE_FORMAT_DAY_10_PLUS;
                else
                    date_format = DATE_FORMAT_DAY_1_TO_9;
                string datetime = DateTime.Now.ToString(date_format);
                string logstring = string.Format(LOG_FORMAT, prioritynumber, datetime, host_name, SSPRResources.Branding.Brand(m_Header), message);
                // ASCII encoding turns every non-ASCII character of the line into '?'.
                byte[] sendBytes = Encoding.ASCII.GetBytes(logstring); 
                try
                {
                    // A new client is made for each message. Any error while creating, connecting
                    // or sending is swallowed, so an unreachable server silently drops the line.
                    UdpClient client = new UdpClient();
                    client.Connect(logSettings.SyslogServer, logSettings.SyslogPort); 
                    client.Send(sendBytes, sendBytes.Length); 
                    client.Close(); 
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
