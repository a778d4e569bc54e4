/*
 * Holds access-control entries for system questions, keyed by the question's Guid string. Add
 * records a group and then writes the whole dictionary to persistent storage, while
 * GetSystemQuestionAcl replaces the contents with what storage holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DataSets;
using PresistenceStorage;
using StorageInterface;

namespace Dorvinor.vgoSSR.ResetService
{
    public class SystemQuestionAclList : Dictionary<string, SSPRAcl[]>, IEnumerable
    {
        public SystemQuestionAclList() : base() { }

        /// <summary>
        /// Hides the dictionary's enumerator and reimplements non-generic IEnumerable, so foreach
        /// over this type yields SSPRAcl arrays rather than key/value pairs; the generic interface
        /// still yields pairs.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        /// <summary>
        /// Keys use the default hyphenated lower-case form of Guid.ToString(), so a group stored
        /// under another spelling of the same Guid is not found; a missing key returns null.
        /// </summary>
        public SSPRAcl[] Find(Guid theQuid)
        {
            if(this.ContainsKey(theQuid.ToString()))
                return this[theQuid.ToString()];
            return null;
        }

        /// <summary>
        /// Adds a collection of acl to the list and stores it immediately.
        /// </summary>
        /// <param name="strGuid">target guid to add</param>
        /// <param name="theAcl">aclentry collection to add</param>
        public void Add(String strGuid, SSPRAcl[] theAcl)
        {
            // A duplicate key makes Dictionary.Add throw before anything is written. After the
            // insert, every group in the dictionary, not only the new one, is turned into rows and
            // written. This method hides the base Add rather than overriding it, so calls made
            // through a Dictionary reference skip the write.
            base.Add(strGuid, theAcl);
            
            ACEDataSet dataset = new ACEDataSet();
            ACEDataSet.AceDataRow row = null;

            foreach (KeyValuePair<string, SSPRAcl[]> pair in (Dictionary<string, SSPRAcl[]>)this)
            {
                foreach (SSPRAcl acl in pair.Value)
                {
                    row = dataset.AceData.NewAceDataRow();
                    // Each key must parse as a Guid here; any other key makes this constructor
                    // throw and nothing is saved, although the group stays in memory.
                    row.Owner = new Guid(pair.Key);
                    row.SecurityType = (int)acl.SecurityType;
                    row.ACEType = (int)acl.AceType;
                    row.Description = acl.Description;
                    row.SID = acl.SID;
                    dataset.AceData.AddAceDataRow(row);
                }
            }
            CPresistenceStorage storage = new CPresistenceStorage();
            storage.SetSystemQuestionAcl(dataset);
        }

        /// <summary>
        /// Gets all system question Acls from the database.
        /// </summary>
        public void GetSystemQuestionAcl()
        {
            // Groups read from storage go in through the dictionary's own Add, so loading stores
            // nothing.
            this.Clear();

            try
            {
                CPresistenceStorage storage = new CPresistenceStorage();
                ACEDataSet dataset = new ACEDataSet();

                // Sorting by owner keeps each owner's rows together, and the grouping below relies
                // on that: an owner seen again after a different owner would hit an existing key
                // in base.Add and throw.
                storage.GetSystemQuestionAcl(ref dataset, "", "Owner DESC");

                String ownerID = null;
                String lastOwnerID = null;
                List<SSPRAcl> sspracl = new List<SSPRAcl>(); 
                SSPRAcl entry = null;
                foreach (ACEDataSet.AceDataRow row in dataset.AceData)
                {
                    ownerID = row.Owner.ToString();
                    // Have we crossed a question boundary (Guid)?
                    if(ownerID != lastOwnerID && lastOwnerID != null)
                    {
                        base.Add(lastOwnerID, sspracl.ToArray());
                        sspracl.Clear();
                    }
                    // A row with a null description adds no entry but still registers its owner,
                    // so a group can be an empty array.
                    if (!row.IsDescriptionNull())
                    {
                        entry = new SSPRAcl();
                        entry.AceType = (AceType)row.ACEType;
                        entry.Description = row.Description;
                        entry.SecurityType = (SecurityType)row.SecurityType;
                        entry.SID = row.SID;
                        sspracl.Add(entry);
                    }
                    lastOwnerID = ownerID;
                }
                // Adds the last group. ownerID is non-null only when at least one row was read.
                // Example: rows for owners X, X, Y give X two entries when Y is reached and Y one
                // entry here.
                if (ownerID != null && sspracl != null)
                {
                    base.Add(ownerID, sspracl.ToArray());
                }
            }
            catch (CPresistenceStorageExceptions ex)
            {
                // A no-entities error leaves the list empty; any other storage error propagates.
                if (ex.theErrorCode == PersistenceStorageResults.sqlerr_noentities)
                    return;
                throw ex;
            }
        }
    }
}
