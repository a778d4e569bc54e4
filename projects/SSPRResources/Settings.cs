/*
 * Loads run-time settings once from a Settings.xml file in a given folder and exposes the
 * configured languages and syslog options. LoadFile first validates the file against a schema
 * embedded in the assembly. It then reads the file into an XmlDocument, which the protected
 * constructor walks to fill the language list and logging settings. A file that fails to open,
 * parse or validate leaves the shared instance null.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace Dorvinor.vgoSSR.SSPRResources
{
  /// <summary>
  /// Provides access to run-time settings for SSPR
  /// </summary>
  public class Settings
  {
    #region Public Properties
    /// <summary>
    /// List of configured languages
    /// </summary>
    public LanguageList Languages { get { return m_oLanguages; } }


    /// <summary>
    /// The language that should be used if no language is selected
    /// </summary>
    public Language DefaultLanguage { get { return m_oLanguages[String.Empty]; } }

    /// <summary>
    /// Logging Settings
    /// </summary>
    public Logging Logging { get { return m_oLogging; } }



    #endregion

    #region Local Variables

    private const string FILENAME = "Settings.xml";

    private const string ROOT_ELEMENT = "Settings";

    private const string LANGUAGES_ELEMENT = "Languages";
    private const string LANGUAGE_ELEMENT = "Language";
    private const string LOGGING_ELEMENT = "Logging";
    private const string SYSLOG_ELEMENT = "Syslog";


    /// <summary>
    /// Shared by all callers of GetInstance; stays null until a load succeeds.
    /// </summary>
    private static Settings s_instance;
    private LanguageList m_oLanguages;
    private Logging m_oLogging;
    #endregion

    /// <summary>
    /// Defaults are created before parsing, so a file without a Settings root, Languages or Logging
    /// element still yields an empty language list and a default Syslog.
    /// </summary>
    protected Settings(XmlDocument oDoc)
    {
      m_oLanguages = new LanguageList();
      m_oLogging = new Logging();
      m_oLogging.Syslog = new Syslog();

      XmlNode xnSettings = UserText.GetChildNode(oDoc, ROOT_ELEMENT);
      if (xnSettings == null)
      {
        return;
      }

      XmlNode xnLanguages = UserText.GetChildNode(xnSettings, LANGUAGES_ELEMENT);
      if (xnLanguages != null)
      {
        XmlNodeList xnlLanguages = UserText.GetAllMatchingChildNodes(xnLanguages, LANGUAGE_ELEMENT);
        if (xnlLanguages.Count > 0)
        {
          foreach (XmlNode n in xnlLanguages)
          {
            m_oLanguages.Add(new Language(n));
          }
        }
      }
      {
        XmlNode logNode = UserText.GetChildNode(xnSettings, LOGGING_ELEMENT);
        if (logNode != null)
        {
          XmlNode sysLog = UserText.GetChildNode(logNode, SYSLOG_ELEMENT);
          if (sysLog != null)
          {
            m_oLogging.Syslog.Load(sysLog);
          }
        }
      }
    }

    /// <summary>
    /// After a failed load this returns null, and the next call tries the file again. The path
    /// given on the first successful call decides the instance.
    /// </summary>
    public static Settings GetInstance(string path)
    {
      if (s_instance == null)
      {
        LoadFile(path, FILENAME);
      }
      return s_instance;
    }

    protected static Settings LoadFile(string path, string file)
    {
      try
      {

        Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorvinor.vgoSSR.SSPRResources.Settings.xsd");
        XmlSchema schema = XmlSchema.Read(s, Schema_Validation);

        XmlReaderSettings readSettings = new XmlReaderSettings();
        readSettings.Schemas.Add(schema);
        readSettings.ValidationType = ValidationType.Schema;

        StreamReader fs = new StreamReader(Path.Combine(path, file));
        // Reading every node drives schema validation. With no handler set on readSettings, a
        // validation error throws and lands in the catch below.
        XmlReader reader = XmlReader.Create(fs, readSettings);
        while (reader.Read()) ;
        s.Close();
        fs.Close();

        XmlDocument doc = new XmlDocument();
        // A null resolver stops the second load from fetching external entities or DTDs.
        doc.XmlResolver = null;
        doc.PreserveWhitespace = false;
        doc.Load(Path.Combine(path, file));

        s_instance = new Settings(doc);
      }
      catch (Exception e)
      {
        String strMessage = e.Message;
        // Any exception, such as a missing file or a schema violation, returns null without
        // setting s_instance.
        return null;
      }

      return s_instance;
    }

    /// <summary>
    /// Passed to XmlSchema.Read, so errors in the embedded schema itself are reported here and
    /// ignored instead of thrown.
    /// </summary>
    protected static void Schema_Validation(object o, ValidationEventArgs e)
    {
    }


  }
}
