/*
 * Lists the user accounts a domain controller reports by paging through
 * NetQueryDisplayInformation. It builds each user's SID by appending the account's relative ID to
 * the domain SID. The result has duplicate names dropped by DomainUserCollection and is sorted by
 * name, ignoring case.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;

namespace SSPRHelper
{
    public class DomainUserEnumerator : BaseDomainObjectEnumerator
    {
        public DomainUserEnumerator()
        {
            
        }

        /// <summary>
        /// Level-1 display record; the loop steps through the buffer by Marshal.SizeOf of this
        /// struct, so its layout must match the native one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct NET_DISPLAY_USER
        {
            public string Name;
            public string Comment;
            public int Flags;
            public string FullName;
            public int UserID;
            public int NextIndex;
        }

        public static DomainUserCollection Enumerate()
        {
            return Enumerate(string.Empty);
        }

        public static DomainUserCollection Enumerate(string domain)
        {
            DomainUserCollection users = new DomainUserCollection();

            //used for building the SID
            string baseDomainSid = GetDomainSid(domain);

            string dc = GetDomainController(domain);
            int startIndex = 0;
            int partialReturnCount;
            IntPtr sortedBuf;
            int retVal;

            do
            {
                partialReturnCount = 0;
                sortedBuf = IntPtr.Zero;

                // Asks for up to 100 records from startIndex: 0 on the first call, then the
                // NextIndex of the last record read.
                retVal = NetQueryDisplayInformation(
                    dc,
                    1,
                    startIndex,
                    100,
                    MAX_PREFERRED_LENGTH,
                    ref partialReturnCount,
                    ref sortedBuf
                );

                // Any other status ends the loop at once and returns whatever earlier pages
                // gathered, without throwing.
                if (retVal == ERROR_SUCCESS || retVal == ERROR_MORE_DATA)
                {
                    IntPtr itPtr = sortedBuf; //used to iterate the array
                    for (int count = 0; count < partialReturnCount; count++)
                    {
                        NET_DISPLAY_USER user = (NET_DISPLAY_USER)Marshal.PtrToStructure(itPtr, typeof(NET_DISPLAY_USER));
                        DomainUser duser = new DomainUser(user.Name, user.FullName);
                        //build the SID from its components
                        duser.Sid = string.Format("{0}-{1}", baseDomainSid, user.UserID);

                        // Add silently drops a user whose name, ignoring case, is already present.
                        users.Add(duser);
                        startIndex = user.NextIndex;

                        //iterate, skipping as many bytes in as the size of the structure we're marshalling to;
                        itPtr = new IntPtr(itPtr.ToInt64() + Marshal.SizeOf(typeof(NET_DISPLAY_USER)));
                    }

                    NetApiBufferFree(sortedBuf);
                }
            } while (retVal == ERROR_MORE_DATA);

            // Sort uses BaseDomainObject.CompareTo, so users come back in case-insensitive name
            // order.
            users.Sort(); //sort the enumerated users
            return users;
        }

    }
}
