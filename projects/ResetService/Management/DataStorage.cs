/*
 * Holds the connection settings for the backing store: its kind, server address and port, root DN,
 * SSL flag, credentials, connection string and timeout, as plain get/set properties with no
 * validation. SystemConfigurationInfoRequest fills one from the first server-configuration row and
 * uses GetStorageType to turn the stored extension name into a StorageType.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class DataStorage
    {
        private StorageType m_nStorageType;
        private string m_szServerAddress;
        private string m_szConnectionString;
        /// <summary>
        /// Stays 0 unless a numeric port was configured.
        /// </summary>
        private int m_nServerPort;
        private string m_szRootDN;
        private bool m_bUseSSL;
        private bool m_bInitStorage;
        private string m_szUserName;
        private string m_szPassword;
        private int m_nTimeout;

        public DataStorage() { }

        public StorageType StorageType
        {
            get { return m_nStorageType; }
            set { m_nStorageType = value; }
        }
        public string ServerAddress
        {
            get { return m_szServerAddress; }
            set { m_szServerAddress = value; }
        }
        public int ServerPort
        {
            get { return m_nServerPort; }
            set { m_nServerPort = value; }
        }
        public string RootDN
        {
            get { return m_szRootDN; }
            set { m_szRootDN = value; }
        }
        public bool UseSSL
        {
            get { return m_bUseSSL; }
            set { m_bUseSSL = value; }
        }
        public bool InitStorage
        {
            get { return m_bInitStorage; }
            set { m_bInitStorage = value; }
        }
        public string UserName
        {
            get { return m_szUserName; }
            set { m_szUserName = value; }
        }
        public string Password
        {
            get { return m_szPassword; }
            set { m_szPassword = value; }
        }
        public string ConnectionString
        {
            get { return m_szConnectionString; }
            set { m_szConnectionString = value; }
        }
        public int Timeout
        {
            get { return m_nTimeout; }
            set { m_nTimeout = value; }
        }

        /// <summary>
        /// Matches the text against the names of ADAM, AD, Oracle and SQL, lowering both sides so
        /// the match ignores case: "sql" or "Sql" gives StorageType.SQL, and any other text,
        /// including an empty string, gives Unknown. A null argument throws at the first ToLower
        /// call.
        /// </summary>
        public static StorageType GetStorageType(string szStorageType)
        {
            if (szStorageType.ToLower()
                == StorageType.ADAM.ToString().ToLower())
                return StorageType.ADAM;

            if (szStorageType.ToLower()
                == StorageType.AD.ToString().ToLower())
                return StorageType.AD;

            if (szStorageType.ToLower()
                == StorageType.Oracle.ToString().ToLower())
                return StorageType.Oracle;

            if (szStorageType.ToLower()
                == StorageType.SQL.ToString().ToLower())
                return StorageType.SQL;

            return StorageType.Unknown;
        }
    }
}
