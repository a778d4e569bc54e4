/*
 * Holds the values read from the settings XML. These are a language list searchable by code, each
 * language's code and texts, and syslog header and facility values with defaults kept when the
 * file has none.
 */
#region Using Declarations

using System;
using System.Collections.Generic;
using System.Xml;

#endregion

namespace Dorvinor.vgoSSR.SSPRResources
{
  public class LanguageList : List<Language>
  {
    public Language this[String langCode]
    {
      get
      {
        foreach (Language lc in this)
        {
          // The match is case-insensitive and the first match wins. No match returns null, which
          // is what DefaultLanguage gets when no language has an empty code.
          if (lc.LanguageCode.Equals(langCode, StringComparison.OrdinalIgnoreCase))
          {
            return lc;
          }
        }

        return null;
      }
    }
  }

  [Serializable()]
  public class Language
  {
    private const string CODE_ATTRIBUTE = "code";
    private const string LOCALIZED_TEXT_ATTRIBUTE = "localized";

    private String m_strLanguageCode;
    private String m_strLocalizedText;
    private string m_strDisplayText;

    public String LanguageCode
    {
      get
      {
        return m_strLanguageCode;
      }
      set
      {
        m_strLanguageCode = value;
      }
    }

    public String DisplayText
    {
      get
      {
        return m_strDisplayText;
      }
      set
      {
        m_strDisplayText = value;
      }
    }

    public String LocalizedText
    {
      get
      {
        return m_strLocalizedText;
      }
      set
      {
        m_strLocalizedText = value;
      }
    }

    public Language()
    {

    }

    public Language(XmlNode oNode)
    {
      // Both attributes must be present; a missing one makes the indexer return null and the Value
      // access throw.
      m_strLanguageCode = oNode.Attributes[CODE_ATTRIBUTE].Value;
      m_strLocalizedText = oNode.Attributes[LOCALIZED_TEXT_ATTRIBUTE].Value;
      m_strDisplayText = oNode.InnerText;
    }
  }

  [Serializable()]
  public class Logging
  {
    public Syslog Syslog;
  }

  [Serializable()]
  public class Syslog
  {
    public const string HEADER_ATTRIBUTE = "header";
    public const string FACILITY_ATTRIBUTE = "facility";
    public string Header = String.Empty;
    public int Facility = 16;

    public Syslog()
    {
    }

    public void Load(XmlNode n)
    {
      Header = n.Attributes[HEADER_ATTRIBUTE].Value;
      // Overwrites the defaults. A missing attribute throws NullReferenceException, and a
      // non-numeric facility throws FormatException from int.Parse.
      Facility = int.Parse(n.Attributes[FACILITY_ATTRIBUTE].Value);
    }
  }
}
