using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Win32;
using DataSets;
using Dorvinor.vgoSSR.Connectors;
using Dorvinor.vgoSSR.ResetService.Management;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService
{
    /// <summary>
    /// The reset service: one instance a process, holding the parameters, the system questions,
    /// the question ACLs, the domain's users and groups, the selected connector and the users in
    /// active sessions. It changes passwords through the reset NT service.
    /// </summary>
    public class Service : ISSPRSystem
    {
        private const int NT_SERVICE_TIMEOUT = 2000;

        private static readonly object s_oLock = new object();
        private static Service s_oService;

        private ResetServiceParameters m_oParameters;
        private SystemQuestionList m_oQuestionList;
        private SystemQuestionAclList m_oAclList;
        private DomainAclList m_oDomainAclList = new DomainAclList();
        private UserCollection m_oUsers = new UserCollection();
        private ISSPRConnector m_oConnector;

        private Service()
        {
        }

        /// <summary>
        /// The service of this process; the first call loads it. A part that cannot load (no
        /// storage configured yet, no domain) leaves the rest usable.
        /// </summary>
        public static Service getResetService()
        {
            lock (s_oLock)
            {
                if (s_oService == null)
                {
                    s_oService = new Service();
                    s_oService.Load();
                }
                return s_oService;
            }
        }

        private void Load()
        {
            ResetServiceParameters oParameters = ServiceParameters;
            SystemQuestionAclList oAcls = SystemQuestionAclInformation;
            try
            {
                SystemQuestionList oQuestions = questionList;
            }
            catch
            {
            }
            try
            {
                m_oDomainAclList.GetDomainAclList();
            }
            catch
            {
            }
            try
            {
                LoadSelectedConnector();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The folder that holds the WebServices, ManagementClient, ResetClient and
        /// EnrollmentClient applications.
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                string strApplication = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', Path.DirectorySeparatorChar);
                return Path.GetDirectoryName(strApplication);
            }
        }

        /// <summary>
        /// Whether the reset NT service answers on its configured port.
        /// </summary>
        public static bool IsNTServiceRunning()
        {
            try
            {
                using (TcpClient oClient = ConnectNTService())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #region Parameters, questions and ACLs

        /// <summary>
        /// The parameters from storage, or the defaults while none are stored. Setting them stores
        /// them and applies them at once.
        /// </summary>
        public ResetServiceParameters ServiceParameters
        {
            get
            {
                if (m_oParameters == null)
                {
                    ResetServiceParameters oParameters = new ResetServiceParameters();
                    try
                    {
                        SystemParametersDataSet oDataSet = new SystemParametersDataSet();
                        new CPresistenceStorage().GetSystemParameters(ref oDataSet);
                        XmlSerializer oSerializer = new XmlSerializer(typeof(ResetServiceParameters));
                        oParameters = (ResetServiceParameters)oSerializer.Deserialize(new StringReader(oDataSet.SystemParameters[0].Parameters));
                    }
                    catch
                    {
                    }
                    m_oParameters = oParameters;
                }
                return m_oParameters;
            }
            set
            {
                StringWriter oWriter = new StringWriter();
                new XmlSerializer(typeof(ResetServiceParameters)).Serialize(oWriter, value);
                SystemParametersDataSet oDataSet = new SystemParametersDataSet();
                oDataSet.SystemParameters.AddSystemParametersRow(oWriter.ToString());
                new CPresistenceStorage().SetSystemParameters(ref oDataSet);
                m_oParameters = value;
            }
        }

        public SystemQuestionList questionList
        {
            get
            {
                if (m_oQuestionList == null)
                {
                    // A storage error reaches the caller, and the list is read again on the next use.
                    SystemQuestionList oList = new SystemQuestionList();
                    oList.GetTheSystemQuestions();
                    m_oQuestionList = oList;
                }
                return m_oQuestionList;
            }
        }

        public SystemQuestionAclList SystemQuestionAclInformation
        {
            get
            {
                if (m_oAclList == null)
                {
                    SystemQuestionAclList oList = new SystemQuestionAclList();
                    try
                    {
                        oList.GetSystemQuestionAcl();
                    }
                    catch
                    {
                    }
                    m_oAclList = oList;
                }
                return m_oAclList;
            }
        }

        public DomainAclList DomainAclInformation
        {
            get { return m_oDomainAclList; }
        }

        /// <summary>
        /// Forgets what was read from storage, so that new storage settings take effect on the
        /// next use.
        /// </summary>
        public void ClearCache()
        {
            m_oParameters = null;
            m_oQuestionList = null;
            m_oAclList = null;
            m_oUsers = new UserCollection();
        }

        #endregion

        #region ISSPRSystem

        public int SuccessThreshold
        {
            get { return ServiceParameters.AuthenticationSuccessLevel; }
        }

        public int FailureThreshold
        {
            get { return ServiceParameters.AuthenticationFailureLevel; }
        }

        public Question[] GetLocalizedQuestions(string locale)
        {
            List<Question> oQuestions = new List<Question>();
            foreach (SystemQuestion oQuestion in questionList)
            {
                if (oQuestion.Status == QuestionStatus.Available && string.Equals(oQuestion.Language, locale ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                    oQuestions.Add(oQuestion.ToQuestion());
            }
            return oQuestions.ToArray();
        }

        #endregion

        #region Connectors

        /// <summary>
        /// The selected connector, or null when none is selected.
        /// </summary>
        public ISSPRConnector Connector
        {
            get { return m_oConnector; }
        }

        /// <summary>
        /// A connector from the first type in the file that implements ISSPRConnector; null when
        /// the file holds none.
        /// </summary>
        public ISSPRConnector LoadConnector(string dll)
        {
            try
            {
                foreach (Type oType in Assembly.LoadFrom(dll).GetTypes())
                {
                    if (typeof(ISSPRConnector).IsAssignableFrom(oType) && !oType.IsAbstract && !oType.IsInterface)
                        return (ISSPRConnector)Activator.CreateInstance(oType);
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Loads and initializes the connector that the registry names under the connectors
        /// folder, releasing the one loaded before.
        /// </summary>
        public void LoadSelectedConnector()
        {
            if (m_oConnector != null)
            {
                m_oConnector.CleanUp();
                m_oConnector = null;
            }
            string strFile = GetConnectorsRequest.GetSelectedConnector();
            if (string.IsNullOrEmpty(strFile))
                return;
            ISSPRConnector oConnector = LoadConnector(Path.Combine(ConnectorInfo.CONNECTOR_DIR, strFile));
            if (oConnector != null)
            {
                oConnector.Initialize(this);
                m_oConnector = oConnector;
            }
        }

        #endregion

        #region Users

        /// <summary>
        /// The users in active sessions.
        /// </summary>
        public UserCollection Users
        {
            get { return m_oUsers; }
        }

        /// <summary>
        /// The user with this login ID: from an active session, else from storage (and then in
        /// the active users); null when storage has no such user.
        /// </summary>
        public User findUser(string label)
        {
            User oUser = m_oUsers.FindByName(label);
            if (oUser == null)
            {
                oUser = LoadUser(label);
                if (oUser != null)
                    m_oUsers.Add(oUser);
            }
            return oUser;
        }

        /// <summary>
        /// The user with this SID (login ID): from an active session, else from storage; null
        /// when storage has no such user.
        /// </summary>
        public User findUserBySID(string sid)
        {
            User oUser = m_oUsers.FindBySid(sid);
            return oUser ?? LoadUser(sid);
        }

        /// <summary>
        /// A new user, whose SID is the login ID, in the active users.
        /// </summary>
        public User createUser(string label)
        {
            User oUser = new User(label, label);
            m_oUsers.Add(oUser);
            return oUser;
        }

        private static User LoadUser(string strLoginId)
        {
            User oUser = new User(strLoginId, strLoginId);
            try
            {
                oUser.GetFromDB();
            }
            catch (CPresistenceStorageExceptions oException)
            {
                if (oException.theErrorCode == PersistenceStorageResults.StorageUserNotFound)
                    return null;
                throw;
            }
            return oUser;
        }

        #endregion

        #region Password reset

        /// <summary>
        /// Asks the reset NT service to change the user's password, or only to unlock the
        /// account, and gives back what it answered.
        /// </summary>
        public ServiceResult ResetPassword(User user, string newPassword, bool unlockOnly)
        {
            ResetPasswordFlags nFlags = ResetPasswordFlags.None;
            if (unlockOnly)
                nFlags |= ResetPasswordFlags.UnlockAccountOnly;
            else if (ServiceParameters.EnableTempPasswordMode)
                nFlags |= ResetPasswordFlags.TempPasswordOnly;

            using (TcpClient oClient = ConnectNTService())
            {
                NetworkStream oStream = oClient.GetStream();
                BinaryWriter oWriter = new BinaryWriter(oStream, Encoding.Unicode);
                oWriter.Write((int)nFlags);
                WriteString(oWriter, user.SID);
                WriteString(oWriter, unlockOnly ? string.Empty : (newPassword ?? string.Empty));
                oWriter.Flush();

                byte[] arrResult = new byte[Marshal.SizeOf(typeof(SERVICE_RESULT))];
                int nRead = 0;
                while (nRead < arrResult.Length)
                {
                    int nCount = oStream.Read(arrResult, nRead, arrResult.Length - nRead);
                    if (nCount == 0)
                        throw new IOException("The reset service closed the connection.");
                    nRead += nCount;
                }

                GCHandle hResult = GCHandle.Alloc(arrResult, GCHandleType.Pinned);
                SERVICE_RESULT oResult = (SERVICE_RESULT)Marshal.PtrToStructure(hResult.AddrOfPinnedObject(), typeof(SERVICE_RESULT));
                hResult.Free();

                ServiceResult oServiceResult = new ServiceResult();
                oServiceResult.Status = oResult.Status;
                oServiceResult.TempPassword = new string(oResult.TempPassword, 0, Math.Min(oResult.TempPasswordLength, oResult.TempPassword.Length));
                return oServiceResult;
            }
        }

        private static void WriteString(BinaryWriter oWriter, string strValue)
        {
            oWriter.Write(strValue.Length);
            oWriter.Write(strValue.ToCharArray());
        }

        /// <summary>
        /// A connection to the reset NT service on this machine, at the port the system
        /// configuration names.
        /// </summary>
        private static TcpClient ConnectNTService()
        {
            DataSets.Configuration oConfiguration = new DataSets.Configuration();
            new CPresistenceStorage().GetConfigurationInformation(ref oConfiguration);
            DataSets.Configuration.ServerConfigurationRow oRow = oConfiguration.ServerConfiguration[0];
            if (oRow.IsListeningPortNull())
                throw new InvalidOperationException("The reset service's port is not configured.");

            TcpClient oClient = new TcpClient();
            IAsyncResult oConnect = oClient.BeginConnect("127.0.0.1", int.Parse(oRow.ListeningPort), null, null);
            if (!oConnect.AsyncWaitHandle.WaitOne(NT_SERVICE_TIMEOUT) || !oClient.Connected)
            {
                oClient.Close();
                throw new SocketException((int)SocketError.TimedOut);
            }
            oClient.EndConnect(oConnect);
            return oClient;
        }

        #endregion
    }
}
