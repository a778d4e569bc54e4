using System;
using System.IO;
using System.Data;
using System.Security;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.DirectoryServices;
using Microsoft.Win32;
using PresistenceStorage;
using UnManagedWindowsSDK;
using DataSets;
using ActiveDs;



//*************************************************
namespace AdamExtension
{
	//*************************************************
	public class CAdamExtension : PresistenceStorage.CPresistenceMedium
	{
		#region Class Members
		/// <summary>
		/// The following table describes the required permissions to access these constants
		/// created by them.
		/// Read  | Create | Delete | Proptery | Write DACL | Write owner  | Meaning
		///   X   |        |        |          |            |        =     | Read Only
		///   X   |   X    |        |          |            |        =     | Read and Create
		///   X   |   X    |   X    |    X     |    X       |  = = = = = = | Read and Delete
		///   X   |   X    |   X    |    X     |    X       |      X       | Full Permisions
		/// </summary>
		protected const int AD_READ_AND_CREATE_ACCESS = 131221;
		/// <summary>
		/// Access mask used both for the entry GetACE builds and for the ACE SetSecurityOnAD adds,
		/// so changing it changes the rights SetStorageSecurity grants on either path.
		/// </summary>
		protected const int AD_FULL_ACCESS = 983551;
		/// <summary>
		/// COM error code that CreateMainObject and CreateChildObjects ignore when Children.Add
		/// meets an object that already exists, so running setup again does not fail there.
		/// </summary>
		protected const int ADS_ALREADY_EXIST =	unchecked((int)0x80071392);
		/// <summary>
		/// Relative names of the two organizational units CreateChildObjects makes under the root
		/// DN; CLASS_OU is the object class used for them and for ou=SSPRAcl.
		/// </summary>
		protected const string CN_SYSTEM_QUESTIONS = "ou=SystemQuestions";
		protected const string CN_USERS = "ou=Users";
		protected const string CLASS_OU = "organizationalUnit";
		/// <summary>
		/// Defined constants based on the Windows LDAP library return codes.
		/// </summary>
		protected const int E_NO_SUCH_OBJECT = unchecked((int)0x80072030);
		/// <summary>
		/// ProcessException turns E_UNSPECIFIED_ERROR, E_REFERRAL and E_NO_SUCH_OBJECT into
		/// not-connected, bad-root and data-not-found storage errors; any other code, this one
		/// included, reaches the caller only as message text.
		/// </summary>
		protected const int E_SERVER_DOWN = unchecked((int)0x8007203A);
		protected const int E_REFERRAL = unchecked((int)0x8007202B);
		protected const int E_NO_SUCH_ATTRIBUTE = unchecked((int)0x8007200A);
		protected const int E_UNSPECIFIED_ERROR = unchecked((int)0x80004005);
		
		/// <summary>
		/// AttemptConnection treats only LDAP_CONNECT_ERROR, LDAP_SERVER_DOWN and LDAP_UNAVAILABLE
		/// from ldap_connect as an unreachable server; every other result, including other non-zero
		/// codes, counts as reachable.
		/// </summary>
		public const int LDAP_SUCCESS				= 0x00;
		public const int LDAP_CONNECT_ERROR			= 0x5B;
		public const int LDAP_SERVER_DOWN			= 0x51;
		public const int LDAP_UNAVAILABLE			= 0x34;
		/// <summary>
		/// Value and option number passed to ldap_set_option so each handle uses LDAP version 3
		/// before any connect or bind.
		/// </summary>
		public const int LDAP_PROTOCOL_VERSION3		= 0x03;
		public const int LDAP_OPT_SSL				= 0x0A;
		/// <summary>
		/// Flag in SEC_WINNT_AUTH_IDENTITY telling the bind to read user, domain and password as
		/// UTF-16 text, which matches the pinned .NET strings _ldap_connect passes.
		/// </summary>
		protected const int SEC_WINNT_AUTH_IDENTITY_UNICODE = 0x2;
		/// <summary>
		/// Bind method given to ldap_bind_s so it takes the SEC_WINNT_AUTH_IDENTITY structure as
		/// the credential and a null DN instead of a DN and password string.
		/// </summary>
		public const int LDAP_AUTH_NEGOTIATE		= (0x0400 | 0x0086);
		/// <summary>
		/// Combined in SetSecurityOnADAM as LDAP_MOD_REPLACE | LDAP_MOD_BER, so the modify replaces
		/// nTSecurityDescriptor and reads its values as BERVAL binary data rather than C strings.
		/// </summary>
		public const int LDAP_MOD_REPLACE			= 0x02;
		public const int LDAP_MOD_BER				= 0x80;
		/// <summary>
		/// Base scope: ldap_search_s returns only the named entry itself, which is how the root
		/// DN's descriptor and the RootDSE are read.
		/// </summary>
		private const int LDAP_SCOPE_BASE			= 0;
		/// <summary>
		/// Matches any entry; with base scope the search yields exactly the base object.
		/// </summary>
		protected const string NO_FILTER			= "(objectClass=*)";
		protected const string ATTR_NTSECURITYDESCRIPTOR = "nTSecurityDescriptor";
		/// <summary>
		/// Option number 0x11, which is 17; ARRAY_PTR also uses this constant as the array index
		/// 17.
		/// </summary>
		public const int LDAP_OPT_PROTOCOL_VERSION = 0x11;

		/// <summary>
		/// Connect timeout in seconds used by FindServer when the Servers registry key has no
		/// Timeout value.
		/// </summary>
		public const long LDAP_CONNECT_DEFAULT_TIMEOUT = 2;

		/// <summary>
		/// Markers and replacements for GetSchemaFile; both find strings are 13 characters long,
		/// which GetSchemaFile relies on when it cuts at PATH_FIND.Length for either form.
		/// </summary>
		private const string PATH_FIND = "/webservices/";
		private const string PATH_REPLACE = "/webservices/adamschema.ldf";
		private const string PATH_FIND2 = "\\webservices\\";
		private const string PATH_REPLACE2 = "\\webservices\\adamschema.ldf";
		#endregion

		#region ADAM WIN32 Function Definitions
		/// <summary>
		/// Since microsoft refuses to provide a proper win32 
		/// api for ldap, we must do the dirty work and declare 
		/// our ldap function ourselves :(
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_first_entry(IntPtr ld, IntPtr msg);

		/// <summary>
		/// Synchronous search; even on a non-zero return a result message may be handed back, which
		/// the Search overload below frees.
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_search_s(IntPtr ld, string search_base, int scope, string filter, IntPtr attribs, int attrs_only, out IntPtr result);

		/// <summary>
		/// Frees a search result message; entry pointers from ldap_first_entry point into it, so
		/// they must be used before this call.
		/// </summary>
		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_msgfree(IntPtr msg);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_modify_s(IntPtr ld, string dn, IntPtr modify);

		/// <summary>
		/// Creates a handle for server and port; secure is 1 or 0 and selects an SSL session, as
		/// _ldap_connect passes it.
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_sslinit(string server, uint port, int secure);

		/// <summary>
		/// Plain handle creation, used only by AttemptConnection to probe a server.
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_init(string server, uint port);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_set_option(IntPtr ld, int option, IntPtr val);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_unbind(IntPtr ld);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_connect(IntPtr ld, IntPtr timeout);

		/// <summary>
		/// Reads an integer option into val; _ldap_connect uses it to learn whether SSL is already
		/// on.
		/// </summary>
		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_get_option(IntPtr ld, int option, out int val);

		/// <summary>
		/// Returns a null-terminated array of BERVAL pointers for a binary attribute, released with
		/// ldap_value_free_len.
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_get_values_len(IntPtr ld, IntPtr entry, string attr);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_value_free_len(IntPtr vals);

		/// <summary>
		/// Synchronous bind; dn and credential are raw pointers so the credential can be a pinned
		/// SEC_WINNT_AUTH_IDENTITY.
		/// </summary>
		[DllImport("wldap32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_bind_s(IntPtr ld, IntPtr dn, IntPtr credential, int method);

		/// <summary>
		/// This and ldap_get_multi_value bind to the same ldap_get_values entry point; the two
		/// names only separate the first-value reader _ldap_get_value from the list reader
		/// _ldap_get_values. Both results are null-terminated arrays of char pointers freed with
		/// ldap_value_free.
		/// </summary>
		[DllImport("wldap32.dll",
			EntryPoint="ldap_get_values",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_get_single_value(IntPtr ld, IntPtr entry, string attr);

		[DllImport("wldap32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ldap_value_free(IntPtr vals);

		[DllImport("wldap32.dll",
			EntryPoint="ldap_get_values",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern IntPtr ldap_get_multi_value(IntPtr ld, IntPtr entry, string attr);


		/// <summary>
		/// Writes, at the address passed as Sid, a pointer to a newly allocated SID; GetACE reads
		/// it back and SetSecurityOnADAM releases it with LocalFree.
		/// </summary>
		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int ConvertStringSidToSid(IntPtr StringSid, IntPtr Sid);

		/// <summary>
		/// Called twice in SetSecurityOnADAM: first with null buffers to learn the five sizes, then
		/// with buffers of those sizes to build the absolute descriptor.
		/// </summary>
		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int MakeAbsoluteSD(IntPtr sd, IntPtr new_sd, out IntPtr sid_size, IntPtr dacl, out IntPtr dacl_size, IntPtr sacl, out IntPtr sacl_size, IntPtr owner, out IntPtr owner_size, IntPtr group, out IntPtr group_size);

		/// <summary>
		/// Also called twice: once with a null buffer to learn new_length, then with a buffer of
		/// that length.
		/// </summary>
		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int MakeSelfRelativeSD(IntPtr sd, IntPtr new_sd, out IntPtr new_length);

		/// <summary>
		/// Merges the explicit entries into old_acl and returns a new ACL in new_acl; it returns
		/// zero on success, while the other advapi32 calls here return non-zero on success.
		/// </summary>
		[DllImport("advapi32.dll",
			CharSet=CharSet.Ansi,
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int SetEntriesInAcl(uint count_of_explicit_entries, IntPtr explicit_access, IntPtr old_acl, out IntPtr new_acl);

		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int SetSecurityDescriptorDacl(IntPtr sd, int dacl_present,IntPtr dacl, int dacl_defaulted);

		/// <summary>
		/// Non-zero when the descriptor's structure is valid; SetSecurityOnADAM stops on zero.
		/// </summary>
		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int IsValidSecurityDescriptor(IntPtr sd);

		[DllImport("advapi32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int GetSecurityDescriptorDacl(IntPtr sd, out int bDaclPresent, out IntPtr dacl, out int bDaclDefaulted);

		/// <summary>
		/// Releases system-allocated memory, here the SID produced by ConvertStringSidToSid.
		/// </summary>
		[DllImport("kernel32.dll",
			CallingConvention=CallingConvention.StdCall,
			SetLastError=true)]
		public static extern int LocalFree(IntPtr hLocal);
		#endregion

		#region ADAM WIN32 Marshaling helper functions and structures
		/*
		 * Marshaling structures for interop with unmanaged code.
		*/
		[StructLayout(LayoutKind.Sequential)]
		public class ARRAY_PTR
		{
			/// <summary>
			/// Twenty-five pointer fields in sequential layout make a pinned instance look like a C
			/// array of pointers; fields left at IntPtr.Zero end the list, so a caller filling
			/// fewer slots gets the null terminator LDAP expects. Entries past the 25th are not
			/// stored.
			/// </summary>
			public IntPtr ptr1 = IntPtr.Zero;
			public IntPtr ptr2 = IntPtr.Zero;
			public IntPtr ptr3 = IntPtr.Zero;
			public IntPtr ptr4 = IntPtr.Zero;
			public IntPtr ptr5 = IntPtr.Zero;
			public IntPtr ptr6 = IntPtr.Zero;
			public IntPtr ptr7 = IntPtr.Zero;
			public IntPtr ptr8 = IntPtr.Zero;
			public IntPtr ptr9 = IntPtr.Zero;
			public IntPtr ptr10 = IntPtr.Zero;
			public IntPtr ptr11 = IntPtr.Zero;
			public IntPtr ptr12 = IntPtr.Zero;
			public IntPtr ptr13 = IntPtr.Zero;
			public IntPtr ptr14 = IntPtr.Zero;
			public IntPtr ptr15 = IntPtr.Zero;
			public IntPtr ptr16 = IntPtr.Zero;
			public IntPtr ptr17 = IntPtr.Zero;
			public IntPtr ptr18 = IntPtr.Zero;
			public IntPtr ptr19 = IntPtr.Zero;
			public IntPtr ptr20 = IntPtr.Zero;
			public IntPtr ptr21 = IntPtr.Zero;
			public IntPtr ptr22 = IntPtr.Zero;
			public IntPtr ptr23 = IntPtr.Zero;
			public IntPtr ptr24 = IntPtr.Zero;
			public IntPtr ptr25 = IntPtr.Zero;

			/// <summary>
			/// Empty array; GetLDAPMod and SetSecurityOnADAM set ptr1 themselves and rely on ptr2
			/// staying zero as the terminator.
			/// </summary>
			public ARRAY_PTR()
			{
			}

			/// <summary>
			/// Copies the address of each pinned handle in order; the handles must stay allocated
			/// while the array is in use. LDAP_OPT_SSL is 10 and LDAP_OPT_PROTOCOL_VERSION is 17,
			/// so those tests read handles[10] into ptr11 and handles[17] into ptr18 like their
			/// neighbours. Three handles fill ptr1 to ptr3 and leave ptr4 zero.
			/// </summary>
			public ARRAY_PTR(GCHandle[] handles)
			{
				if(handles.Length>0)
					ptr1 = handles[0].AddrOfPinnedObject();
				if(handles.Length>1)
					ptr2 = handles[1].AddrOfPinnedObject();
				if(handles.Length>2)
					ptr3 = handles[2].AddrOfPinnedObject();
				if(handles.Length>3)
					ptr4 = handles[3].AddrOfPinnedObject();
				if(handles.Length>4)
					ptr5 = handles[4].AddrOfPinnedObject();
				if(handles.Length>5)
					ptr6 = handles[5].AddrOfPinnedObject();
				if(handles.Length>6)
					ptr7 = handles[6].AddrOfPinnedObject();
				if(handles.Length>7)
					ptr8 = handles[7].AddrOfPinnedObject();
				if(handles.Length>8)
					ptr9 = handles[8].AddrOfPinnedObject();
				if(handles.Length>9)
					ptr10 = handles[9].AddrOfPinnedObject();
				if(handles.Length>LDAP_OPT_SSL)
					ptr11 = handles[LDAP_OPT_SSL].AddrOfPinnedObject();
				if(handles.Length>11)
					ptr12 = handles[11].AddrOfPinnedObject();
				if(handles.Length>12)
					ptr13 = handles[12].AddrOfPinnedObject();
				if(handles.Length>13)
					ptr14 = handles[13].AddrOfPinnedObject();
				if(handles.Length>14)
					ptr15 = handles[14].AddrOfPinnedObject();
				if(handles.Length>15)
					ptr16 = handles[15].AddrOfPinnedObject();
				if(handles.Length>16)
					ptr17 = handles[16].AddrOfPinnedObject();
				if(handles.Length>LDAP_OPT_PROTOCOL_VERSION)
					ptr18 = handles[LDAP_OPT_PROTOCOL_VERSION].AddrOfPinnedObject();
				if(handles.Length>18)
					ptr19 = handles[18].AddrOfPinnedObject();
				if(handles.Length>19)
					ptr20 = handles[19].AddrOfPinnedObject();
				if(handles.Length>20)
					ptr21 = handles[20].AddrOfPinnedObject();
				if(handles.Length>21)
					ptr22 = handles[21].AddrOfPinnedObject();
				if(handles.Length>22)
					ptr23 = handles[22].AddrOfPinnedObject();
				if(handles.Length>23)
					ptr24 = handles[23].AddrOfPinnedObject();
				if(handles.Length>24)
					ptr25 = handles[24].AddrOfPinnedObject();
			}

			/// <summary>
			/// Same slot mapping as the GCHandle constructor, but the list already holds addresses,
			/// so each element is unboxed as IntPtr; an element of any other type makes the cast
			/// throw.
			/// </summary>
			public ARRAY_PTR(ArrayList intptr_array)
			{
				if(intptr_array.Count>0)
					ptr1 = (IntPtr)intptr_array[0];
				if(intptr_array.Count>1)
					ptr2 = (IntPtr)intptr_array[1];
				if(intptr_array.Count>2)
					ptr3 = (IntPtr)intptr_array[2];
				if(intptr_array.Count>3)
					ptr4 = (IntPtr)intptr_array[3];
				if(intptr_array.Count>4)
					ptr5 = (IntPtr)intptr_array[4];
				if(intptr_array.Count>5)
					ptr6 = (IntPtr)intptr_array[5];
				if(intptr_array.Count>6)
					ptr7 = (IntPtr)intptr_array[6];
				if(intptr_array.Count>7)
					ptr8 = (IntPtr)intptr_array[7];
				if(intptr_array.Count>8)
					ptr9 = (IntPtr)intptr_array[8];
				if(intptr_array.Count>9)
					ptr10 = (IntPtr)intptr_array[9];
				if(intptr_array.Count>LDAP_OPT_SSL)
					ptr11 = (IntPtr)intptr_array[LDAP_OPT_SSL];
				if(intptr_array.Count>11)
					ptr12 = (IntPtr)intptr_array[11];
				if(intptr_array.Count>12)
					ptr13 = (IntPtr)intptr_array[12];
				if(intptr_array.Count>13)
					ptr14 = (IntPtr)intptr_array[13];
				if(intptr_array.Count>14)
					ptr15 = (IntPtr)intptr_array[14];
				if(intptr_array.Count>15)
					ptr16 = (IntPtr)intptr_array[15];
				if(intptr_array.Count>16)
					ptr17 = (IntPtr)intptr_array[16];
				if(intptr_array.Count>LDAP_OPT_PROTOCOL_VERSION)
					ptr18 = (IntPtr)intptr_array[LDAP_OPT_PROTOCOL_VERSION];
				if(intptr_array.Count>18)
					ptr19 = (IntPtr)intptr_array[18];
				if(intptr_array.Count>19)
					ptr20 = (IntPtr)intptr_array[19];
				if(intptr_array.Count>20)
					ptr21 = (IntPtr)intptr_array[20];
				if(intptr_array.Count>21)
					ptr22 = (IntPtr)intptr_array[21];
				if(intptr_array.Count>22)
					ptr23 = (IntPtr)intptr_array[22];
				if(intptr_array.Count>23)
					ptr24 = (IntPtr)intptr_array[23];
				if(intptr_array.Count>24)
					ptr25 = (IntPtr)intptr_array[24];
			}

		}
		
		/// <summary>
		/// Binary value as LDAP passes it: a length, then a data pointer. On 32-bit and 64-bit
		/// alike the data field sits at offset IntPtr.Size, which SetSecurityOnADAM relies on when
		/// it reads the pointer straight from memory.
		/// </summary>
		protected struct BERVAL
		{
			public int size;
			public IntPtr data;
		}

		/// <summary>
		/// Pairs the pinned EXPLICIT_ACCESS built by GetACE with the SID it names; the holder must
		/// Free hAce and LocalFree pSid once SetEntriesInAcl has copied the entry.
		/// </summary>
		protected struct ACE
		{
			public GCHandle hAce;
			public IntPtr pSid;

			public ACE(GCHandle ace, IntPtr sid)
			{
				hAce = ace;
				pSid = sid;
			}
		}

		/// <summary>
		/// Timeout passed to ldap_connect; AttemptConnection sets only tv_sec and zeroes the second
		/// field.
		/// </summary>
		public struct LDAP_TIMEOUT
		{
			public long tv_sec;
			public long tv_user;
		}

		// this struct has to be declared also on Adam EXE project because of [StructLayout] said so.
		public struct SEC_WINNT_AUTH_IDENTITY 
		{
			/// <summary>
			/// Each pointer is paired with a length in characters taken from the .NET string's
			/// Length, not in bytes; flags tells the bind how to read them.
			/// </summary>
			public IntPtr user;
			public int user_length;
			public IntPtr domain;
			public int domain_length;
			public IntPtr password;
			public int password_length;
			public int flags;
		}

		/// <summary>
		/// Explicit-access record read by SetEntriesInAcl; GetACE fills it with a SID trustee and
		/// pins it so its address can be passed directly.
		/// </summary>
		protected struct EXPLICIT_ACCESS
		{
			public int access_permissions;
			public int access_mode;
			public int inheritance;
			public int multiple_trustee;
			public int multiple_trustee_operation;
			public int trustee_form;
			public int trustee_type;
			/// IntPtr to a PSID
			/// For detailed explanation read MSDN docs on this function
			/// for ldap you will need the constant LDAP_SZ_PRINCIPAL
			public IntPtr name;
		}
		
		/// <summary>
		/// One modification for ldap_modify_s: an operation code, a pointer to a NUL-terminated
		/// attribute name and a pointer to a null-terminated array of value pointers, which a
		/// pinned ARRAY_PTR supplies.
		/// </summary>
		public struct LDAPMOD
		{
			public int operation;
			public IntPtr attribute; // a printable string
			public IntPtr vals; // a pointer to a NULL terminating array of PCHAR
		}

		/// <summary>
		/// a utility function that will construct a LDAPMOD structure from given
		/// arguments
		/// </summary>
		/// <param name="attr">printable ldap attribute string</param>
		/// <param name="val">printable ldap value string</param>
		/// <param name="operation"> an ldap operation const like LDAP_MOD_REPLACE and so on</param>
		/// <returns>an array of GCHandle references to all unmanaged memory allocated
		/// item 0 is the GCHanle of the actual LDAPMOD structure created
		/// </returns>
		public static GCHandle[] GetLDAPMod(string attr, string val, int operation)
		{
			// Builds the chain LDAPMOD to value-pointer array to value bytes, pinning each piece
			// so the addresses stored in one stay valid while LDAP reads them. The caller passes
			// handles[0]'s address to LDAP and later hands the whole array to FreeHandles; freeing
			// any handle earlier leaves a pointer in the chain aimed at released memory.
			GCHandle[] handles = new GCHandle[4];
			GCHandle hAttr = GetGCHandle(attr);
			GCHandle hVal = GetGCHandle(val);
			ARRAY_PTR val_ptr = new ARRAY_PTR();
			// Only ptr1 is set, so ptr2 stays zero and ends the value list after one value.
			val_ptr.ptr1 = hVal.AddrOfPinnedObject();
			GCHandle hValPtr = GCHandle.Alloc(val_ptr, GCHandleType.Pinned);
			LDAPMOD mod = new LDAPMOD();
			mod.operation = operation;
			mod.attribute = hAttr.AddrOfPinnedObject();
			mod.vals = hValPtr.AddrOfPinnedObject();
			
			// LDAPMOD is a struct, so Alloc boxes a copy; its fields must be set before this line
			// because later changes to mod would not reach the pinned copy.
			GCHandle hMod = GCHandle.Alloc(mod, GCHandleType.Pinned);
			handles[0] = hMod;
			handles[1] = hAttr;
			handles[2] = hVal;
			handles[3] = hValPtr;

			return handles;
		}

		public static GCHandle[] GetLDAPMod(string attr, ArrayList val_list, int operation)
		{
			// size of 3 + number of attributes
			GCHandle[] handles = new GCHandle[3 + val_list.Count];
			GCHandle hAttr = GetGCHandle(attr);
			GCHandle [] hVal = new GCHandle[val_list.Count];
			for(int i=0; i<val_list.Count; i++)
			{
				// Each list element must be a string, or the cast throws.
				hVal[i] = GetGCHandle((string)val_list[i]);
				handles[i + 3] = hVal[i];
			}
			ARRAY_PTR val_ptr = new ARRAY_PTR(hVal);
			GCHandle hValPtr = GCHandle.Alloc(val_ptr, GCHandleType.Pinned);
			LDAPMOD mod = new LDAPMOD();
			mod.operation = operation;
			mod.attribute = hAttr.AddrOfPinnedObject();
			mod.vals = hValPtr.AddrOfPinnedObject();
			GCHandle hMod = GCHandle.Alloc(mod, GCHandleType.Pinned);
			handles[0] = hMod;
			handles[1] = hValPtr;
			handles[2] = hAttr;

			return handles;
		}

		/// <summary>
		/// frees unmanaged memory allocated for any marashal operation
		/// </summary>
		/// <param name="handles">an array of GCHandles</param>
		public static void FreeHandles(GCHandle[] handles)
		{
			// Frees each handle in order; an element that was never allocated makes Free throw
			// InvalidOperationException, so the array must be fully populated first.
			for(int i=0; i<handles.Length; ++i)
			{
				handles[i].Free();
			}
		}

		protected void _ldap_disconnect()
		{
			// Unbinds and clears the shared handle so the next _ldap_connect opens a fresh
			// session; with no open handle it does nothing.
			if(_ldap != IntPtr.Zero)
			{
				ldap_unbind(_ldap);
				_ldap = IntPtr.Zero;
			}
		}

		/// <summary>
		/// ensures that an ldap connection has been formed to the selected ldap server
		/// </summary>
		/// <returns>Returns true on success, false on failure</returns>
		protected bool _ldap_connect(string server, uint port, int bUseSSL, string username, string password)
		{
			// An existing handle in _ldap is reused as it is, so a different server, port or
			// credentials on a later call have no effect until _ldap_disconnect runs.
			if(_ldap != IntPtr.Zero)
				return true;

			// Every failure path below goes through _ldap_disconnect, so on return _ldap is either
			// a bound handle or zero.
			_ldap = ldap_sslinit(server, port, bUseSSL);
			if(_ldap == IntPtr.Zero)
				return false;

			int ver = LDAP_PROTOCOL_VERSION3;
			// The option value is passed by address, so the int is boxed and pinned only for the
			// length of the call.
			GCHandle vhandle = GCHandle.Alloc(ver, GCHandleType.Pinned);
			int err = ldap_set_option(_ldap, LDAP_OPT_PROTOCOL_VERSION, vhandle.AddrOfPinnedObject());
			vhandle.Free();
			if(err != LDAP_SUCCESS)
			{
				_ldap_disconnect();
				return false;
			}
			
			// The first connect happens before SSL is checked; the second connect below runs after
			// any SSL change.
			err = ldap_connect(_ldap, IntPtr.Zero);
			if(err != LDAP_SUCCESS)
			{
				_ldap_disconnect();
				return false;
			}

			// Reads whether the session already has SSL and switches it on only when the option
			// reads back 0.
			if(bUseSSL == 1) // 1 = yes
			{
				int ssl_val = 0;
				err = ldap_get_option(_ldap, LDAP_OPT_SSL, out ssl_val);
				if(err != LDAP_SUCCESS)
				{
					_ldap_disconnect();
					return false;
				}
				if(0 == ssl_val)
				{
					ssl_val = 1;
					GCHandle svhandle = GCHandle.Alloc(ssl_val, GCHandleType.Pinned);
					err = ldap_set_option(_ldap, LDAP_OPT_SSL, svhandle.AddrOfPinnedObject());
					svhandle.Free();
					if(err != LDAP_SUCCESS)
					{
						_ldap_disconnect();
						return false;
					}
				}
			}
			err = ldap_connect(_ldap, IntPtr.Zero);
			if(err != LDAP_SUCCESS)
			{
				_ldap_disconnect();
				return false;
			}
			// Splits at the first backslash only: "DOMAIN\name" gives domain "DOMAIN" and user
			// "name", "name" alone leaves domain empty, and "A\B\C" gives domain "A" and user
			// "B\C".
			string[] domainusernames = username.Split(new char[]{'\\'}, 2);
			string user = "";
			string domain = "";            
			user = domainusernames[domainusernames.Length - 1];
			if(domainusernames.Length == 2)
				domain = domainusernames[0];
			// Pinning a string yields the address of its UTF-16 characters, matching the UNICODE
			// flag; a null password makes password.Length throw NullReferenceException.
			GCHandle huser = GCHandle.Alloc(user, GCHandleType.Pinned);
			GCHandle hpassword = GCHandle.Alloc(password, GCHandleType.Pinned);
			GCHandle hdomain = GCHandle.Alloc(domain, GCHandleType.Pinned);
			GCHandle hsicredent = GCHandle.Alloc(new SEC_WINNT_AUTH_IDENTITY
				{
					user = huser.AddrOfPinnedObject(),
					user_length = user.Length,
					domain = hdomain.AddrOfPinnedObject(),
					domain_length = domain.Length,
					password = hpassword.AddrOfPinnedObject(),
					password_length = password.Length,
					flags = SEC_WINNT_AUTH_IDENTITY_UNICODE
				}, GCHandleType.Pinned);
			// safe for Active Directory Only (on DSA only SASL gss-spnego works) 
			err = ldap_bind_s(_ldap, IntPtr.Zero, hsicredent.AddrOfPinnedObject(), LDAP_AUTH_NEGOTIATE);
			// The credential structure and the strings it points to are released only after the
			// synchronous bind has returned.
			hsicredent.Free();
			huser.Free();
			hdomain.Free();
			hpassword.Free();

			if(err != LDAP_SUCCESS)
			{
				_ldap_disconnect();
				return false;
			}
			return true;
		}

		protected string _ldap_get_value(IntPtr entry, string attribute)
		{
			try
			{
				// Takes only the first element of the value array; an absent attribute gives ""
				// and an exception during marshalling gives the exception's message text as the
				// return value.
				IntPtr ldap_category_vals = ldap_get_single_value(_ldap, entry, attribute);
				if(ldap_category_vals == IntPtr.Zero)
					return "";
				string Category = Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(ldap_category_vals));
				ldap_value_free(ldap_category_vals);
				return Category;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}

		protected string[] _ldap_get_values(IntPtr entry, string attribute)
		{
			try
			{
				// Walks the null-terminated pointer array one IntPtr.Size step at a time, copying
				// each ANSI string before the array is freed; an absent attribute or any exception
				// yields an empty array.
				IntPtr ldap_category_vals = ldap_get_multi_value(_ldap, entry, attribute);
				if(ldap_category_vals == IntPtr.Zero)
					return new string[0];
				
				ArrayList vals = new ArrayList();

				IntPtr p = ldap_category_vals;
				while(Marshal.ReadIntPtr(p) != IntPtr.Zero)
				{
					vals.Add(Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(p)));
					p = new IntPtr(p.ToInt64()+IntPtr.Size);
				}
				string[] obj_cat = new string[vals.Count];
				for(int i=0; i<vals.Count; i++)
				{
					obj_cat[i] = (string)vals[i];
				}
				ldap_value_free(ldap_category_vals);
				return obj_cat;
			}
			catch
			{
				return new string[0];
			}
		}

		public static GCHandle GetGCHandle(string str)
		{
			// Writes one byte per character plus a trailing 0 to form a C string; Convert.ToByte
			// throws OverflowException for any character above 255. For "cn" the pinned buffer is
			// {99, 110, 0}.
			byte[] b = new byte[str.Length+1];
			for (int i = 0; i < str.Length; i++)
				b[i] = System.Convert.ToByte(str[i]);

			b[str.Length] = 0;

			return GCHandle.Alloc(b, GCHandleType.Pinned);
		}

		private IntPtr Search(string szDN, int nScope, string szFilter)
		{
			// Turns the Zero result of the four-argument overload into an exception;
			// GetDirectoryRoot uses this form, where a null attribute list asks for all
			// attributes.
			IntPtr p = Search(szDN, nScope, szFilter, IntPtr.Zero);
			if(p == IntPtr.Zero)
				throw new Exception("Error while searching "+szDN);
			return p;
		}

		private IntPtr Search(string szDN, int nScope, string szFilter, IntPtr pAttributes)
		{
			IntPtr result;
			// attrs_only 0 asks for values as well as names; on a non-zero code any partial result
			// is freed here and Zero returned, so a caller only ever receives a message it must
			// free itself.
			int res = ldap_search_s(_ldap, szDN, nScope, szFilter, pAttributes, 0, out result);
			if(res != 0)
			{
				if(result != IntPtr.Zero)
					ldap_msgfree(result);
				return IntPtr.Zero;
			}
			return result;
		}

		private IntPtr Search(string szDN, int nScope, string szFilter, string[] oAttributes)
		{
			// Pins each attribute name and packs their addresses into a pinned ARRAY_PTR; all of
			// these are freed once the synchronous search returns.
			GCHandle[] attr_handles = new GCHandle[oAttributes.Length];
			for(int i=0; i<oAttributes.Length; ++i)
				attr_handles[i] = GetGCHandle(oAttributes[i]);
			

			ARRAY_PTR attrs = new ARRAY_PTR(attr_handles);

			GCHandle attrs_handle = GCHandle.Alloc(attrs, GCHandleType.Pinned);
			IntPtr result = Search(szDN, nScope, szFilter, attrs_handle.AddrOfPinnedObject());
			attrs_handle.Free();
			FreeHandles(attr_handles);
			return result;
		}

		/// <summary>
		/// Resolves an account name to a string SID through
		/// UnManagedWindowsFunctions.GetAccountSid, converts it to a binary SID and wraps it in an
		/// EXPLICIT_ACCESS granting AD_FULL_ACCESS with inheritance 3. Temporary buffers are freed
		/// here; the returned ACE owns the pinned entry and the SID.
		/// </summary>
		protected ACE GetACE(string strUser)
		{
			// convert strUser to sid
			IntPtr strSid1 = Marshal.StringToHGlobalAnsi(UnManagedWindowsFunctions.GetAccountSid(strUser));
			// ConvertStringSidToSid stores the SID pointer in this one-pointer buffer, which is
			// read back and freed below.
			IntPtr ppSid = Marshal.AllocHGlobal(IntPtr.Size);
			if(ConvertStringSidToSid(strSid1, ppSid) == 0)
			{
				Marshal.FreeHGlobal(strSid1);
				Marshal.FreeHGlobal(ppSid);
				throw new Exception("Error during ConvertStringSidToSid");
			}
			Marshal.FreeHGlobal(strSid1);
			IntPtr sid = Marshal.ReadIntPtr(ppSid);
			Marshal.FreeHGlobal(ppSid);
			// The pinned handle lets SetEntriesInAcl take the entry's address; name points at the
			// SID, so the SID must stay allocated until that call is done.
			return new ACE(GCHandle.Alloc(
				new EXPLICIT_ACCESS
				{
					access_mode = 1,			// GRANT_ACCESS
					multiple_trustee = 0,		// NO_MULTIPLE_TRUSTEE
					multiple_trustee_operation = 0, // NO_MULTIPLE_TRUSTEE_OPERATION
					trustee_form = 0,			// TRUSTEE_IS_SID
					trustee_type = 1,			// TRUSTEE_IS_USER
					name = sid,
					access_permissions = AD_FULL_ACCESS,			// Full control
					inheritance = 3				// Child object will inherit
				}, GCHandleType.Pinned), sid);
		}

		#endregion

		#region Data Members
		protected string m_szServer;
		protected uint m_nPort;
		/// <summary>
		/// Root DN from the registry; GetAbsolutePath appends it to every relative DN.
		/// </summary>
		protected string m_szRootDN;
		protected bool m_bUseSSL;
		/// <summary>
		/// Cached result of GetDirectoryRoot; once non-empty it is returned without contacting the
		/// server again.
		/// </summary>
		protected string m_szNamingContext = null; // DirectoryServices need this property set
		/// <summary>
		/// Native handle shared by _ldap_connect, SetSecurityOnADAM and GetDirectoryRoot; zero
		/// means not connected.
		/// </summary>
		protected IntPtr _ldap = IntPtr.Zero;
		#endregion

		/// <summary>
		/// FindServer runs first to set m_szServer and m_nPort from the Servers subkey; then UseSSL
		/// counts as on only when it reads "1", a missing value meaning off, and Root becomes
		/// m_szRootDN. A missing Root value makes ToString throw NullReferenceException.
		/// </summary>
		public CAdamExtension(string strRootRegistryPath)
		{
			FindServer(ref strRootRegistryPath);

			RegistryKey theRoot = Registry.LocalMachine.OpenSubKey(strRootRegistryPath);
			m_bUseSSL = (theRoot.GetValue("UseSSL","0").ToString()=="1" ? true :false);
			m_szRootDN = (theRoot.GetValue("Root").ToString());
			theRoot.Close();
		}


        //------------------------------------------------------------------
        public override void GetSystemQuestionAcl(ref ACEDataSet theACL, string strFilter, string strSort)
		{
			// Every object under cn=Acls,OU=SSPRAcl contributes its rows. LoadFromXml clears
			// theresults on each load, so rows are first copied into theWholelist, which is then
			// filtered and sorted with DataTable.Select and appended to theACL without clearing
			// it.
			ACEDataSet theresults = new ACEDataSet();
			ACEDataSet theWholelist = new ACEDataSet();
			try
			{
				int i = 0 ;
				// DoSearch cn=Acls,OU=SSPRAcl
				string szRelativeDN = "cn=Acls,OU=SSPRAcl";
				SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Subtree);
				
				foreach(SearchResult oResult in oResults)
				{
					LoadFromXml(theresults,oResult.Properties["dorvinor-ssrattribute"][0].ToString());
					for(i=0; i<theresults.AceData.Count; i++)
					{
						AddRowToDataSet(theWholelist,theresults.AceData[i].ItemArray);
					}
				}
				oResults.Dispose();
				CopyRowsToDataSet(theACL,theWholelist.AceData.Select(strFilter,strSort));
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
		}//end GetSystemQuestionAcl

		//------------------------------------------------------------------
		public override void SetSystemQuestionAcl(ACEDataSet theAcl)
		{
			// The whole ACL dataset is stored as one XML value on cn=Acls,OU=SSPRAcl. If that
			// object is missing, ou=SSPRAcl is created under the root first and cn=Acls beneath
			// it; Add modifies instead of creating when an object already exists, so an existing
			// ou=SSPRAcl does not stop the second step.
			StringDictionary contents = new StringDictionary();
			try
			{
				contents.Clear();
				contents.Add("dorvinor-ssrattribute",theAcl.GetXml());	
				string strPath = GetAbsolutePath("cn=Acls,OU=SSPRAcl");
				if(DirectoryEntry.Exists(strPath))
				{
					// argument order: path, properties to set 
					Modify(strPath,contents);
				}
				else
				{
					StringDictionary attribs = new StringDictionary();
					attribs.Clear();
					Add("", CLASS_OU, attribs, "ou=SSPRAcl");
					Add("ou=SSPRAcl", "dorvinor-ssrquestions", contents, "cn=Acls");
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end SetSystemQuestionAcl

		#region ADAM ONLY SECURITY METHOD
		/// <summary>
		/// Grants strGrantee rights on the root DN over native LDAP: read nTSecurityDescriptor,
		/// merge a new ACE into its DACL, rebuild a self-relative descriptor and write it back.
		/// Each failure returns false, which SetStorageSecurity turns into a StorageSecurityError.
		/// </summary>
		private bool SetSecurityOnADAM(string strGrantee, string strUserName, string strPassword)
		{
			if(!_ldap_connect(m_szServer, m_nPort, (m_bUseSSL ? 1 : 0), strUserName, strPassword))
				return false;
			
			IntPtr results;
			IntPtr search_result;
			IntPtr pSD;
			int err;
			string RootDN = m_szRootDN;
			int scope = LDAP_SCOPE_BASE;
			string filter = NO_FILTER;
			string[] attributes = {ATTR_NTSECURITYDESCRIPTOR};

			// Base-scope read of only nTSecurityDescriptor on the root DN; Zero means the search
			// failed.
			results = Search(RootDN, scope, filter, attributes);
			if(results == IntPtr.Zero)
				return false;

			search_result = ldap_first_entry(_ldap, results);
			if(search_result == IntPtr.Zero)
			{
				ldap_msgfree(results);
				return false;
			}
			
			// The value array is a separate allocation, so the result message can be freed right
			// after it is fetched, before the value is used.
			IntPtr secval = ldap_get_values_len(_ldap, search_result, ATTR_NTSECURITYDESCRIPTOR);

			ldap_msgfree(results);

			if(secval == IntPtr.Zero)
				return false;

			// secval points to an array of BERVAL pointers; the first is read, and the word at
			// offset IntPtr.Size inside that BERVAL is its data pointer, the self-relative
			// descriptor bytes.
			pSD = Marshal.ReadIntPtr(new IntPtr(Marshal.ReadIntPtr(secval).ToInt64()+IntPtr.Size));

			err = IsValidSecurityDescriptor(pSD);
			
			if(err == 0)
			{
				ldap_value_free_len(secval);
				return false;
			}

			IntPtr old_dacl = IntPtr.Zero;
			IntPtr new_dacl = IntPtr.Zero;
			// err is reused for both BOOL outputs, but the return value is assigned after the call
			// has written them, so the test below sees the call's result and not a flag.
			err = GetSecurityDescriptorDacl(pSD, out err, out old_dacl, out err);

			if(err == 0)
			{
				ldap_value_free_len(secval);
				return false;
			}

			// SetEntriesInAcl copies the entry into new_dacl, so the pinned entry and the SID are
			// released right after it.
			ACE objectace = GetACE(strGrantee);
			err = SetEntriesInAcl(1, objectace.hAce.AddrOfPinnedObject(), old_dacl, out new_dacl);
			objectace.hAce.Free();
			LocalFree(objectace.pSid);
			
			if(err != 0)
			{
				ldap_value_free_len(secval);
				return false;
			}

			old_dacl = new_dacl;
			
			// get size of of absolute psd and dacl
			IntPtr sd_size_abs, dacl_size_abs, sacl_size_abs, owner_size_abs, group_size_abs;
			// Size query: with null buffers the call fails and fills the five out sizes, which is
			// why its result is not checked.
			err = MakeAbsoluteSD(pSD, IntPtr.Zero, out sd_size_abs, IntPtr.Zero, out dacl_size_abs, IntPtr.Zero, out sacl_size_abs, IntPtr.Zero, out owner_size_abs, IntPtr.Zero, out group_size_abs);

			// allocate mem for pointers
			IntPtr psd_abs = Marshal.AllocHGlobal(sd_size_abs.ToInt32());
			IntPtr pdacl_abs = Marshal.AllocHGlobal(dacl_size_abs.ToInt32());
			IntPtr psacl_abs = Marshal.AllocHGlobal(sacl_size_abs.ToInt32());
			IntPtr powner_abs = Marshal.AllocHGlobal(owner_size_abs.ToInt32());
			IntPtr pgroup_abs = Marshal.AllocHGlobal(group_size_abs.ToInt32());

			// copy absolute security descriptor pointers and sizes into allocated memory
			err = MakeAbsoluteSD(pSD, psd_abs, out sd_size_abs, pdacl_abs, out dacl_size_abs, psacl_abs, out sacl_size_abs, powner_abs, out owner_size_abs, pgroup_abs, out group_size_abs);
			bool success = (err != 0);
			if(success)
				success = SetSecurityDescriptorDacl(psd_abs, 1, new_dacl, 0) != 0;
			
			// recopy the new attributes
			IntPtr sd_self = IntPtr.Zero;
			IntPtr sd_self_size = IntPtr.Zero;
			if(success)
			{
				// get size, and then copy self relative security descriptor
				MakeSelfRelativeSD(psd_abs, sd_self, out sd_self_size);
				sd_self = Marshal.AllocHGlobal(sd_self_size.ToInt32());
				success = (MakeSelfRelativeSD(psd_abs, sd_self, out sd_self_size) != 0);
			}


			// free mem
			Marshal.FreeHGlobal(psd_abs);
			Marshal.FreeHGlobal(pdacl_abs);
			Marshal.FreeHGlobal(psacl_abs);
			Marshal.FreeHGlobal(powner_abs);
			Marshal.FreeHGlobal(pgroup_abs);

			if(!success)
			{
				ldap_value_free_len(secval);
				return false;
			}

			// Single binary value for the modify; size and data come from the self-relative
			// descriptor.
			BERVAL entry = new BERVAL
			{
				size = sd_self_size.ToInt32(),
				data = sd_self
			};

			GCHandle entry_ptr = GCHandle.Alloc(entry, GCHandleType.Pinned);
			// Two null-terminated pointer arrays are needed, one listing the values of this
			// modification and one listing the modifications for ldap_modify_s; each sets ptr1
			// only, leaving ptr2 as the terminator.
			ARRAY_PTR mods_array = new ARRAY_PTR();
			mods_array.ptr1 = entry_ptr.AddrOfPinnedObject();
			GCHandle mods_array_handle = GCHandle.Alloc(mods_array, GCHandleType.Pinned);
			LDAPMOD ldap_mod;
			ldap_mod.vals = mods_array_handle.AddrOfPinnedObject();
			// Replace with binary values, so LDAP reads vals as BERVAL pointers instead of C
			// strings.
			ldap_mod.operation = (LDAP_MOD_REPLACE | LDAP_MOD_BER);
			GCHandle attr_handle = GetGCHandle(ATTR_NTSECURITYDESCRIPTOR);
			ldap_mod.attribute = attr_handle.AddrOfPinnedObject();
			GCHandle ldap_mod_ = GCHandle.Alloc(ldap_mod, GCHandleType.Pinned);
			ARRAY_PTR mod_array = new ARRAY_PTR();
			mod_array.ptr1 = ldap_mod_.AddrOfPinnedObject();
			GCHandle mod_array_handle = GCHandle.Alloc(mod_array, GCHandleType.Pinned);
			
			err = ldap_modify_s(_ldap, m_szRootDN, mod_array_handle.AddrOfPinnedObject());

			
			// Buffers and pins are released after the synchronous modify whatever its result;
			// _ldap is left open.
			Marshal.FreeHGlobal(sd_self);
			mod_array_handle.Free();
			ldap_mod_.Free();
			attr_handle.Free();
			mods_array_handle.Free();
			entry_ptr.Free();
			ldap_value_free_len(secval);

			if(err != LDAP_SUCCESS)
				return false;

            return true;            
        }
		/// <summary>
		/// ADSI route: reads the root DN's security descriptor object, adds an access-allowed ACE
		/// with AD_FULL_ACCESS and the inherit flag for strUser, and writes the descriptor back in
		/// one CommitChanges. Errors propagate to SetStorageSecurity, which maps COM errors.
		/// </summary>
		private void SetSecurityOnAD(string strUser)
		{
			string strPath = GetConnectString()+"/"+m_szRootDN;
			DirectoryEntry entry = null;
			IADsSecurityDescriptor securityDescriptor = null;
			try
			{
				entry = new DirectoryEntry(strPath);
				entry.AuthenticationType = GetAuthTypes();
				securityDescriptor = (IADsSecurityDescriptor)entry.Properties[ATTR_NTSECURITYDESCRIPTOR][0];

				IADsAccessControlList theDacl = (IADsAccessControlList)securityDescriptor.DiscretionaryAcl;
				AccessControlEntry newAce = new AccessControlEntryClass();
				newAce.Trustee = strUser;
				newAce.AceType = (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_ALLOWED;
				newAce.AccessMask = AD_FULL_ACCESS;
				newAce.AceFlags = (int)ADS_ACEFLAG_ENUM.ADS_ACEFLAG_INHERIT_ACE;
				theDacl.AddAce(newAce);
				securityDescriptor.DiscretionaryAcl = theDacl;
				entry.Properties["ntSecurityDescriptor"].Value = new Object[] {securityDescriptor};
				entry.CommitChanges();
				entry.Close();
			}
			catch
			{
				// pass any error on to the caller
				throw;
			}
		}
		#endregion
		
		/// <summary>
		/// Chooses the security route for SetStorageSecurity: the server counts as Active Directory
		/// when its RootDSE yields a defaultNamingContext value, and as not Active Directory when
		/// that read throws for any reason, connection failure included.
		/// </summary>
		private bool IsAD()
		{
			bool bAD = true;
			try
			{
				string strPath = GetConnectString();
				strPath += "/RootDSE";
				DirectoryEntry entry = new DirectoryEntry(strPath);
				entry.AuthenticationType = GetAuthTypes();
				string szNamingContext = entry.Properties["defaultNamingContext"][0].ToString();
			}
			catch
			{
				bAD = false;
			}
			return bAD;
		}

        //------------------------------------------------------------------
        /// <summary>
		/// GetSystemParameters
		/// </summary>
		/// <param name="SystemDataSet"></param>
        public override void GetSystemParameters(ref SystemParametersDataSet SystemDataSet)
		{
			// Reads the single XML value of cn=SystemParameters with a base search and loads it
			// into the caller's dataset, which LoadFromXml clears first.
			try 
			{
				string szRelativeDN = "cn=SystemParameters";
				SearchResult oResult;
				using(SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Base))
					oResult = oResults[0];
				LoadFromXml(SystemDataSet, oResult.Properties["dorvinor-ssrattribute"][0].ToString());
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end GetSystemParameters

		//------------------------------------------------------------------
		public override void WriteSystemParameters(ref SystemParametersDataSet SystemDataSet)
		{
			// Stores the whole dataset as XML on cn=SystemParameters, modifying the object when
			// present and otherwise creating it directly under the root.
			string strPath = GetAbsolutePath("cn=SystemParameters");
			try
			{
				StringDictionary attribs = new StringDictionary();
				attribs.Add("dorvinor-ssrattribute", SystemDataSet.GetXml());	
				if(DirectoryEntry.Exists(strPath))
				{
					// argument order: path, properties to set 
					Modify(strPath, attribs);
				}
				else
				{
					// write out a new record
					Add("", "dorvinor-ssrsystemparameters", attribs, "cn=SystemParameters");				
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteSystemParameters

		//------------------------------------------------------------------
		public override void GetSystemQuestions(ref SystemQuestionDataSet SystemQuestion, string strFilter, string strSort, StringCollection QUIDS)
		{
			
			// Questions is scratch space: LoadFromXml clears it for every object and only its
			// first row is kept in AllQuestions. The final Select applies strFilter and strSort
			// and appends to SystemQuestion.
			DataSet Questions = new SystemQuestionDataSet();
			DataSet AllQuestions = new SystemQuestionDataSet(); 
			// if no quids go find all of them
			if(QUIDS.Count==0)
			{
				try
				{
					// DoSearch cn=<Question GUID>,OU=SystemQuestions
					string strRelPath = CN_SYSTEM_QUESTIONS;
					// With no ids given, every question object one level under ou=SystemQuestions
					// is read.
					SearchResultCollection oResults = DoSearch(strRelPath,new string[]{"dorvinor-ssrattribute"},SearchScope.OneLevel);

					foreach(SearchResult oResult in oResults)
					{
						LoadFromXml(Questions, oResult.Properties["dorvinor-ssrattribute"][0].ToString());
						AddRowToDataSet(AllQuestions, Questions.Tables[0].Rows[0].ItemArray);	
					}
					oResults.Dispose();

					CopyRowsToDataSet(SystemQuestion,AllQuestions.Tables[0].Select(strFilter,strSort));
				}
				catch(System.Runtime.InteropServices.COMException oComException)
				{
					throw ProcessException(oComException);
				}
				return;
			}

			// With ids, each is looked up by base search and removed from QUIDS only after it has
			// been read, so the caller's collection is consumed; after an exception QUIDS still
			// holds the failing id and those after it.
			while(QUIDS.Count!=0)
			{
				try
				{	
					// DoSearch cn=QUIDS[0],OU=SystemQuestions
					string strRelPath = "cn="+QUIDS[0]+",ou=SystemQuestions";
					SearchResultCollection oResults = DoSearch(strRelPath,new string[]{"dorvinor-ssrattribute"},SearchScope.Base);

					foreach(SearchResult oResult in oResults)
					{
						LoadFromXml(Questions, oResult.Properties["dorvinor-ssrattribute"][0].ToString());
						AddRowToDataSet(AllQuestions, Questions.Tables[0].Rows[0].ItemArray);	
					}
					oResults.Dispose();
				}
				catch(System.Runtime.InteropServices.COMException oComException)
				{
					CPresistenceStorageExceptions oStorageException = ProcessException(oComException);
					// A missing question is reported as a storage exception with its own code
					// rather than the raw not-found error; other storage errors pass through
					// unchanged.
					if(PersistenceStorageResults.StorageDataNotFound==oStorageException.theErrorCode)
					{
						if(QUIDS.Count!=0)
						{
							// throw a CPresistenceStorageExceptions, but specify error code
							CPresistenceStorageExceptions excep = new CPresistenceStorageExceptions(m_strPartialUpdate);
							excep.theErrorCode = PersistenceStorageResults.StorageIncompleteData;
							throw excep;
						}
						else
						{
							// throw a CPresistenceStorageExceptions, but specify error code
							CPresistenceStorageExceptions excep = new CPresistenceStorageExceptions(m_strFailedUpdate);
							excep.theErrorCode = PersistenceStorageResults.StorageTransactionError;
							throw excep;

						}
					}
					throw oStorageException;
				}
				QUIDS.RemoveAt(0);
			}
			// put in results so that values are sorted and returned in the right order.
			CopyRowsToDataSet(SystemQuestion,AllQuestions.Tables[0].Select(strFilter,strSort));

		}//end GetSystemQuestions

		//------------------------------------------------------------------
		public override void WriteSystemQuestions(ref SystemQuestionDataSet SystemQuestions)
		{
			// Each row is written as its own object: copied alone into TempResults, given a new
			// GUID in QUID when that is null or empty, serialised and stored under
			// ou=SystemQuestions as cn=<SystemQUID>. The GUID is set on the copy only, so the
			// caller's row keeps its empty QUID.
			SystemQuestionDataSet TempResults = new SystemQuestionDataSet();
			StringDictionary attribs = new StringDictionary();
			try
			{	
				for(int i = 0; i<SystemQuestions.SystemQuestion.Count;++i)
				{
					
					TempResults.Clear();
					AddRowToDataSet(TempResults,SystemQuestions.SystemQuestion[i].ItemArray);
					if((SystemQuestions.SystemQuestion[i].IsQUIDNull())||
						(SystemQuestions.SystemQuestion[i].QUID.Length==0))
					{
						TempResults.SystemQuestion[0].QUID = Guid.NewGuid().ToString();
					}
					attribs.Clear();
					attribs.Add("dorvinor-ssrattribute",TempResults.GetXml());
					string strPath = GetAbsolutePath("cn="+TempResults.SystemQuestion[0].SystemQUID+",ou=SystemQuestions");
					if(DirectoryEntry.Exists(strPath))
					{
						// argument order: path, properties to set 
						Modify(strPath,attribs);
					}
					else
					{
						// write out a new record
						Add(CN_SYSTEM_QUESTIONS,"dorvinor-ssrquestions",attribs, "cn="+TempResults.SystemQuestion[0].SystemQUID);
					}
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteSystemQuestions

		//------------------------------------------------------------------
		public override void DeleteSystemQuestions(StringCollection QUIDS)
		{
			// Questions are not removed from the directory: each found object is reloaded, its
			// DisableState set to "True", the text of true.ToString(), and the XML written back to
			// the same path. Ids leave QUIDS once processed, so after a failure the collection
			// lists those still pending.
			StringDictionary contents = new StringDictionary();
			SystemQuestionDataSet ResultDataSet = new SystemQuestionDataSet();
			// loop through adding each one disabled and setting to disabled
			while(QUIDS.Count != 0)
			{
				try
				{
					// DoSearch cn=<QUID>,OU=SystemQuestions
					string szRelativeDN = "cn="+QUIDS[0]+",ou=SystemQuestions";
					SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Base);

					foreach(SearchResult oResult in oResults)
					{
						// read quid
						LoadFromXml(ResultDataSet,oResult.Properties["dorvinor-ssrattribute"][0].ToString());
						// set to disabled
						ResultDataSet.SystemQuestion[0].DisableState = true.ToString();
						// write dataset to ADAM
						contents.Clear();
						contents.Add("dorvinor-ssrattribute",ResultDataSet.GetXml());
						Modify(oResult.GetDirectoryEntry().Path,contents);
					}
					oResults.Dispose();
				  	QUIDS.RemoveAt(0);
				}
				catch(CPresistenceStorageExceptions oStorageException)
				{
					// Not-found with ids still pending becomes an incomplete-data exception; other
					// storage errors are rethrown.
					if((PersistenceStorageResults.StorageDataNotFound == oStorageException.theErrorCode)&&
						(QUIDS.Count != 0))
					{
						throw new CPresistenceStorageExceptions(m_strPartialUpdate,PersistenceStorageResults.StorageIncompleteData);
					}
					throw oStorageException;
				}
				catch(System.Runtime.InteropServices.COMException oComException)
				{
					throw ProcessException(oComException);
				}
			} 
		}//end DeleteSystemQuestions

		//------------------------------------------------------------------
		public override void DeleteEnrollmentInformation(System.DateTime oStartTime,System.DateTime oEndTime)
		{
			// Removes enrollment objects created within the given range; the filter and removal
			// are in DeleteEnrollmentOrReset.
			DeleteEnrollmentOrReset(oStartTime,oEndTime,"dorvinor-ssrenrollmentinformation");	
		}//end DeleteEnrollmentInformation

		//------------------------------------------------------------------
		public override void WriteEnrollmentInformation(string strUserName, ref EnrollmentInformationDataSet EnrollmentInformation)
		{
			// A null dataset does nothing; otherwise the entry cn=<strUserName>,ou=USERS must
			// exist before any record is written.
			if(EnrollmentInformation == null)
				return;

			EnrollmentInformationDataSet TempResults = new EnrollmentInformationDataSet();
			StringDictionary attribs = new StringDictionary();

			if(false == UserExist(strUserName))
			{
				throw new CPresistenceStorageExceptions(m_strNoUser,PersistenceStorageResults.StorageUserNotFound);
			}

			try 
			{
				for(int i = 0; i<EnrollmentInformation.EnrollmentInformation.Count; ++i)
				{
					// Clears UserNameSelect on the caller's row before it is copied, so the stored
					// XML omits it; GetEnrollmentInformation fills it again from the SID in the
					// object's path.
					EnrollmentInformation.EnrollmentInformation[i].SetUserNameSelectNull() ;
					TempResults.Clear();
					AddRowToDataSet(TempResults,EnrollmentInformation.EnrollmentInformation[i].ItemArray);
					attribs.Clear();
					attribs.Add("dorvinor-ssrattribute",TempResults.GetXml());
					// Each record becomes cn=<GUID> under the user's Enrollment folder; a GUID
					// that already exists is modified rather than duplicated, since Add falls back
					// to Modify.
					Add("cn=Enrollment,cn="+strUserName+",ou=USERS", "dorvinor-ssrenrollmentinformation", attribs, "cn="+EnrollmentInformation.EnrollmentInformation[i].GUID);
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteEnrollmentInformation

		//------------------------------------------------------------------
		public override void GetEnrollmentInformation(ref EnrollmentInformationDataSet EnrollmentInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			// Searches the subtree of ou=USERS, or of one user's entry when oOptions.Sid is set,
			// for enrollment objects, optionally bounded by creation time, then copies the
			// filtered and sorted rows into the caller's dataset.
			EnrollmentInformationDataSet TheResults = new EnrollmentInformationDataSet();
			EnrollmentInformationDataSet AllResults = new EnrollmentInformationDataSet();
			try
			{
				string szRelativeDN = "ou=USERS";
				if(oOptions.Sid != null && oOptions.Sid != "")
					szRelativeDN = "cn="+oOptions.Sid+","+szRelativeDN;

				string strFilterAccount = "(ObjectClass=dorvinor-ssrenrollmentinformation)";

				// Time bounds are added only when both dates differ from their MinValue and
				// MaxValue defaults; then the filter becomes
				// (&(&(ObjectClass=...)(whenCreated>=<start>))(whenCreated<=<end>)), each bound in
				// UTC as yyyyMMddHHmmss.0Z.
				if(DateTime.MinValue != oOptions.StartDate && DateTime.MaxValue != oOptions.EndDate)
				{
					strFilterAccount = "(&"+strFilterAccount;
					strFilterAccount += "(whenCreated>=" + oOptions.StartDate.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
					strFilterAccount += "))";

					strFilterAccount = "(&"+strFilterAccount;
					strFilterAccount += "(whenCreated<=" + oOptions.EndDate.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
					strFilterAccount += "))";
				}

				SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Subtree,strFilterAccount);

				foreach(SearchResult oResult in oResults)
				{
					LoadFromXml(TheResults,oResult.Properties["dorvinor-ssrattribute"][0].ToString());

					try
					{
						// Recovers the owner's SID from the Enrollment segment of the object's
						// path and turns it into an account name; any exception there gives
						// "Unknown" instead of ending the read.
						TheResults.EnrollmentInformation[0].UserNameSelect = UnManagedWindowsFunctions.GetAccountName(this.GetSidFromPath(oResult.Path,true));
					}
					catch
					{
						TheResults.EnrollmentInformation[0].UserNameSelect = "Unknown";
					}

					AddRowToDataSet(AllResults, TheResults.Tables[0].Rows[0].ItemArray) ;
				}
				oResults.Dispose();
				CopyRowsToDataSet(EnrollmentInformation,
					AllResults.Tables[0].Select(strFilter,strSort));

			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end GetEnrollmentInformation

		//------------------------------------------------------------------
		public override void DeleteResetInformation(System.DateTime oStartDate, System.DateTime oEndDate)
		{
			// Same as DeleteEnrollmentInformation but for reset records.
			DeleteEnrollmentOrReset(oStartDate,oEndDate,"dorvinor-ssrresetinfo");	
		}//end DeleteResetInformation

		//------------------------------------------------------------------
		public override void WriteResetInformation(string strUserName, ref ResetInformationDataSet ResetInformation)
		{
			// Unlike enrollment rows, reset rows get a fresh GUID name on every write, so writing
			// the same dataset twice stores its records twice.
			ResetInformationDataSet TempResults = new ResetInformationDataSet();
			StringDictionary attribs = new StringDictionary();
			try
			{
				if(false == UserExist(strUserName))
				{
					throw new CPresistenceStorageExceptions(m_strNoUser,PersistenceStorageResults.StorageUserNotFound);
				}

				for(int i = 0; i<ResetInformation.ResetInformation.Count; ++i)
				{
					ResetInformation.ResetInformation[i].SetUserNameSelectNull() ;
					TempResults.Clear();
					AddRowToDataSet(TempResults,ResetInformation.ResetInformation[i].ItemArray);
					attribs.Clear();
					attribs.Add("dorvinor-ssrattribute",TempResults.GetXml());
					Add("cn=ResetInfo,cn="+strUserName+",ou=USERS", "dorvinor-ssrresetinfo", attribs, "cn="+Guid.NewGuid().ToString());
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteResetInformation

		//------------------------------------------------------------------
		public override void GetResetInformation(ref ResetInformationDataSet ResetInformation, string strFilter, string strSort, SearchOptions oOptions)
		{
			// Mirrors GetEnrollmentInformation for reset objects, except that an exception from
			// the account-name lookup propagates instead of being replaced by "Unknown".
			ResetInformationDataSet TheResults = new ResetInformationDataSet();
			ResetInformationDataSet AllResults = new ResetInformationDataSet();
			try
			{
				string szRelativeDN = "ou=USERS";
				if(oOptions.Sid != null && oOptions.Sid != "")
					szRelativeDN = "cn="+oOptions.Sid+","+szRelativeDN;

				string strFilterAccount = "(ObjectClass=dorvinor-ssrresetinfo)";
				if(DateTime.MinValue != oOptions.StartDate && DateTime.MaxValue != oOptions.EndDate)
				{
					strFilterAccount = "(&"+strFilterAccount;
					strFilterAccount += "(whenCreated>=" + oOptions.StartDate.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
					strFilterAccount += "))";

					strFilterAccount = "(&"+strFilterAccount;
					strFilterAccount += "(whenCreated<=" + oOptions.EndDate.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
					strFilterAccount += "))";
				}

				SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Subtree,strFilterAccount);

				foreach(SearchResult oResult in oResults)
				{
					LoadFromXml(TheResults,oResult.Properties["dorvinor-ssrattribute"][0].ToString());
					// The row is added first and UserNameSelect is set on the added row, using the
					// ResetInfo segment of the path to find the SID.
					ResetInformationDataSet.ResetInformationRow NewRow = (ResetInformationDataSet.ResetInformationRow)AddRowToDataSet(AllResults, TheResults.ResetInformation[0].ItemArray);
					NewRow.UserNameSelect = UnManagedWindowsFunctions.GetAccountName(this.GetSidFromPath(oResult.Path,false));
				}
				oResults.Dispose();
				CopyRowsToDataSet(ResetInformation,AllResults.ResetInformation.Select(strFilter,strSort));
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end GetResetInformation

		//------------------------------------------------------------------
		public override bool UserExist(string theUser)
		{
			// does the object exist
			string strPath = GetAbsolutePath("cn="+theUser+",ou=USERS");

			// A user exists when cn=<theUser>,ou=USERS under the root exists; the name must be the
			// one AddUser used, the SID from the user dataset.
			try
			{
				if(DirectoryEntry.Exists(strPath))
				{
					return true;
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
			return false;
		}//end UserExist

		//------------------------------------------------------------------
		public override void AddUser(ref CUserInformation theUser, bool bEnrolled)
		{
			// Creates the user entry named by the SID in the first UserInformation row and fails
			// with StorageDataExistsError if it already exists; the entry holds the user XML and
			// the enrolled flag as "TRUE" or "FALSE".
			string strSid = theUser.m_UserInformationDataSet.UserInformation[0].strSid;
			string szElementPath = "cn="+strSid+",ou=USERS";

			try 
			{
				// does the object exist
				string strPath = GetAbsolutePath(szElementPath);

				if(DirectoryEntry.Exists(strPath))
				{
					throw(new CPresistenceStorageExceptions(PresistenceStorage.CPresistenceMedium.m_strExistError,PresistenceStorage.PersistenceStorageResults.StorageDataExistsError));
				}
				StringDictionary attribs = new StringDictionary();
				attribs.Add("dorvinor-ssrattribute",theUser.m_UserInformationDataSet.GetXml());
				attribs.Add("dorvinor-ssruserenrolled",(bEnrolled ? "TRUE" : "FALSE"));
				Add("ou=USERS", "dorvinor-ssruser", attribs, "cn="+strSid);

				// The three child folders are created after the user entry because their parent
				// must exist; they carry no attributes, and the enrollment, reset and question
				// writers put their records inside them.
				attribs.Clear();
				Add(szElementPath,"dorvinor-ssrenrollmentfolder", attribs, "cn=Enrollment");
				Add(szElementPath,"dorvinor-ssrresetfolder", attribs, "cn=ResetInfo");
				Add(szElementPath,"dorvinor-ssruserquestionfolder", attribs, "cn=UserQuestions");
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end AddUser

		//------------------------------------------------------------------
		public override void WriteUser(ref CUserInformation theUser, bool bEnrolled)
		{
			// Updates the enrolled flag and XML of an existing user; unlike AddUser it never
			// creates, and a missing entry gives StorageUserNotFound.
			string strSid = theUser.m_UserInformationDataSet.UserInformation[0].strSid;
			string strPath = GetAbsolutePath("cn="+strSid+",ou=USERS");
			try
			{
				// does the object exist
				if(DirectoryEntry.Exists(strPath))
				{
					StringDictionary attribs = new StringDictionary();
					attribs.Add("dorvinor-ssruserenrolled",(bEnrolled ? "TRUE" : "FALSE"));
					attribs.Add("dorvinor-ssrattribute",theUser.m_UserInformationDataSet.GetXml());
					Modify(strPath,attribs);
				}
				else
				{
					throw(new CPresistenceStorageExceptions(PresistenceStorage.CPresistenceMedium.m_strNoUser,PresistenceStorage.PersistenceStorageResults.StorageUserNotFound));
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteUser

		//------------------------------------------------------------------
		public override bool IsUserEnrolled(string strUserName)
		{
			// Any failure, a missing user or attribute included, yields false; the flag is
			// compared after ToUpper, so "true" counts as well.
			try
			{
				string szRelativeDN = "cn="+strUserName+",ou=USERS";
				SearchResult oResult;
				using(SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssruserenrolled"},SearchScope.Base))
					oResult = oResults[0];
				String strEnrolled = oResult.Properties["dorvinor-ssruserenrolled"][0].ToString().ToUpper();
				if(strEnrolled == "TRUE" )
				{
					return true;
				}

			}
			catch
			{
			}
			return false;
		}//end IsUserEnrolled

		//------------------------------------------------------------------
		public override void WriteUserQuestion(string strUserName, ref UserQuestionInformationDataSet UserInformation)
		{
			// Null input does nothing and the user must exist. Each row is stored alone under the
			// user's UserQuestions folder as cn=<QUID>, with a new GUID on the copy when QUID is
			// empty.
			if(UserInformation == null)
				return;

			try
			{
				if(false == UserExist(strUserName))
				{
					throw new CPresistenceStorageExceptions(m_strNoUser,PersistenceStorageResults.StorageUserNotFound);
				}
				// Create some local variables, so we can load in resutlts from above
				UserQuestionInformationDataSet TempResults = new UserQuestionInformationDataSet();
				StringDictionary attribs = new StringDictionary();

				for(int i = 0; i<UserInformation.UserQuestionInformation.Count; ++i)
				{
					// clear temp results
					TempResults.Clear();
					// add current questions to temp results
					AddRowToDataSet(TempResults,UserInformation.UserQuestionInformation[i].ItemArray);
					// add guidies as needed.
					if((TempResults.UserQuestionInformation[0].IsQUIDNull())||
						(TempResults.UserQuestionInformation[0].QUID.Length==0))
					{
						TempResults.UserQuestionInformation[0].QUID = Guid.NewGuid().ToString();
					}
					
					// turn dataset into XML for ADAM
					attribs.Clear();
					attribs.Add("dorvinor-ssrattribute",TempResults.GetXml());

					Add("cn=UserQuestions,cn="+strUserName+",ou=USERS", "dorvinor-ssrquestions",attribs, "cn="+TempResults.UserQuestionInformation[0].QUID);
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end WriteUserQuestion

		//------------------------------------------------------------------
		public override void GetAllUser(ref UserInformationDataSet UserDataSet, string strFilter, string strSort)
		{
			// Reads every direct child of ou=USERS and builds one summary row per user: user name
			// and lockout values from the stored XML, the SID from the entry's name attribute and
			// bEnrolled from the flag. Rows are filtered and sorted, then appended to the caller's
			// table.
			UserInformationDataSet resultsDS = new UserInformationDataSet();
			UserInformationDataSet.UserInformationRow newRow = null;
			try
			{
				// DoSearch ou=USERS
				string szRelativeDN = "ou=USERS";
				SearchResultCollection oResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssruserenrolled","dorvinor-ssrattribute","name"},SearchScope.OneLevel);

				foreach(SearchResult oResult in oResults)
				{
					// read back child container
					// Create some local variables, so we can load in resutlts from above
					UserInformationDataSet TempResults = new UserInformationDataSet();
					
					// load back some values into local variables
					LoadFromXml(TempResults, oResult.Properties["dorvinor-ssrattribute"][0].ToString());
					
					string strUserName = TempResults.UserInformation[0].strUserName;
					string strUser = oResult.Properties["name"][0].ToString();
					String strEnrolled = oResult.Properties["dorvinor-ssruserenrolled"][0].ToString().ToUpper();

					newRow = resultsDS.UserInformation.NewUserInformationRow();
					newRow.strUserName = strUserName;
					newRow.strSid = strUser;			
					newRow.bEnrolled = strEnrolled == "TRUE" ? true : false;

					// Lockout fields are copied only when present, leaving them null in the
					// summary row otherwise.
					if(!TempResults.UserInformation[0].IsLockoutCountNull())
						newRow.LockoutCount = TempResults.UserInformation[0].LockoutCount;

					if(!TempResults.UserInformation[0].IsLockOutTimeNull())
						newRow.LockOutTime = TempResults.UserInformation[0].LockOutTime;

					resultsDS.UserInformation.AddUserInformationRow(newRow);
				}
				oResults.Dispose();
				
				UserInformationDataSet.UserInformationDataTable oUserInfo = resultsDS.UserInformation;
				UserInformationDataSet.UserInformationRow[] theUserRows = (UserInformationDataSet.UserInformationRow[])oUserInfo.Select(strFilter,strSort);
				for(int i =0; i<theUserRows.Length; ++i)
				{
					UserInformationDataSet.UserInformationRow newUserRow = UserDataSet.UserInformation.NewUserInformationRow();
					newUserRow.ItemArray = theUserRows[i].ItemArray;
					UserDataSet.UserInformation.AddUserInformationRow(newUserRow);
				}
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
		}//end GetAllUser
		
	
		//------------------------------------------------------------------
		public override void GetUserQuestion(ref CUserInformation UserInformation, string strUserName)
		{
			// building this string once, so I don't need to do it again
			string szRelativeDN = "cn="+strUserName+",ou=USERS";
			// Loads the user's XML into m_UserInformationDataSet, creating it if null, then
			// replaces m_UserQuestionDataSet's rows with one row per question object directly
			// under the user's UserQuestions folder.
			try
			{
				//just checking to see if this user exists in the database; raise and exception if they don't 
				string strUserPath = GetAbsolutePath(szRelativeDN);
				if(!DirectoryEntry.Exists(strUserPath))
				{
					throw new CPresistenceStorageExceptions(m_strNoUser, PersistenceStorageResults.StorageUserNotFound);
				}
				// DoSearch...
				SearchResult oUserResult;
				using(SearchResultCollection oUserResults = DoSearch(szRelativeDN,new string[]{"dorvinor-ssrattribute"},SearchScope.Base))
					oUserResult = oUserResults[0];

				if(null==UserInformation.m_UserInformationDataSet)
				{
					UserInformation.m_UserInformationDataSet = new UserInformationDataSet();
				}

				LoadFromXml(UserInformation.m_UserInformationDataSet, oUserResult.Properties["dorvinor-ssrattribute"][0].ToString());
				
				// DoSearch cn=UserQuestions,cn=<strUserName>,ou=USERS
				string szRelativeQuestionDN = "cn=UserQuestions,cn="+strUserName+",ou=USERS";
				SearchResultCollection oResults = DoSearch(szRelativeQuestionDN,new string[]{"dorvinor-ssrattribute"},SearchScope.OneLevel, "(objectClass=dorvinor-ssrquestions)");

				if(null == UserInformation.m_UserQuestionDataSet)
				{
					UserInformation.m_UserQuestionDataSet = new UserQuestionInformationDataSet();
				}
				else
				{
					// Existing question rows are cleared so the result holds only what the
					// directory has now.
					UserInformation.m_UserQuestionDataSet.Clear();
				}
				// create a temporary storage container
				UserQuestionInformationDataSet tempRetainer = new UserQuestionInformationDataSet();

				UserQuestionInformationDataSet.UserQuestionInformationRow newRow;
				foreach(SearchResult oSearch in oResults)
				{
					tempRetainer.Clear();
					// load all of the results into the local temporary retainer
					LoadFromXml(tempRetainer, oSearch.Properties["dorvinor-ssrattribute"][0].ToString());
					// write out the overall results
					newRow = UserInformation.m_UserQuestionDataSet.UserQuestionInformation.NewUserQuestionInformationRow();
					newRow.ItemArray = tempRetainer.UserQuestionInformation[0].ItemArray;
					UserInformation.m_UserQuestionDataSet.UserQuestionInformation.AddUserQuestionInformationRow(newRow);
				}
				oResults.Dispose();
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end GetUserQuestion

		//------------------------------------------------------------------
		public override void DeleteUserQuestions(string strUserName, ref UserQuestionInformationDataSet UserQuestion)
		{
			// Deletes the object for the first row, then removes that row from the caller's table,
			// until the table is empty; after an error the deleted rows are gone from both and the
			// failing row is still first.
			try
			{
				while(UserQuestion.UserQuestionInformation.Count!=0)
				{
					string strPath = "cn="+UserQuestion.UserQuestionInformation[0].QUID+",cn=UserQuestions,cn="+strUserName+",ou=USERS";
					Delete(GetAbsolutePath(strPath));
					UserQuestionInformationDataSet.UserQuestionInformationDataTable userQuestions =UserQuestion.UserQuestionInformation;
					userQuestions.RemoveUserQuestionInformationRow(UserQuestion.UserQuestionInformation[0]);
				}
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end DeleteUserQuestions

		//------------------------------------------------------------------
		public override void DeleteUsers(StringCollection theUsers)
		{
			// DeleteTree removes the user entry together with its Enrollment, ResetInfo and
			// UserQuestions children. A name leaves theUsers only after its delete succeeds; a
			// not-found error becomes an incomplete-data or transaction error depending on whether
			// names remain, and other COM errors are mapped by ProcessException.
			while(theUsers.Count!=0)
			{
				string strPath = GetAbsolutePath("cn="+theUsers[0]+",ou=USERS");
				try
				{
					// for longhorn
					GetDirectoryEntry(strPath).DeleteTree();
					// also deletes sub branch
					theUsers.RemoveAt(0);
				}
				catch(System.Runtime.InteropServices.COMException oComException)
				{
					CPresistenceStorageExceptions oException = ProcessException(oComException);
					if(PersistenceStorageResults.StorageDataNotFound == oException.theErrorCode )
					{
						CPresistenceStorageExceptions excep;
						if(theUsers.Count != 0)
						{
							excep = new CPresistenceStorageExceptions(m_strPartialUpdate);
							excep.theErrorCode = PersistenceStorageResults.StorageIncompleteData;
						}
						else
						{
							excep = new CPresistenceStorageExceptions(m_strFailedUpdate);
							excep.theErrorCode = PersistenceStorageResults.StorageTransactionError;
						}
						throw excep;
					}
					throw oException;
				}
			}	
		}//end DeleteUsers

		//------------------------------------------------------------------
		private void DeleteEnrollmentOrReset(DateTime oStartTime, DateTime oEndTime, string theObject)
		{
			// Unlike the readers, both time bounds are applied on every call, so DateTime.MinValue
			// and MaxValue are formatted as real dates. Each matching object under ou=USERS is
			// located by distinguishedName and removed through its parent's Children collection.
			string strPath = "ou=USERS";
			string strFilterAccount = "(ObjectClass="+theObject+")";
			// create base query
			strFilterAccount = "(&"+strFilterAccount;
			strFilterAccount += "(whenCreated>=" + oStartTime.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
			strFilterAccount += "))";

			// create base query
			strFilterAccount = "(&"+strFilterAccount;
			strFilterAccount += "(whenCreated<=" + oEndTime.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
			strFilterAccount += "))";

			try
			{
				string strAttrib = "distinguishedName";
				SearchResultCollection oResults = DoSearch(strPath,new string[]{strAttrib},SearchScope.Subtree,strFilterAccount);

				string strdn;
				DirectoryEntry entry;
				foreach(SearchResult oResult in oResults)
				{
					strdn = GetConnectString();
					strdn += "/";
					strdn += oResult.Properties[strAttrib][0].ToString();
					// Built from the plain path, so this entry does not take its
					// AuthenticationType from GetAuthTypes.
					entry = new DirectoryEntry(strdn);
					entry.Parent.Children.Remove(entry);
					entry.CommitChanges();
				}
				oResults.Dispose();
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			catch(CPresistenceStorageExceptions oStorageException)
			{
				throw oStorageException;
			}
		}//end DeleteEnrollmentOrReset

		//------------------------------------------------------------------
		/// <summary>
		/// ProcessException
		/// </summary>
		/// <param name="ComException"></param>
		/// <returns></returns>
		private CPresistenceStorageExceptions ProcessException(System.Runtime.InteropServices.COMException ComException)
		{
			// Maps three COM codes to storage error codes with the base class's messages; any
			// other code gives an exception whose text is the COM message followed by the signed
			// decimal code, so E_SERVER_DOWN, 0x8007203A, would show "(-2147016646)".
			int theErr = ComException.ErrorCode;

			if(E_UNSPECIFIED_ERROR == theErr)
			{
			     	CPresistenceStorageExceptions oReturnException  = new CPresistenceStorageExceptions(m_strNotConnected);
				oReturnException.theErrorCode = PersistenceStorageResults.StorageNotConnectedError;
                			return oReturnException;
			}
			
			if(E_REFERRAL == theErr)
			{
			     	CPresistenceStorageExceptions oReturnException  = new CPresistenceStorageExceptions(m_strInvalidRoot);
				oReturnException.theErrorCode = PersistenceStorageResults.StorageRootDNError;
                			return oReturnException;
			}

			if(E_NO_SUCH_OBJECT == theErr)
			{
                		CPresistenceStorageExceptions oReturnException  = new CPresistenceStorageExceptions(m_strDataNotFound);
				oReturnException.theErrorCode = PersistenceStorageResults.StorageDataNotFound;
                			return oReturnException;
			}
			return new CPresistenceStorageExceptions(ComException.Message + " (" +theErr+ ")");
		}//end ProcessException

		//------------------------------------------------------------------
		private DirectorySearcher Search(string strPath, SearchScope theScope, string[] strAttributes, string strFilter)
		{
			// Builds a searcher rooted at strPath; PageSize 256 makes the server page its results,
			// so FindAll can return more entries than one page holds. An empty filter keeps the
			// searcher's default of (objectClass=*).
			DirectorySearcher oDirSearch;
			try
			{
				oDirSearch = new DirectorySearcher(GetDirectoryEntry(strPath));
				oDirSearch.SearchScope = theScope;
				oDirSearch.PageSize = 256;
				if(0 != strFilter.Length)
				{
					oDirSearch.Filter = strFilter;
				}
				oDirSearch.PropertiesToLoad.AddRange(strAttributes);
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			return oDirSearch;
		}

		//------------------------------------------------------------------
		private void Modify(string strPath, StringDictionary theAttributes)
		{
			try
			{
				// Each dictionary entry replaces the whole value of that attribute with one
				// string, and all changes go out in one CommitChanges; StringDictionary stores
				// keys in lower case, which LDAP attribute names accept.
				DirectoryEntry oDE = GetDirectoryEntry(strPath);
				oDE.AuthenticationType = GetAuthTypes();

				// Set each attribute in the string dictionary
				PropertyValueCollection Attribute;
				foreach(System.Collections.DictionaryEntry attrib in theAttributes)
				{
					Attribute = oDE.Properties[(string)attrib.Key] ;
					Attribute.Value = (string)attrib.Value;
				}
				oDE.CommitChanges();
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
		}

		private string GetConnectString()
		{
			return "LDAP://" + m_szServer + ":" + m_nPort.ToString();
		}

		private AuthenticationTypes GetAuthTypes()
		{
			// Secure binds with the current Windows identity; when UseSSL is set, Encryption also
			// puts SSL on the channel.
			if(m_bUseSSL)
				return AuthenticationTypes.Secure | AuthenticationTypes.Encryption;
			else
				return AuthenticationTypes.Secure;
		}

		//------------------------------------------------------------------
		private void Add(string strRelativePath, string strClassName, StringDictionary theAttributes,string strObjectName)
		{
			try
			{
				string strParentAbsolutePath;
				string strThisAbsolutePath = GetAbsolutePath(strObjectName, strRelativePath);
				if(DirectoryEntry.Exists(strThisAbsolutePath))
				{
					// we don't want to add it, it already exists
					// but now we want to change it
					Modify(strThisAbsolutePath, theAttributes);
					return;
				}
				strParentAbsolutePath = GetAbsolutePath(strRelativePath);

				DirectoryEntries entries  = GetDirectoryEntry(strParentAbsolutePath).Children;
				
				// The child is not stored until CommitChanges, so the attributes set below go out
				// with the create in one request.
				DirectoryEntry newEntry = entries.Add(strObjectName, strClassName);
				newEntry.AuthenticationType = GetAuthTypes();
				foreach(System.Collections.DictionaryEntry attrib in theAttributes)
				{
					PropertyValueCollection newattrib = newEntry.Properties[(string)attrib.Key] ;
					newattrib.Value = (string)attrib.Value;
				}

				newEntry.CommitChanges();
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
		}//end Add

		//------------------------------------------------------------------
		private void Delete(string strPath)
		{
			try
			{
				// DeleteTree also removes any children, so deleting a container needs no separate
				// pass over its contents.
				GetDirectoryEntry(strPath).DeleteTree() ;
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
		}//end Delete

        // the path holds ...,CN=Enrollment,CN=<sid>,... or ...,CN=ResetInfo,CN=<sid>,...
        // returns the <sid> part of the path
        private string GetSidFromPath(string strPath, bool bEnrollment)
        {
            // Trace: for ".../CN=<id>,CN=Enrollment,CN=S-1-5-21-9,OU=USERS,..." the tag is found,
            // the text after the tag and its comma starts "CN=S-1-5-21-9,OU=...", the next "CN="
            // is stripped and the text up to the comma gives "S-1-5-21-9". The match is
            // case-sensitive, so "cn=Enrollment" gives null, as does a path with no CN= or comma
            // after the tag.
            string strTag = "CN=";
            strTag += bEnrollment ? "Enrollment" : "ResetInfo";

            int startIndex = strPath.IndexOf(strTag);
            if(-1 == startIndex)
            {
                return null;
            }

            // cut off the beginning portion
            string strElement =  strPath.Substring(startIndex + strTag.Length + 1);
            string szCN = "CN=";

            int endIndex = strElement.IndexOf(szCN);
            if(-1 == endIndex)
            {
                return null;
            }
            //cut off the prepended CN or whatnot
            strElement = strElement.Substring(endIndex + szCN.Length);

            //find the end of the data we're interested in
            string strEndTag = ",";

            endIndex = strElement.IndexOf(strEndTag);
            if(-1 == endIndex)
            {
                return null;
            }

            //return the remaining part of our string
            strElement = strElement.Substring(0, endIndex);
            return strElement;
        }

		//------------------------------------------------------------------
		private void ParseServerString(string szServer)
		{
			// "host:636" gives host and 636; "host" alone, or an unparsable port such as "host:x",
			// gives 389.
			string[] server = szServer.Split(':');
			m_szServer = server[0];
		
			string strPort = (server.Length>1)?server[1]:"389";
			try
			{
				m_nPort = uint.Parse(strPort);
			}
			catch
			{
				m_nPort = 389;
			}
		}

		//------------------------------------------------------------------
		private bool AttemptConnection(long nTimeout)
		{
			// Probes m_szServer:m_nPort with a throwaway plain handle: set version 3, connect with
			// nTimeout seconds, and count the server reachable unless the result is one of the
			// three down codes. The handle is unbound whenever ldap_init returned one; a failed
			// init or version option yields false.
			bool bConnected = false;
			
			IntPtr ldap = ldap_init(m_szServer, m_nPort);

			if(ldap != IntPtr.Zero)
			{
				int ver = LDAP_PROTOCOL_VERSION3;
				GCHandle vhandle = GCHandle.Alloc(ver, GCHandleType.Pinned);
				int err = ldap_set_option(ldap, LDAP_OPT_PROTOCOL_VERSION, vhandle.AddrOfPinnedObject());
				vhandle.Free();
				if(err == LDAP_SUCCESS)
				{
					LDAP_TIMEOUT to;
					to.tv_sec = nTimeout;
					to.tv_user = 0;
					GCHandle hTimeout = GCHandle.Alloc(to, GCHandleType.Pinned);

					err = ldap_connect(ldap, hTimeout.AddrOfPinnedObject());
					hTimeout.Free();
					if(err != LDAP_CONNECT_ERROR &&
						err != LDAP_SERVER_DOWN &&
						err != LDAP_UNAVAILABLE)
						bConnected = true;
				}
			}
			
			if(ldap != IntPtr.Zero)
			{
				ldap_unbind(ldap);
				ldap = IntPtr.Zero;
			}

			return bConnected;
		}

		//------------------------------------------------------------------
		private void FindServer(ref string strRootRegistryPath)
		{
			// Open Servers key
			RegistryKey theServers = Registry.LocalMachine.OpenSubKey(strRootRegistryPath + "\\" + CDefines.m_ServersKey);
			
			// Open default connection timeout, if any
			long lDefTimeout = LDAP_CONNECT_DEFAULT_TIMEOUT;
			// A Timeout value overrides the default seconds; int.Parse throws on non-numeric text.
			object timeout = theServers.GetValue("Timeout");
			if(timeout != null)
				lDefTimeout = int.Parse(timeout.ToString());

			// Tries Server1, Server2 and onward up to ValueCount names and stops at the first
			// reachable one. With values Timeout, Server1 and Server2, ValueCount is 3, so Server3
			// is also looked up and skipped as absent. If none answers, the last parsed server
			// stays in m_szServer and m_nPort.
			for(int lIndex = 1; lIndex < theServers.ValueCount + 1; ++lIndex)
			{
				string szValueName = "Server" + lIndex.ToString();
				object oServerName = theServers.GetValue(szValueName);
				if(oServerName != null)
				{
					ParseServerString(oServerName.ToString());
					bool bConnected = AttemptConnection(lDefTimeout);
					if(bConnected)
					{
						// server has been set up 
						break;
					}
				}
			}

			theServers.Close();
		}

		private string GetAbsolutePath(string szRelativeDN /* of the form "cn=something,cn=otherthings,... */)
		{
			string szPath = GetConnectString();
			szPath += "/";
			szPath += szRelativeDN;
			if(szRelativeDN != "")
				szPath += ",";
			szPath += m_szRootDN;
			return szPath ;
		}

		private string GetAbsolutePath(string szObjectName, string szParentRelativeDN)
		{
			// Joins object name and parent with a comma, or uses the object alone when its parent
			// is the root itself.
			if(szParentRelativeDN == "")
			{
				return GetAbsolutePath(szObjectName); 
			}
			else
				return GetAbsolutePath(szObjectName + "," + szParentRelativeDN);
		}

		private SearchResultCollection DoSearch(string szRelativeDN, string[] oAttribs, SearchScope nScope)
		{
			return DoSearch(szRelativeDN, oAttribs, nScope, "");
		}

		private SearchResultCollection DoSearch(string szRelativeDN, string[] oAttribs, SearchScope nScope, string szFilter)
		{
			// The searcher is disposed but the returned collection is not; callers dispose it
			// themselves, as the loops above do after iterating.
			using(DirectorySearcher oDirSearch = Search(GetAbsolutePath(szRelativeDN),nScope,oAttribs,szFilter))
				return oDirSearch.FindAll();
		}

		private Stream StringToStream(string szData)
		{
			// StreamWriter encodes as UTF-8; GetBuffer returns the whole internal buffer, which
			// can be longer than the data, so SetLength trims the copy to the bytes actually
			// written before the writer and first stream are closed.
			MemoryStream ms = new MemoryStream();
			StreamWriter sw = new StreamWriter(ms);
			sw.Write(szData);
			sw.Flush();
			MemoryStream returnStream = new MemoryStream(ms.GetBuffer());
			returnStream.SetLength(ms.Length);
			//then close the writer
			sw.Close();
			return returnStream; 
		} // end of StringToStream

		private DirectoryEntry GetDirectoryEntry(string szPath)
		{
			DirectoryEntry newEntry = new DirectoryEntry(szPath);

			newEntry.AuthenticationType = GetAuthTypes();
			return newEntry;
		}

		private void LoadFromXml(DataSet oDataSet, string szXml)
		{
			Stream strm = StringToStream(szXml);
			// Clearing first means each load replaces the dataset's rows, which the loops above
			// rely on when they read row 0 after every call.
			oDataSet.Clear();
			oDataSet.ReadXml(strm);
			strm.Close();
		}

		private DataRow AddRowToDataSet(DataSet oDataSet, object[] oRowValues)
		{
			// Targets the first table of the dataset; the values must match its columns in order.
			return oDataSet.Tables[0].Rows.Add(oRowValues);
		}

		private void CopyRowsToDataSet(DataSet oDataSet, DataRow[] oRows)
		{
			// Appends copies of the rows; the target is not cleared, so repeated calls accumulate.
			foreach(DataRow oRow in oRows)
			{
				AddRowToDataSet(oDataSet, oRow.ItemArray);
			}
		}

		public override void ExtendSchema(string szUserName, string szPassword)
		{
			// Opens the file GetSchemaFile locates; an empty path or missing file surfaces as a
			// wrapped exception. The reader's stream goes to ADAMSchemaExtender with server, port,
			// credentials and SSL, and is closed after Extend returns.
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(GetSchemaFile());
			}
			catch(Exception e)
			{
				throw new Exception("Error while opening schema file: " + e.Message );
			}

			ADAMSchemaExtender extender = new ADAMSchemaExtender(m_szServer, m_nPort, szUserName, szPassword, m_bUseSSL, sr.BaseStream);
			extender.Extend();
			sr.Close();
		}

		private string GetSchemaFile()
		{
			// this implementation has to open the schema file 
			// from a non-standard path because we don't want to copy the schema
			// into the Common Client Folder (this would create a version conflict 
			// whenever we need to upgrade that file)
			string szBase = AppDomain.CurrentDomain.BaseDirectory;
			string path = szBase.ToLower();
			// The base directory is searched lowercased. For example,
			// "c:\app\WebServices\bin\" gives "c:\app\WebServices\adamschema.ldf". The
			// forward-slash form is tried first.
			int i = path.IndexOf(PATH_FIND);
			string replace = PATH_REPLACE;
			if(i<0)
			{
				replace = PATH_REPLACE2;
				i = path.IndexOf(PATH_FIND2);
				if(i<0)
					return string.Empty;
			}
			// Both markers are 13 characters, so PATH_FIND.Length cuts correctly for either: the
			// prefix keeps szBase's own casing up to and including the marker, and replace minus
			// its first 13 characters adds "adamschema.ldf".
			return szBase.Substring(0, i + PATH_FIND.Length) + replace.Substring(PATH_FIND.Length);
		}

		public override void CreateMainObject(string szUserName, string szPassword)
		{
			// Nothing is created when the configured root DN equals the directory's naming
			// context, ignoring case. Otherwise each node the walker yields whose CurrentDN does
			// not exist is created as CN of class ObjectType under ParentDN with the supplied
			// credentials, and an already-exists error is ignored.
			string szDirectoryRoot = GetDirectoryRoot(szUserName, szPassword);
			if(m_szRootDN.ToLower() == szDirectoryRoot.ToLower())
				return;

			DNWalker walker = new DNWalker(m_szRootDN);
			if(!walker.SetDirectoryRoot(szDirectoryRoot))
				throw new Exception("Unable to find the specified storage location.");
			while(walker.NextNode())
			{
				if(!DirectoryEntry.Exists(GetConnectString() + "/" + walker.CurrentDN))
				{
					DirectoryEntry entry = new DirectoryEntry(GetConnectString() + "/" + walker.ParentDN, szUserName, szPassword, GetAuthTypes());
					try
					{
						DirectoryEntry newEntry = entry.Children.Add(walker.CN, walker.ObjectType);
						newEntry.CommitChanges();
						newEntry.Close();
					}
					catch(System.Runtime.InteropServices.COMException e)
					{
						if(e.ErrorCode != ADS_ALREADY_EXIST)
							throw e;
					}
					entry.Close();
				}
			}
		}

		private string GetDirectoryRoot(string szUserName, string szPassword)
		{
			// Returns the cached value when set. Otherwise the RootDSE, empty DN at base scope, is
			// read over native LDAP and the first namingContexts value that is neither the
			// configuration nor the schema context is taken and cached; for contexts config,
			// schema and O=App the result is O=App. The shared handle is disconnected afterwards.
			if(m_szNamingContext != null && m_szNamingContext != "")
				return m_szNamingContext;
			
			_ldap_connect(m_szServer, m_nPort, (m_bUseSSL ? 1 : 0), szUserName, szPassword);
			
			IntPtr res = Search("", LDAP_SCOPE_BASE, NO_FILTER);
			IntPtr entry = ldap_first_entry(_ldap, res);
			if(entry != IntPtr.Zero)
			{
				string szConfigurationNamingContext = _ldap_get_value(entry, "configurationNamingContext");
				string szSchemaNamingContext = _ldap_get_value(entry, "schemaNamingContext");
				string[] ctx = _ldap_get_values(entry, "namingContexts");
				foreach(string val in ctx)
				{
					if(val != szConfigurationNamingContext && val != szSchemaNamingContext)
					{
						m_szNamingContext = val;
						break;
					}
				}
			}

			// free memory
			ldap_msgfree(res);
			_ldap_disconnect();

			return m_szNamingContext;
		}

		public override void SetStorageSecurity(string szGrantee, string szUserName, string szPassword)
		{
			try
			{
				// Takes the native-LDAP descriptor rewrite when IsAD is false and the ADSI ACE add
				// otherwise; a false from SetSecurityOnADAM becomes StorageSecurityError, and COM
				// errors from either route are mapped by ProcessException.
				if(!IsAD())
				{
					if(!SetSecurityOnADAM(szGrantee, szUserName, szPassword))
					{
						CPresistenceStorageExceptions excep = new CPresistenceStorageExceptions(PresistenceStorage.CPresistenceMedium.m_strADAMSecurity,PresistenceStorage.PersistenceStorageResults.StorageSecurityError);
						throw excep;
					}
				}
				else
				{
					SetSecurityOnAD(szGrantee);
				}
			}
			catch(System.Runtime.InteropServices.COMException oComException)
			{
				throw ProcessException(oComException);
			}
			catch(CPresistenceStorageExceptions oStoragException)
			{
				throw oStoragException;
			}
		}

		public override void CreateChildObjects(string szUserName, string szPassword)
		{
			// Creates ou=SystemQuestions and ou=Users under the root DN with the supplied
			// credentials. Each create is tried on its own and an already-exists error is ignored,
			// so running this again changes nothing; other COM errors are rethrown.
			DirectoryEntry entry = new DirectoryEntry(GetConnectString() + "/" + m_szRootDN, szUserName, szPassword, GetAuthTypes());
			try
			{
				DirectoryEntry newEntry = entry.Children.Add(CN_SYSTEM_QUESTIONS, CLASS_OU);
				newEntry.CommitChanges();
			}
			catch(System.Runtime.InteropServices.COMException e)
			{
				if(e.ErrorCode != ADS_ALREADY_EXIST)
					throw e;
			}

			try
			{
				DirectoryEntry newEntry = entry.Children.Add(CN_USERS, CLASS_OU);
				newEntry.CommitChanges();
			}
			catch(System.Runtime.InteropServices.COMException e)
			{
				if(e.ErrorCode != ADS_ALREADY_EXIST)
					throw e;
			}
		}
	}// end class CAdamExtension
}// end namespace AdamExtension
