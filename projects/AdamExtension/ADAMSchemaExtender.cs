/*
 * Extends the schema of an AD LDS (ADAM) directory by reading LDIF-style entries from a stream and
 * adding each one under the schema naming context through the native wldap32 LDAP API. Extend
 * drives the whole run. It opens and binds an LDAP session with _ldap_connect, finds the schema DN
 * with GetSchemaDN (trying ADSI first and falling back to a rootDSE search), then hands the stream
 * to DoExtendSchema. DoExtendSchema parses entries with GetNextEntry and ProcessEntryItem, builds
 * pinned LDAPMod arrays with CAdamExtension helpers, and calls ldap_add_s or RefreshSchema. The
 * session handle _ldap and the schema stream are shared state, and CleanUp releases both.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.DirectoryServices;

namespace AdamExtension
{
    /// <summary>
    /// An instance serves a single run: Extend and every failure path in _ldap_connect close the
    /// schema stream passed to the constructor, so a second Extend call on the same instance would
    /// read from a closed stream.
    /// </summary>
    public class ADAMSchemaExtender
    {
        //
        // LDAP API declarations
        //
        #region 3rd-party LDAP API function declarations

        [DllImport("wldap32.dll")]
        public static extern int ldap_add_s(
            System.IntPtr ld,                 // session handle
            string dn,                 // pointer to DN
            System.IntPtr attrs           // list of entry attributes
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_bind_s(
            System.IntPtr ld,                 // session handle
            System.IntPtr dn,                 // pointer to the user name string                              
            System.IntPtr credential,         // pointer to the authentication information
            int method                   // authentication method
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_connect(
            System.IntPtr ld,                 // session handle
            System.IntPtr timeout             // pointer to a LDAP_TIMEVAL structure
        );

        [DllImport("wldap32.dll")]
        public static extern System.IntPtr ldap_first_entry(
            System.IntPtr ld,                 // session handle
            System.IntPtr msg                 // pointer to a search result
        );

        /// <summary>
        /// Bound to the native ldap_get_values under a second managed name; it returns a
        /// null-terminated array of string pointers, and _ldap_get_values walks that whole array.
        /// </summary>
        [DllImport("wldap32.dll", EntryPoint = "ldap_get_values")]
        public static extern System.IntPtr ldap_get_multi_value(
            System.IntPtr ld,                 // session handle
            System.IntPtr entry,              // pointer to an LDAP message entry
            string attr                  // multi-value attribute in entry
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_get_option(
            System.IntPtr ld,                // handle to an LDAP connection
            int option,                      // option to get
            out int val                      // receives the option value
        );

        /// <summary>
        /// Same native entry point as ldap_get_multi_value; _ldap_get_value reads only the first
        /// pointer of the returned array.
        /// </summary>
        [DllImport("wldap32.dll", EntryPoint = "ldap_get_values")]
        public static extern System.IntPtr ldap_get_single_value(
            System.IntPtr ld,                 // session handle
            System.IntPtr entry,              // pointer to an LDAP message entry
            string attr                  // single value attribute in entry
        );

        [DllImport("wldap32.dll", EntryPoint = "ldap_get_values_len")]
        public static extern System.IntPtr ldap_get_values_len(
            System.IntPtr ld,                 // session handle
            System.IntPtr entry,              // pointer to an LDAP message entry
            string attr                  // OCTET STRING attribute in entry
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_msgfree(
            System.IntPtr msg                 // response buffer
        );

        [DllImport("wldap32.dll", EntryPoint = "ldap_modify_s")]
        public static extern int ldap_modify_s(
            System.IntPtr ld,                 // session handle
            string dn,                 // DN of the object
            System.IntPtr modify              // pointer to null-terminated list of modifications
        );


        [DllImport("wldap32.dll")]
        public static extern System.IntPtr ldap_next_entry(
            System.IntPtr ld,                 // session handle
            System.IntPtr msg                 // handle to the message
        );

        [DllImport("wldap32.dll", EntryPoint = "ldap_search_s")]
        public static extern int ldap_search_s(
            System.IntPtr ld,                       // session handle
            string search_base,               // DN of the search base
            int scope,                       // search type
            string filter,                  // LDAP search filter
            System.IntPtr attrs,                    // array of requested attributes
            int attrs_only,                  // type of return value
            out System.IntPtr result                // receives search results
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_set_option(
            System.IntPtr ld,                // handle to an LDAP connection
            int option,                      // option to set
            int val                          // new value for option
        );

        /// <summary>
        /// This private overload passes option values by address; _ldap_connect uses it with pinned
        /// ints for the protocol version and SSL options, rather than the public overload that
        /// takes the int directly.
        /// </summary>
        [DllImport("wldap32.dll", EntryPoint = "ldap_set_option")]
        private static extern int ldap_set_option(
            System.IntPtr ld,                // handle to an LDAP connection
            int option,                      // option to set
            System.IntPtr val                // pointer to the new value for option
        );



        /// <summary>
        /// The last argument is 1 when m_bUseSSL is set and 0 otherwise, as computed in
        /// _ldap_connect.
        /// </summary>
        [DllImport("wldap32.dll", EntryPoint = "ldap_sslinit")]
        public static extern System.IntPtr ldap_sslinit(string server, uint port, int secure);

        [DllImport("wldap32.dll")]
        public static extern int ldap_unbind(
            System.IntPtr ld                  // session handle
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_value_free(
            System.IntPtr vals                // pointer to null-termianted list of values
        );

        [DllImport("wldap32.dll")]
        public static extern int ldap_value_free_len(
            System.IntPtr vals                // pointer to null-terminated list of berval structures
        );

        #endregion

        ///
        /// LDAP API constants used in ADAM scheam export & extension
        /// 
        #region LDAP API constants

        protected const int LDAP_ALREADY_EXISTS = 68;
        /// <summary>
        /// Used with a SEC_WINNT_AUTH_IDENTITY credential block in ldap_bind_s, so the bind takes
        /// the user, domain and password built in _ldap_connect rather than a DN.
        /// </summary>
        protected const int LDAP_AUTH_NEGOTIATE = 0x486;
        protected const int LDAP_MOD_ADD = 0x0;
        protected const int LDAP_OPT_PROTOCOL_VERSION = 0x11;           // (R/W)
        protected const int LDAP_OPT_SSL = 0x0a;
        protected const int LDAP_PROTOCOL_VERSION3 = 3;

        protected const int LDAP_SCOPE_BASE = 0x00;
        protected const int LDAP_SCOPE_ONELEVEL = 0x01;
        protected const int LDAP_SUCCESS = 0;
        /// <summary>
        /// ProcessEntryItem drops lines with this key, so changetype values never reach the
        /// attribute list sent to ldap_add_s.
        /// </summary>
        protected const string ATTR_CHANGE_TYPE = "changetype";
        protected const string ATTR_CN = "cn";
        protected const string ATTR_DEFAULT_OBJECT_CATEGORY = "defaultObjectCategory";
        protected const string ATTR_DISTINGUISHED_NAME = "distinguishedName";
        protected const string ATTR_DN = "dn";
        protected const string ATTR_NAME = "name";
        protected const string ATTR_OBJECT_CATEGORY = "objectCategory";
        protected const string ATTR_SCHEMA_UPDATE_NOW = "schemaUpdateNow";
        /// <summary>
        /// Used by the rootDSE fallback search in GetSchemaDN with base scope and an empty base DN.
        /// </summary>
        protected const string NO_FILTER = "(objectClass=*)";
        protected const int SEC_WINNT_AUTH_IDENTITY_UNICODE = 0x2;
        #endregion
        #region Private Members
        /// <summary>
        /// IntPtr.Zero means no open session; _ldap_connect returns early when it is non-zero and
        /// _ldap_disconnect resets it to zero after unbinding.
        /// </summary>
        protected System.IntPtr _ldap;          // pointer to an LDAP session
        protected string m_szServer;
        protected uint m_nPort;
        protected bool m_bUseSSL;
        protected string m_szUserName;
        protected string m_szPassword;
        /// <summary>
        /// Consumed line by line by DoExtendSchema and closed by CleanUp on both the success and
        /// failure paths of Extend.
        /// </summary>
        protected System.IO.Stream m_oSchemaFile;
        #endregion
        #region Public Methods
        public ADAMSchemaExtender(string szServer, uint nPort, string szUserName,
            string szPassword, bool bUseSSL, System.IO.Stream oSchemaFile)
        {
            // initalize data members
            m_szServer = szServer;
            m_nPort = nPort;
            m_bUseSSL = bUseSSL;
            m_szUserName = szUserName;
            m_szPassword = szPassword;
            m_oSchemaFile = oSchemaFile;
        }


        /// <summary>
        /// Because _ldap_disconnect zeroes the handle, running it here after CleanUp has already
        /// unbound the session does nothing.
        /// </summary>
        ~ADAMSchemaExtender()
        {
            // perform any cleanup here
            _ldap_disconnect();
        }

        /// <summary>
        /// The connect must come before GetSchemaDN, because its LDAP fallback searches through
        /// _ldap. A failure inside _ldap_connect runs CleanUp itself before throwing.
        /// </summary>
        public void Extend()
        {
            // error check arguments
            if (m_szServer.Length == 0)
            {
                // An empty server name stops the run before any connection is attempted or the
                // stream is touched.
                throw new System.InvalidOperationException();
            }

            // connect to server

            _ldap_connect();

            // find schemaNamingContext

            string szSchemaDN = GetSchemaDN();

            // extend schema

            try
            {
                // The server and "attributeSchema" arguments are passed along, but DoExtendSchema
                // builds every DN from the schema DN and the entry's cn alone.
                DoExtendSchema(m_szServer, szSchemaDN, m_oSchemaFile, "attributeSchema");
            }
            catch (System.Exception e)
            {
                // Closes the stream and unbinds before rethrowing, so the caller sees the error
                // with no session left open.
                CleanUp();
                throw e;
            }
            CleanUp();
        }

        /// <summary>
        /// Closes the schema stream as well as the LDAP session; every error path in _ldap_connect
        /// calls this, so the stream is gone after any connection failure.
        /// </summary>
        private void CleanUp()
        {
            m_oSchemaFile.Close();
            _ldap_disconnect();
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Returns the schemaNamingContext value from the rootDSE, or "" when both the ADSI lookup
        /// and the LDAP search find nothing.
        /// </summary>
        protected string GetSchemaDN()
        {

            string szSchemaDN = "";

            string szADSIPath = "LDAP://" + m_szServer + ":" + m_nPort.ToString() + "/RootDSE";

            try
            {

                DirectoryEntry oRootDSE = new DirectoryEntry(szADSIPath, m_szUserName, m_szPassword, GetAuthTypes());
                // Takes the first value of the attribute; the rootDSE holds a single schema naming
                // context.
                szSchemaDN = oRootDSE.Properties["schemaNamingContext"][0].ToString();
                oRootDSE.Close();
                return szSchemaDN;

            }
            catch
            {
                //
                // If we got an exception using adsi, we try to use LDAP API's instead. We may
                // still get an exception if adsi is not present or ring is not running, etc.
                //
            }


            System.IntPtr msg = System.IntPtr.Zero;
            // Fallback path: a base-scope search of the empty DN reads the rootDSE over the
            // session already bound by _ldap_connect, with a null attribute list so all attributes
            // come back.
            int ldapStatus = ldap_search_s(_ldap, "", LDAP_SCOPE_BASE, NO_FILTER, System.IntPtr.Zero, 0, out msg);
            if (ldapStatus != LDAP_SUCCESS)
            {
                if (msg != System.IntPtr.Zero)
                {
                    ldap_msgfree(msg);
                }
                // Any search error yields "", and a result buffer returned alongside the error is
                // freed first.
                return "";
            }

            System.IntPtr entry = ldap_first_entry(_ldap, msg);
            if (entry != System.IntPtr.Zero)
            {
                szSchemaDN = _ldap_get_value(entry, "schemaNamingContext");
            }
            // The value string has already been copied out by _ldap_get_value, so freeing the
            // message here does not invalidate szSchemaDN.
            ldap_msgfree(msg);
            return szSchemaDN;
        }

        /// <summary>
        /// Both choices add ServerBind, which suits a connection to a named server; the SSL case
        /// asks ADSI for encryption, and the non-SSL case asks for secure (negotiated)
        /// authentication.
        /// </summary>
        private AuthenticationTypes GetAuthTypes()
        {
            if (m_bUseSSL)
            {
                return AuthenticationTypes.Encryption | AuthenticationTypes.ServerBind;
            }
            else
            {
                return AuthenticationTypes.Secure | AuthenticationTypes.ServerBind;
            }
        }
        //
        // do the schema extension.
        //
        protected bool DoExtendSchema(
            string server,
            string schemaDN,
            System.IO.Stream attrFile,
            string objectclass)
        {

            // Reads the stream entry by entry until GetNextEntry returns null. Each entry either
            // triggers a schema cache refresh or becomes one ldap_add_s call. Returns true when
            // the stream is exhausted and throws on any add error other than already-exists.
            TextReader file = new StreamReader(attrFile);
            Hashtable table = GetNextEntry(file);
            while (table != null)
            {
                // An entry that contains a schemaUpdateNow key is treated only as a refresh
                // request, and its other attributes are not added.
                if (table[ATTR_SCHEMA_UPDATE_NOW] != null)
                {
                    RefreshSchema();
                }
                else
                {
                    // ptrs holds one LDAPMod address per kept attribute, and handles keeps the
                    // matching GCHandle arrays so they stay pinned until ldap_add_s returns.
                    ArrayList ptrs = new ArrayList();
                    ArrayList handles = new ArrayList();

                    foreach (DictionaryEntry kvp in table)
                    {
                        string attrName = kvp.Key.ToString();
                        // These keys are not sent as attributes; the DN is rebuilt from cn and the
                        // schema DN below.
                        if (attrName == ATTR_NAME ||
                            attrName == ATTR_DN ||
                            attrName == ATTR_DISTINGUISHED_NAME ||
                            attrName == ATTR_DEFAULT_OBJECT_CATEGORY ||
                            attrName == ATTR_OBJECT_CATEGORY)
                        {

                            // ignore extra attributes
                        }
                        else
                        {
                            System.IntPtr attrValuePtr;
                            System.Runtime.InteropServices.GCHandle[] handle;

                            // Each attribute's full value list becomes one LDAP_MOD_ADD
                            // modification, and the first handle's pinned address is used as that
                            // modification's pointer.
                            handle = CAdamExtension.GetLDAPMod(
                                                                attrName,
                                                                (ArrayList)kvp.Value,
                                                                LDAP_MOD_ADD);
                            attrValuePtr = handle[0].AddrOfPinnedObject();
                            ptrs.Add(attrValuePtr);
                            handles.Add(handle);
                        }
                    } //foreach

                    //
                    // add the entry
                    //

                    {
                        // For example, an entry with "cn: my-Attr" gives "CN=my-Attr," followed by
                        // the schema DN. Only the first cn value is used, and an entry without cn
                        // fails here with a null reference when the ArrayList cast yields null.
                        string dn = ATTR_CN.ToUpper() + "=" + ((ArrayList)table[ATTR_CN])[0].ToString() + "," + schemaDN;

                        CAdamExtension.ARRAY_PTR array = new CAdamExtension.ARRAY_PTR(ptrs);
                        // The pointer array is pinned so its address stays fixed while the native
                        // add reads it.
                        GCHandle arrayHandle = GCHandle.Alloc(array, System.Runtime.InteropServices.GCHandleType.Pinned);

                        int ldapReturnCode = ldap_add_s(_ldap, dn, arrayHandle.AddrOfPinnedObject());

                        // The handles are released only after ldap_add_s returns, since the native
                        // call reads through the pinned pointers.
                        arrayHandle.Free();
                        {
                            foreach (System.Runtime.InteropServices.GCHandle[] hdl in handles)
                            {
                                CAdamExtension.FreeHandles(hdl);
                            }
                        }

                        // Error 68 (already exists) is accepted, so rerunning the same file over
                        // an already extended schema continues past the existing entries.
                        if (ldapReturnCode != LDAP_ALREADY_EXISTS && ldapReturnCode != LDAP_SUCCESS)
                        {
                            throw new System.Exception("Error extending schema: 0x" + ldapReturnCode.ToString("x"));
                        }
                    }
                } //else
                table = GetNextEntry(file);
            }//while
            return true;
        }

        /// <summary>
        /// Accumulates key/value lines into a table until a "-" or blank line ends a non-empty
        /// entry. Separators seen before any data are skipped, so consecutive separators never
        /// produce empty entries. Returns null only at end of stream with nothing collected. For
        /// example, the lines "cn: a", "attributeID: 1.2", "-" yield {cn:[a], attributeID:[1.2]}.
        /// </summary>
        private Hashtable GetNextEntry(System.IO.TextReader s)
        {
            Hashtable table = new Hashtable();
            string line;
            for (line = s.ReadLine(); line != null; line = s.ReadLine())
            {
                // Trim makes lines holding only whitespace, or a dash with surrounding spaces,
                // count as separators.
                if (line.Trim() == "-" || line.Trim() == "")
                {
                    if (table.Count != 0)
                    {
                        break;
                    }
                    // else keep on being in the loop instead of returning an empty hashtable
                    continue;
                }

                // for each entry, we expect one '-' at the end of the section of data

                ProcessEntryItem(line, table, s);
            }
            if (table.Count == 0)
            {
                return null;
            }
            return table;
        }

        /// <summary>
        /// Splits a line at its first colon into key and value and appends the value to that key's
        /// list, so repeated keys such as several mayContain lines keep every value in order.
        /// </summary>
        private void ProcessEntryItem(
           string line,
           System.Collections.Hashtable hash,
           System.IO.TextReader s)
        {

            // The limit of 2 keeps any later colons in the value; "attributeID: 1.2:3" gives key
            // "attributeID" and value "1.2:3".
            string[] ar = line.Split(new Char[] { ':' }, 2);
            string key = ar[0].Trim();
            string v;
            // A line with no colon, or one ending in ": " with nothing after it, takes its value
            // from the next line of the reader, which advances the stream past that line.
            if (ar.Length == 1 || ar[1] == " ")
            {
                // go to next line
                v = s.ReadLine().Trim();
            }
            else
            {
                v = ar[1].Trim();
            }

            if (key == ATTR_CHANGE_TYPE)
            {
                // This implementation does not support delete and re-install
                return;
            }
            // Values are always stored as ArrayList, which DoExtendSchema relies on when it casts
            // kvp.Value and table[cn].
            if (hash.ContainsKey(key))
            {
                System.Collections.ArrayList values = (System.Collections.ArrayList)hash[key];
                values.Add(v);
            }
            else
            {
                System.Collections.ArrayList values = new System.Collections.ArrayList();
                values.Add(v);
                hash.Add(key, values);
            }
        }

        /// <summary>
        /// Writes schemaUpdateNow=1 to the rootDSE (empty DN) as a single-modification add so that
        /// entries added earlier can be referenced by later ones. The return code of the modify is
        /// not examined.
        /// </summary>
        private void RefreshSchema()
        {
            // GetLDAPMod is called here with a single string value, unlike the ArrayList used in
            // DoExtendSchema.
            System.Runtime.InteropServices.GCHandle[] handle = CAdamExtension.GetLDAPMod(ATTR_SCHEMA_UPDATE_NOW, "1", LDAP_MOD_ADD);
            // Only ptr1 is set, so the array carries exactly one modification.
            CAdamExtension.ARRAY_PTR array = new CAdamExtension.ARRAY_PTR();
            array.ptr1 = handle[0].AddrOfPinnedObject();
            GCHandle arrayHandle = GCHandle.Alloc(array, System.Runtime.InteropServices.GCHandleType.Pinned);

            CAdamExtension.ldap_modify_s(_ldap, "", arrayHandle.AddrOfPinnedObject());

            arrayHandle.Free();
            CAdamExtension.FreeHandles(handle);
        }

        protected void _ldap_connect()
        {
            // An existing session is reused, so repeated calls bind only once.
            if (_ldap != System.IntPtr.Zero)
            {
                return;
            }

            // A zero handle means initialization failed, and CleanUp also closes the schema stream
            // before the throw.
            _ldap = ldap_sslinit(m_szServer, m_nPort, m_bUseSSL ? 1 : 0);
            if (_ldap == System.IntPtr.Zero)
            {
                CleanUp();
                throw new System.Exception("Error initializing LDAP.");
            }

            //
            // use protocol version 3
            //

            int arg = LDAP_PROTOCOL_VERSION3;
            // The int is boxed and pinned so the native call receives a stable address, and the
            // handle is freed as soon as the option is set.
            GCHandle argHandle = GCHandle.Alloc(arg, GCHandleType.Pinned);

            int ldapStatus = ldap_set_option(_ldap, LDAP_OPT_PROTOCOL_VERSION, argHandle.AddrOfPinnedObject());
            argHandle.Free();

            if (ldapStatus != LDAP_SUCCESS)
            {
                CleanUp();
                throw new System.Exception("Error establishing LDAP connection.");
            }

            // Connects once under the protocol-version setting before the SSL option is read back.
            ldapStatus = ldap_connect(_ldap, System.IntPtr.Zero);
            if (ldapStatus != LDAP_SUCCESS)
            {
                CleanUp();
                throw new System.Exception("Server is not operational.");
            }

            // When SSL was requested but the session reports it off, the option is set to 1 and
            // then the session connects again below.
            if (m_bUseSSL)
            {
                int val = 0;
                ldapStatus = ldap_get_option(_ldap, LDAP_OPT_SSL, out val);
                if (ldapStatus != LDAP_SUCCESS)
                {
                    CleanUp();
                    throw new System.Exception("Error establishing LDAP connection.");
                }
                if (val == 0) // SSL Not Set
                {
                    // Turn the Encryption ON 
                    int sslval = 1;
                    GCHandle sslvalHandle = GCHandle.Alloc(sslval, System.Runtime.InteropServices.GCHandleType.Pinned);
                    ldapStatus = ldap_set_option(_ldap, LDAP_OPT_SSL, sslvalHandle.AddrOfPinnedObject());
                    sslvalHandle.Free();
                    if (ldapStatus != LDAP_SUCCESS)
                    {
                        CleanUp();
                        throw new System.Exception("Error establishing LDAP connection.");
                    }
                }
            }

            // This second connect runs whether or not SSL was requested.
            ldapStatus = ldap_connect(_ldap, System.IntPtr.Zero);
            if (ldapStatus != LDAP_SUCCESS)
            {
                CleanUp();
                throw new System.Exception("Server is not operational.");
            }

            // "corp\admin" gives domain "corp" and user "admin"; a name without a backslash gives
            // that name as user and an empty domain. The limit of 2 keeps any further backslashes
            // in the user part.
            string[] pieces = m_szUserName.Split(new Char[] { '\\' }, 2);
            string domain = "";
            string user = "";

            user = pieces[pieces.Length - 1];
            if (pieces.Length == 2)
            {
                domain = pieces[0];
            }
            // Pinning a string exposes its UTF-16 characters directly, which matches the UNICODE
            // flag, and the lengths below are character counts.
            GCHandle userNameHandle = GCHandle.Alloc(user, System.Runtime.InteropServices.GCHandleType.Pinned);
            GCHandle passwordHandle = GCHandle.Alloc(m_szPassword, System.Runtime.InteropServices.GCHandleType.Pinned);
            GCHandle domainHandle = GCHandle.Alloc(domain, System.Runtime.InteropServices.GCHandleType.Pinned);
            // The identity block is pinned too, because ldap_bind_s receives its address and reads
            // the three pinned string pointers through it.
            GCHandle credEntryHandle = GCHandle.Alloc(
                new CAdamExtension.SEC_WINNT_AUTH_IDENTITY
                                        {
                                            user = userNameHandle.AddrOfPinnedObject(),
                                            user_length = user.Length,
                                            domain = domainHandle.AddrOfPinnedObject(),
                                            domain_length = domain.Length,
                                            password = passwordHandle.AddrOfPinnedObject(),
                                            password_length = m_szPassword.Length,
                                            flags = SEC_WINNT_AUTH_IDENTITY_UNICODE
                                        },
                System.Runtime.InteropServices.GCHandleType.Pinned);

            ldapStatus = ldap_bind_s(
                            _ldap,
                            System.IntPtr.Zero,
                            credEntryHandle.AddrOfPinnedObject(),
                            LDAP_AUTH_NEGOTIATE);
            // All four handles are released right after the bind, whether it succeeded or not, and
            // before the status is checked.
            credEntryHandle.Free();
            userNameHandle.Free();
            domainHandle.Free();
            passwordHandle.Free();
            if (ldapStatus != LDAP_SUCCESS)
            {
                CleanUp();
                throw new System.Exception("Logon failure.");
            }
        }

        /// <summary>
        /// Safe to call repeatedly: after the first unbind the handle is zero and later calls do
        /// nothing.
        /// </summary>
        protected void _ldap_disconnect()
        {
            if (_ldap != System.IntPtr.Zero)
            {
                ldap_unbind(_ldap);
                _ldap = System.IntPtr.Zero;
            }
        }


        /// <summary>
        /// Returns the first value of the attribute as an ANSI string, or "" when the attribute is
        /// absent or any exception occurs.
        /// </summary>
        protected string _ldap_get_value(IntPtr entry, string attribute)
        {
            try
            {
                IntPtr pValue = ldap_get_single_value(_ldap, entry, attribute);
                if (pValue == System.IntPtr.Zero)
                {
                    return "";
                }
                // pValue points to an array of char pointers, so the first pointer is read and
                // then converted to a string.
                string value = Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(pValue));
                ldap_value_free(pValue);
                return value;
            }

            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns every value of the attribute, or an empty array when it is absent or an
        /// exception occurs.
        /// </summary>
        protected string[] _ldap_get_values(IntPtr entry, string attribute)
        {
            try
            {
                IntPtr pValues = ldap_get_multi_value(_ldap, entry, attribute);
                if (pValues == System.IntPtr.Zero)
                {
                    return new string[0];
                }

                ArrayList values = new ArrayList();
                System.IntPtr ptr = pValues;
                // The native array ends with a null pointer; with two values the loop reads three
                // slots and stops at the third.
                while (Marshal.ReadIntPtr(ptr) != System.IntPtr.Zero)
                {
                    values.Add(Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(ptr)));
                    // Advances by one pointer width, which is 8 bytes in a 64-bit process and 4 in
                    // a 32-bit one.
                    ptr = new IntPtr(ptr.ToInt64() + IntPtr.Size);
                }
                string[] retval = new string[values.Count];
                for (int i = 0; i < values.Count; ++i)
                {
                    retval[i] = (string)values[i];
                }
                // The strings have already been copied into managed memory, so freeing the native
                // array here is done after the last read.
                ldap_value_free(pValues);
                return retval;
            }
            catch
            {
                return new string[0];
            }
        }
        #endregion
    }
}
