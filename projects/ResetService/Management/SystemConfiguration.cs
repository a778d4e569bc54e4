/*
 * Groups the four parts of the service configuration (storage, password policy, e-mail alerts and
 * NT service) into one result object. SystemConfigurationInfoRequest fills only the parts whose
 * load flags are set and leaves the rest null.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class SystemConfiguration
    {
        private DataStorage m_oStorage;
        private PasswordPolicy m_oPasswordPolicy;
        private EmailAlerts m_oAlerts;
        private NTService m_oNTService;
        
        public SystemConfiguration() { }

        public DataStorage Storage
        {
            get { return m_oStorage; }
            set { m_oStorage = value; }
        }

        public PasswordPolicy PasswordPolicy
        {
            get { return m_oPasswordPolicy; }
            set { m_oPasswordPolicy = value; }
        }

        public EmailAlerts EmailAlerts
        {
            get { return m_oAlerts; }
            set { m_oAlerts = value; }
        }

        public NTService NTService
        {
            get { return m_oNTService; }
            set { m_oNTService = value; }
        }
        
    }
}
