/*
 * Wraps the Windows netapi32 calls that find a domain controller, the machine's own domain and a
 * domain's SID, for subclasses that enumerate domain objects. GetDomainController(domain) asks
 * DsGetDcName for a controller by flat name. With no name it falls back to the parameterless
 * overload, which reads the machine's role through GetPrimaryDomainInfo. GetDomainSid chains
 * these: it finds a controller, reads its level-2 user modals and returns the domain SID as a
 * string.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;


namespace SSPRHelper
{
    public abstract class BaseDomainObjectEnumerator
    {
        #region Constants

        /// <summary>
        /// Info level that asks DsRoleGetPrimaryDomainInformation for the basic record mirrored by
        /// DSROLE_PRIMARY_DOMAIN_INFO_BASIC.
        /// </summary>
        private const int DsRolePrimaryDomainInfoBasic = 1;

        private const int DsRole_RoleStandaloneWorkstation = 0;
        private const int DsRole_RoleStandaloneServer = 2;
        private const int DS_IS_FLAT_NAME = 0x00010000;

        /// <summary>
        /// Passed as the preferred maximum length so the API sizes the returned buffer itself
        /// instead of being held to a byte limit.
        /// </summary>
        protected const uint MAX_PREFERRED_LENGTH = uint.MaxValue;
        protected const int ERROR_SUCCESS = 0;
        protected const int ERROR_MORE_DATA = 234;
        #endregion

        #region PInvoke crap
        /// <summary>
        /// Marshal.PtrToStructure copies fields in sequence, so field order and types here must
        /// follow the native record read in GetPrimaryDomainInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        protected struct DSROLE_PRIMARY_DOMAIN_INFO_BASIC
        {
            public int MachineRole;
            public int Flags;
            public string DomainNameFlat;
            public int DomainNameDns;
            public string DomainForestName;
            private IntPtr DomainGUID;
        }

        [DllImport("netapi32.dll", EntryPoint = "DsGetDcName")]
        private static extern int DsGetDcName(IntPtr ComputerName, string DomainName, IntPtr DomainGUID, IntPtr SiteName, Int32 Flags, ref IntPtr DomainControllerInfo);

        [DllImport("netapi32.dll", EntryPoint = "DsRoleGetPrimaryDomainInformation")]
        private static extern int DsRoleGetPrimaryDomainInformation(IntPtr Server, int InfoLevel, ref IntPtr Buffer);

        [DllImport("netapi32.dll", EntryPoint = "DsRoleFreeMemory")]
        private static extern void DsRoleFreeMemory(IntPtr Buffer);

        [DllImport("netapi32.dll", CharSet=CharSet.Unicode, EntryPoint="NetQueryDisplayInformation")]
        protected static extern int
            NetQueryDisplayInformation(
                string ServerName, // required for remote call
                int Level,
                int Index,
                int EntriesRequested,
                uint PreferredMaximumLength,
                ref int ReturnedEntryCount,
                ref IntPtr SortedBuffer
            );

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        protected struct USER_MODALS_INFO_2
        {
            public string DomainName;
            public IntPtr DomainSid;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "NetUserModalsGet")]
        private static extern int NetUserModalsGet(
            string ServerName, // required for remote call
            int Level,
            ref IntPtr BufPtr //returns a pointer to a USER_MODALS_INFO_2 struct
        );

        [DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree")]
        protected static extern int NetApiBufferFree(IntPtr Buffer);

        #endregion

        #region SID Acquisition Methods

        /// <summary>
        /// Returns the controller name for a flat domain name, or null when DsGetDcName yields no
        /// record; a null or empty name defers to the machine's own domain.
        /// </summary>
        public static string GetDomainController(string domain)
        {
            // If they specified no domain name, then
            // they want to get the DC for this machine's domain
            if(string.IsNullOrEmpty(domain))
            {
                return GetDomainController();
            }

            IntPtr pDCI = IntPtr.Zero;

            // The status code is not kept; failure is detected only by pDCI still being zero
            // afterwards.
            DsGetDcName(
                IntPtr.Zero,
                domain,
                IntPtr.Zero,
                IntPtr.Zero,
                DS_IS_FLAT_NAME,
                ref pDCI);

            if (pDCI == IntPtr.Zero)
            {
                return null;
            }

            // The record is copied into managed strings first and only then is the native buffer
            // released, since reading it after NetApiBufferFree would touch freed memory.
            DOMAIN_CONTROLLER_INFO dci = (DOMAIN_CONTROLLER_INFO)Marshal.PtrToStructure(pDCI, typeof(DOMAIN_CONTROLLER_INFO));
            NetApiBufferFree(pDCI);

            return dci.DomainControllerName;
        }

        protected struct DOMAIN_CONTROLLER_INFO
        {
            public string DomainControllerName;
            public string DomainControllerAddress;
            public uint DomainControllerAddressType;
            public uint DomainGuid1;
            public uint DomainGuid2;
            public uint DomainGuid3;
            public uint DomainGuid4;
            public string DomainName;
            public string DnsForestName;
            public uint Flags;
            public string DcSiteName;
            public string ClientSiteName;
        }

        /// <summary>
        /// Finds a controller for the domain this machine belongs to, or gives the machine's own
        /// name when it is a standalone workstation or server.
        /// </summary>
        public static string GetDomainController()
        {
            DSROLE_PRIMARY_DOMAIN_INFO_BASIC pinfoBasic;
           
            try
            {
                pinfoBasic = GetPrimaryDomainInfo();
            }
            catch
            {
                // A failure reading the role gives an empty string rather than null, so callers
                // that test only for null go on with an empty server name.
                return "";
            }

            if (
                (pinfoBasic.MachineRole == DsRole_RoleStandaloneWorkstation) || 
                (pinfoBasic.MachineRole == DsRole_RoleStandaloneServer)
            )
            {
                // The two leading backslashes give the same form as a controller name from
                // DsGetDcName, so either result can be passed on as a server name.
                return @"\\" + Environment.MachineName;
            }
            else
            {
                IntPtr pDCI = IntPtr.Zero;

                DsGetDcName(
                    IntPtr.Zero,
                    pinfoBasic.DomainNameFlat,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    DS_IS_FLAT_NAME,
                    ref pDCI);

                if (pDCI == IntPtr.Zero)
                {
                    return null;
                }

                DOMAIN_CONTROLLER_INFO dci = (DOMAIN_CONTROLLER_INFO)Marshal.PtrToStructure(pDCI, typeof(DOMAIN_CONTROLLER_INFO));
                NetApiBufferFree(pDCI);

                return dci.DomainControllerName;
            }                
        }

        public static string GetMachineDomain()
        {
            return GetPrimaryDomainInfo().DomainNameFlat;
        }

        protected static DSROLE_PRIMARY_DOMAIN_INFO_BASIC GetPrimaryDomainInfo()
        {
            IntPtr pinfo = IntPtr.Zero;

            int retval = DsRoleGetPrimaryDomainInformation(
                IntPtr.Zero,
                DsRolePrimaryDomainInfoBasic,
                ref pinfo);

            // Any nonzero status becomes a general Exception carrying the numeric code, and the
            // buffer is not read.
            if (retval != ERROR_SUCCESS)
            {
                throw new Exception("Error getting domain info: " + retval);
            }

            DSROLE_PRIMARY_DOMAIN_INFO_BASIC pinfoBasic = (DSROLE_PRIMARY_DOMAIN_INFO_BASIC)Marshal.PtrToStructure(pinfo, typeof(DSROLE_PRIMARY_DOMAIN_INFO_BASIC));
            DsRoleFreeMemory(pinfo);

            return pinfoBasic;
        }

        //gets the SID for the specified domain by Getting the user modals of
        //the PDC and returning the Domain SID portion
        protected static string GetDomainSid(string domain)
        {
            IntPtr userModalsPointer = IntPtr.Zero;

            // An empty domain resolves through the machine's own domain; on a standalone machine
            // this is the machine itself, so its own modals are read.
            string dc = GetDomainController(domain);
            if (dc == null)
            {
                throw new Exception("Error getting domain controller");
            }

            // Level 2 returns the USER_MODALS_INFO_2 record holding the domain name and a pointer
            // to its SID.
            int retval = NetUserModalsGet(dc,
            2,
            ref userModalsPointer);
            
            if(retval != ERROR_SUCCESS)
            {
                throw new Exception("Error getting domain SID: " + retval);
            }

            BaseDomainObjectEnumerator.USER_MODALS_INFO_2 userModals = (BaseDomainObjectEnumerator.USER_MODALS_INFO_2)Marshal.PtrToStructure(userModalsPointer, typeof(BaseDomainObjectEnumerator.USER_MODALS_INFO_2));

            //the SID pointer just points into the overall buffer, so it will be freed when we free the buffer
            SecurityIdentifier sid = new SecurityIdentifier(userModals.DomainSid);
            // The SecurityIdentifier was built from the pointer before this call, so its value is
            // already copied out when the buffer goes.
            NetApiBufferFree(userModalsPointer);
            return sid.Value;
        }

        protected BaseDomainObjectEnumerator()
        {
            
        }

        #endregion
    }
}
