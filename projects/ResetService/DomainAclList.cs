/*
 * Builds an in-memory list of every group and person account in the configured domain, or in this
 * machine's own domain when none is configured. Each directory entry becomes one ACL record
 * holding its name, its SID in string form, and whether it is a group or a user.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using Dorvinor.vgoSSR.Connectors;
using System.Security.Cryptography;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService
{
    public class DomainAclList : List<SSPRAcl>
    {
        public DomainAclList()
        {
        }

        public void GetDomainAclList()
        {
            // Clearing first means a repeated call replaces the list instead of appending
            // duplicates.
            this.Clear();

            ResetService.Management.SystemConfigurationInfoRequest request = new ResetService.Management.SystemConfigurationInfoRequest();
            request.LoadNTService = true;
            ResetService.Management.RequestResult result = request.Execute();
            if (!result.Succeeded)
                throw new Exception("Error loading system configuration: " + result.ErrorMessage);
            ResetService.Management.SystemConfiguration config = (ResetService.Management.SystemConfiguration)result.Item;

            string domain = config.NTService.Domain;
            // An empty configured domain falls back to the domain this computer is joined to, and
            // that lookup throws if it is joined to none.
            if (String.IsNullOrEmpty(domain))
                domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().Name;

            DirectoryEntry _dirEntry = new DirectoryEntry("LDAP://" + domain);

            DirectorySearcher _dirSearcher = new DirectorySearcher(_dirEntry);
            // Matches groups, plus user objects whose category is person. This leaves out computer
            // accounts, which also have objectClass user.
            _dirSearcher.Filter = "(|(objectClass=Group)(&(objectClass=user)(objectCategory=person)))";
            _dirSearcher.PropertiesToLoad.Add("objectCategory");
            _dirSearcher.PropertiesToLoad.Add("Name");
            _dirSearcher.PropertiesToLoad.Add("objectSid");
            // A page size makes the search use paged results, so large domains come back in full.
            _dirSearcher.PageSize = 256;
            SearchResultCollection results = _dirSearcher.FindAll();

            foreach (SearchResult sr in results)
            {
                SSPRAcl record = new SSPRAcl();
                record.Description = (string)sr.Properties["Name"][0];
                // Mono's System.DirectoryServices hands binary values over as UTF-8 text.
                object value = sr.Properties["objectSid"][0];
                // Either way the bytes are the binary SID. SecurityIdentifier parses them from
                // offset 0, and ToString gives the S-1-... text form.
                byte[] objectSid = value as byte[] ?? System.Text.Encoding.UTF8.GetBytes((string)value);
                SecurityIdentifier sid = new SecurityIdentifier(objectSid, 0);
                record.SID = sid.ToString();
                string strSecurity = (string)sr.Properties["objectCategory"][0];
                // objectCategory holds a distinguished name, and for groups it starts with
                // CN=Group, so "Group" sits at index 3. Accepting only indexes 0 to 3 ignores
                // "Group" appearing later in the path. Everything else counts as a user.
                int pos = strSecurity.IndexOf("Group");
                if (pos >= 0 && pos <= 3)
                {
                    record.SecurityType = SecurityType.Group;
                }
                else
                {
                    record.SecurityType = SecurityType.User;
                }
                this.Add(record);
            }

        }
    }
}
