// Stand-in for the ActiveDs COM interop assembly (the ADSI type library), which exists only on
// Windows. It holds just the members that CAdamExtension.SetSecurityOnAD calls: the security
// descriptor and ACL interfaces it casts to, the access control entry it fills, and two enums.
namespace ActiveDs
{
    public enum ADS_ACETYPE_ENUM
    {
        ADS_ACETYPE_ACCESS_ALLOWED = 0,
        ADS_ACETYPE_ACCESS_DENIED = 1
    }

    public enum ADS_ACEFLAG_ENUM
    {
        ADS_ACEFLAG_INHERIT_ACE = 2
    }

    public interface IADsSecurityDescriptor
    {
        object DiscretionaryAcl { get; set; }
    }

    public interface IADsAccessControlList
    {
        void AddAce(object vAccessControlEntry);
    }

    public interface AccessControlEntry
    {
        string Trustee { get; set; }
        int AceType { get; set; }
        int AccessMask { get; set; }
        int AceFlags { get; set; }
    }

    /// <summary>
    /// An access control entry as a plain holder of the values given to it.
    /// </summary>
    public class AccessControlEntryClass : AccessControlEntry
    {
        public string Trustee { get; set; }
        public int AceType { get; set; }
        public int AccessMask { get; set; }
        public int AceFlags { get; set; }
    }
}
