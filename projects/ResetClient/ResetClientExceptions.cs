using System;

namespace ResetClient
{
    /// <summary>
    /// A setting of web.config that the page cannot use.
    /// </summary>
    public class SSPRConfigException : Exception
    {
        private readonly string m_strSettingName;

        public SSPRConfigException(string strSettingName)
            : base("The setting " + strSettingName + " is not valid.")
        {
            m_strSettingName = strSettingName;
        }

        public string SettingName
        {
            get { return m_strSettingName; }
        }
    }

    /// <summary>
    /// The reset service could not give what was asked for the user.
    /// </summary>
    public class SSPRDataException : Exception
    {
        public SSPRDataException(string strMessage)
            : base(strMessage)
        {
        }
    }

    /// <summary>
    /// The user's account is locked out of password reset.
    /// </summary>
    public class SSPRUserLockoutException : Exception
    {
        private readonly string m_strUsername;

        public SSPRUserLockoutException(string strUsername)
            : base("The account " + strUsername + " is locked out.")
        {
            m_strUsername = strUsername;
        }

        public string Username
        {
            get { return m_strUsername; }
        }
    }
}
