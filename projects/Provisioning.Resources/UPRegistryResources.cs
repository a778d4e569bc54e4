/*
 * Names registry locations, value names and flag strings as constants, then loads registry value
 * descriptions from XML and keeps them by value name. UPRegistry holds only constants and is never
 * instantiated. Each RegistryEntry is filled once from an XML node and then only read:
 * RegistryTypeHelper maps the RegType text, and an Enum child turns the entry into an enumeration
 * with value-to-text pairs. RegistryEntryCollection gives lookup by RegName through a Hashtable
 * and ordered enumeration through an ArrayList, and Add keeps the two in step so that each name
 * appears once.
 */
using System;
using System.Collections;

namespace Dorvinor.Provisioning.Resources
{
	/// <summary>
	/// Being abstract with a protected constructor, the class cannot be created directly and serves
	/// only as a holder of names.
	/// </summary>
	public abstract class UPRegistry
	{
		/// <summary>
		/// PATH_STORAGE and PATH_EVENT_LOG spell out the full path instead of joining PATH_UP_ROOT
		/// with SUBPATH_STORAGE or SUBPATH_EVENT_LOG, so a change to the root must be repeated in
		/// both.
		/// </summary>
		public const string PATH_UP_ROOT                    = "Software\\Dorvinor\\PM\\Server";
		public const string PATH_STORAGE                    = "Software\\Dorvinor\\PM\\Server\\Storage";
		public const string PATH_EVENT_LOG                  = "Software\\Dorvinor\\PM\\Server\\EventLog";
		public const string DIR_AD                          = "AD";
		public const string DIR_ADAM                        = "ADAM";
		public const string DIR_SUNONE                      = "SunOne";
		public const string DIR_IBM_TIVOLI                  = "IBMTivoli";
		public const string DIR_NONE                        = "None";
		public const string SUBPATH_STORAGE                 = "Storage";
		public const string SUBPATH_EVENT_LOG               = "EventLog";
		/// <summary>
		/// Each SUBPATH_STORAGE_* value is SUBPATH_STORAGE, a backslash, then the matching DIR_*
		/// value, e.g. "Storage" + "\\" + "AD" gives "Storage\\AD"; keep these in step when a DIR_*
		/// changes.
		/// </summary>
		public const string SUBPATH_STORAGE_AD              = "Storage\\AD";
		public const string SUBPATH_STORAGE_ADAM            = "Storage\\ADAM";
		public const string SUBPATH_STORAGE_SUNONE          = "Storage\\SunOne";
		public const string SUBPATH_STORAGE_IBMTIVOLI       = "Storage\\IBMTivoli";
		/// <summary>
		/// The flags are the strings "0" and "1", so they must be compared as strings rather than
		/// as numbers or bools.
		/// </summary>
		public const string BOOL_FALSE                      = "0";
		public const string BOOL_TRUE                       = "1";
		public const string KEY_SERVER                      = "Server";
		public const string KEY_ROOT_DN                     = "Root";
		public const string KEY_PREPEND_DOMAIN              = "PrependDomain";
		public const string KEY_STORAGE_TYPE                = "StorageType";
		public const string KEY_LOCATE_IN_USER              = "LocateInUser";
		public const string KEY_USER_PREPEND                = "UserPrePend";
		public const string KEY_STOP_AT_ROOT                = "StopAtRoot";
		public const string KEY_USE_SSL                     = "UseSSL";
		public const string KEY_USER_PATH                   = "UserPath";
		public const string KEY_USER_NAME                   = "UserName";
		public const string KEY_USER_PASSWORD               = "UserPass";
		public const string KEY_USE_CO                      = "UseCO";
		public const string KEY_ROLE_GROUP                  = "RoleGroup";
		public const string KEY_ROOT_CO                     = "RootCO";
		public const string KEY_INITIALIZE                  = "Initialize";

		/// <summary>
		/// since class has only constants, make constructor protected
		/// </summary>
		protected UPRegistry() {}
	}

	/// <summary>
	/// Describes one registry value; no setters exist, so every field keeps the value set by a
	/// constructor.
	/// </summary>
	public class RegistryEntry
	{
		private string        m_strRegPath;
		private string        m_strRegName;
		private RegistryType  m_nRegType;
		private string        m_strRegDefault;
		private string        m_strDisplayName;
		private string        m_strDisplayDesc;
		private PMDataType    m_nDataType;
		private Hashtable     m_oEnums;
		private RegistryFlags m_nFlags;

		/// <summary>
		/// Defaults are empty strings, the Unknown members and no flags, and Enums stays null so
		/// callers can tell an entry without an Enum list.
		/// </summary>
		public RegistryEntry() 
		{
			m_strRegPath     = "";
			m_strRegName     = "";
			m_nRegType       = RegistryType.Unknown;
			m_strRegDefault  = "";
			m_strDisplayName = "";
			m_strDisplayDesc = "";
			m_nDataType      = PMDataType.Unknown;
			m_oEnums         = null;
			m_nFlags         = RegistryFlags.None;

		}
		/// <summary>
		/// Calls the default constructor first, so Flags and Enums keep their defaults when the
		/// optional children are absent.
		/// </summary>
		public RegistryEntry(System.Xml.XmlNode oNode) : this()
		{
			// RegPath, RegName, RegType, RegDefault, DisplayName and DisplayDesc must all be
			// present: SelectSingleNode returns null for a missing child and reading InnerText on
			// it throws NullReferenceException.
			m_strRegPath     = oNode.SelectSingleNode("child::*[name()='RegPath']").InnerText;
			m_strRegName     = oNode.SelectSingleNode("child::*[name()='RegName']").InnerText;
			m_nRegType       = RegistryTypeHelper.StringToEnum(oNode.SelectSingleNode("child::*[name()='RegType']").InnerText);
			m_strRegDefault  = oNode.SelectSingleNode("child::*[name()='RegDefault']").InnerText;
			m_strDisplayName = oNode.SelectSingleNode("child::*[name()='DisplayName']").InnerText;
			m_strDisplayDesc = oNode.SelectSingleNode("child::*[name()='DisplayDesc']").InnerText;
			// Flags is optional; without it m_nFlags stays RegistryFlags.None.
			System.Xml.XmlNode Flags = oNode.SelectSingleNode("child::*[name()='Flags']");
			if (Flags != null)
				try { m_nFlags = (RegistryFlags)UInt32.Parse(Flags.InnerText); } catch{}

			// An Enum child wins over DataType: the entry becomes PMDataType.Enum and any DataType
			// child is never read.
			System.Xml.XmlNode xmlEnum = oNode.SelectSingleNode("child::*[name()='Enum']");
			if (xmlEnum != null)
			{
				m_nDataType = PMDataType.Enum;
				m_oEnums = new Hashtable();
                
				// An Enum with no Item children still yields an empty Hashtable, not null.
				System.Xml.XmlNodeList xmlItems = xmlEnum.SelectNodes("child::*[name()='Item']");
				foreach (System.Xml.XmlNode xmlItem in xmlItems)
				{
					// Each Item needs a value attribute, otherwise the indexer returns null and
					// InnerText throws; a repeated value makes Hashtable.Add throw
					// ArgumentException.
					string strValue = xmlItem.Attributes["value"].InnerText;
					string strText  = xmlItem.InnerText;
					m_oEnums.Add(strValue, strText);
				}
			}
			else
				m_nDataType = PMDataTypeHelper.StringToEnum(oNode.SelectSingleNode("child::*[name()='DataType']").InnerText);
		}

		public string RegPath
		{ get { return m_strRegPath; } }
  
		public string RegName
		{ get { return m_strRegName; } }
 
		public RegistryType RegType
		{ get { return m_nRegType; } }

		public string RegDefault
		{ get { return m_strRegDefault; } }
 
		public RegistryFlags Flags
		{ get { return m_nFlags; } }

		public string DisplayName
		{ get { return m_strDisplayName; } }

		public string DisplayDesc
		{ get { return m_strDisplayDesc; } }
 
		public PMDataType DataType
		{ get { return m_nDataType; } }

		/// <summary>
		/// Null unless the source node had an Enum child; maps each Item value attribute to its
		/// text.
		/// </summary>
		public Hashtable Enums
		{ get { return m_oEnums; } }
	}

	/// <summary>
	/// The Hashtable gives lookup by name and the ArrayList keeps the order of insertion; Add
	/// updates both so that they always hold the same entries.
	/// </summary>
	public class RegistryEntryCollection : IEnumerable
	{
		private System.Collections.Hashtable m_oHash;
		private System.Collections.ArrayList m_oEntries;

		public RegistryEntryCollection()
		{
			m_oHash       = new System.Collections.Hashtable();
			m_oEntries     = new System.Collections.ArrayList();
		}

		public RegistryEntry this[string regName]
		{
			// An unknown name returns null instead of throwing; the cast holds because only Add
			// stores values, and it stores only RegistryEntry objects.
			get { object obj = m_oHash[regName]; if (obj == null) return null; return (RegistryEntry)obj; }
		}
		/// <summary>
		/// RegName is the key, so it must not be null because Hashtable rejects null keys; the
		/// lookup is case-sensitive.
		/// </summary>
		public void Add(RegistryEntry entry)
		{
			string name = entry.RegName;
			if (m_oHash.ContainsKey(name))
				m_oHash[name] = entry;
			else
				m_oHash.Add(name, entry);

			// A replaced entry is removed from the list before the new one is appended, so a name
			// never shows twice when enumerating.
			RegistryEntry dup = null;
			foreach (RegistryEntry e in m_oEntries)
			{
				if (e.RegName == entry.RegName)
				{
					dup = e;
					break;
				}
			}
			if (dup != null)
				m_oEntries.Remove(dup);
			// A replacement moves to the end: adding A, B and then a new A gives the order B, A.
			m_oEntries.Add(entry);
		}

		/// <summary>
		/// Enumerates in insertion order; calling Add while enumerating makes the ArrayList
		/// enumerator throw InvalidOperationException.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_oEntries.GetEnumerator();
		}
	}

	public class RegistryTypeHelper
	{
		/// <summary>
		/// The input is lowercased before it is compared, so "DWORD" and "Dword" both map to Dword;
		/// any other text gives Unknown, and a null argument throws on ToLower.
		/// </summary>
		public static RegistryType StringToEnum(string type)
		{
			if (type.ToLower() == "string")
				return RegistryType.String;
    
			if (type.ToLower() == "dword")
				return RegistryType.Dword;

			return RegistryType.Unknown;
		}
	}
}
