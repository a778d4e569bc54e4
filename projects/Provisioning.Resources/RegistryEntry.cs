/*
 * Describes one configurable setting read from an XML Entry element: where it lives in the
 * registry, its default text, display name, help text, group, value kind and handling flags. The
 * XmlNode constructor copies the child element texts and maps DefType through SetDefType to a
 * PMDataType. It then derives the storage RegistryType from that kind and reads an optional Flags
 * element through ParseFlags. All state is set at construction and exposed only through read-only
 * properties.
 */
using System;
using System.Xml;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Represents a single registry entry.
    /// </summary>
    public class RegistryEntry
    {
        /// <summary>
        /// Value name under RegPath; RegistryEntryCollection keys entries by its lowercased form.
        /// </summary>
        private string m_strRegName;            //registry name
        /// <summary>
        /// RegistryNodeCollection uses this as the fallback when the machine has no value, and only
        /// if it is non-empty.
        /// </summary>
        private string m_strRegDefault;         //registry default value
        /// <summary>
        /// Subkey path relative to the server key that RegistryNodeCollection reads and writes
        /// under.
        /// </summary>
        private string m_strRegPath;            //registry path
        private string m_strFriendlyName;       //friendly name for GUI
        private string m_strHelp;               //help tip
        private string m_strGroup;              //parent group

        /// <summary>
        /// Derived from m_oType in the XML constructor rather than read from the XML; it decides
        /// whether a write parses the value as an int.
        /// </summary>
        private RegistryType m_oRegType;        //register data type (Dword / String)
        private PMDataType m_oType;             //registry data type (bool,string,enum)
        /// <summary>
        /// Holds at most one flag when built from XML, because ParseFlags recognises single names
        /// only.
        /// </summary>
        private RegistryFlags m_oFlags;         //flags (hidden, etc.)

        //constructs a registry entry
        public RegistryEntry()
        {
            m_strRegName = "";
            m_strRegDefault = "";
            m_strRegPath = "";
            m_strFriendlyName = "";
            m_strHelp = "";
            m_strGroup = "";

            m_oRegType = RegistryType.Unknown;
            m_oType = PMDataType.Unknown;
            m_oFlags = RegistryFlags.None;
        }

        /// <summary>
        /// Construct a registry entry from an XmlNode representation.
        /// </summary>
        /// <param name="node">The Xml representation</param>
        public RegistryEntry(XmlNode node): this()
        {
            // Each of these elements must exist: SelectSingleNode returns null for a missing one,
            // and reading InnerText then throws. Matching on name() compares the qualified name
            // text, so elements in a default namespace still match.
            m_strRegName = node.SelectSingleNode("child::*[name()='RegName']").InnerText;
            m_strRegDefault = node.SelectSingleNode("child::*[name()='RegDefault']").InnerText;
            m_strRegPath = node.SelectSingleNode("child::*[name()='RegPath']").InnerText;
            m_strFriendlyName = node.SelectSingleNode("child::*[name()='FriendlyName']").InnerText;
            m_strHelp = node.SelectSingleNode("child::*[name()='Help']").InnerText;
            m_strGroup = node.SelectSingleNode("child::*[name()='Group']").InnerText;

            // DefType is matched case-insensitively; an unrecognised name such as "Text" becomes
            // Unknown and is then stored as a Dword.
            string strType = node.SelectSingleNode("child::*[name()='DefType']").InnerText;
            // String, password, font and image are stored as registry strings. Every other type,
            // including color, is written as a DWORD, so its value must parse as an int.
            SetDefType(strType);;
            m_oRegType = (m_oType == PMDataType.String || m_oType == PMDataType.Password ||
                          m_oType == PMDataType.Font || m_oType == PMDataType.Image) ? RegistryType.String : RegistryType.Dword;

            //parse registry flags, if it exists
            XmlNode flags = node.SelectSingleNode("child::*[name()='Flags']");
            if (flags != null)
            {
                this.m_oFlags = ParseFlags(flags);
            }
            else
            {
                m_oFlags = RegistryFlags.None;
            }
        }

        /// <summary>
        /// Parse registry flags in XML format.
        /// </summary>
        public static RegistryFlags ParseFlags(XmlNode flags)
        {
            // The whole inner text is compared at once, so a node listing several flags yields
            // None.
            return ParseFlags(flags.InnerText);
        }

        /// <summary>
        /// Parse registry flags stored as a flag name.
        /// </summary>
        public static RegistryFlags ParseFlags(string s)
        {
            RegistryFlags f;
            // Comparisons are exact and case-sensitive, unlike SetDefType: both "hidden" and
            // "Hidden,MustExist" give None.
            if (s == "Hidden")
            {
                f = RegistryFlags.Hidden;
            }
            else if (s == "NonPersistent")
            {
                f = RegistryFlags.NonPersistent;
            }
            else if (s == "MustExist")
            {
                f = RegistryFlags.MustExist;
            }
            else
            {
                f = RegistryFlags.None;
            }

            return f;
        }

        /// <summary>
        /// Recognises the same names as PMDataTypeHelper.StringToEnum, "enum" included.
        /// </summary>
        private void SetDefType(string type)
        {
            // Lowercasing first makes "Bool", "BOOL" and "bool" equivalent; any other text,
            // including an empty DefType, selects Unknown.
            switch (type.ToLower())
            {
                case "enum":
                    this.m_oType = PMDataType.Enum;
                    break;

                case "bool":
                    this.m_oType = PMDataType.Bool;
                    break;

                case "int":
                    this.m_oType = PMDataType.Int;
                    break;

                case "password":
                    this.m_oType = PMDataType.Password;
                    break;

                case "string":
                    this.m_oType = PMDataType.String;
                    break;

                case "background":
                    this.m_oType = PMDataType.Background;
                    break;

                case "color":
                    this.m_oType = PMDataType.Color;
                    break;

                case "font":
                    this.m_oType = PMDataType.Font;
                    break;

                case "image":
                    this.m_oType = PMDataType.Image;
                    break;

                default:
                    this.m_oType = PMDataType.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Set by SetDefType; Unknown when DefType was not recognised.
        /// </summary>
        public PMDataType RegDefType
        {
            get
            {
                return m_oType;
            }
        }

        /// <summary>
        /// Unknown only for entries from the parameterless constructor; the XML constructor always
        /// sets String or Dword.
        /// </summary>
        public RegistryType RegType
        {
            get
            {
                return m_oRegType;
            }
        }

        public string FriendlyName
        {
            get
            {
                return m_strFriendlyName;
            }
        }

        public string RegName
        {
            get
            {
                return m_strRegName;
            }
        }

        /// <summary>
        /// May be empty, in which case GetMachineValues adds no value for an entry absent from the
        /// machine.
        /// </summary>
        public string RegDefault
        {
            get
            {
                return m_strRegDefault;
            }
        }

        public string RegPath
        {
            get
            {
                return m_strRegPath;
            }
        }

        public string Help
        {
            get
            {
                return m_strHelp;
            }
        }

        public string Group
        {
            get
            {
                return m_strGroup;
            }
        }

        /// <summary>
        /// WriteRegistryEntry tests NonPersistent here and skips writing such an entry.
        /// </summary>
        public RegistryFlags Flags
        {
            get
            {
                return m_oFlags;
            }
        }
    }
}
