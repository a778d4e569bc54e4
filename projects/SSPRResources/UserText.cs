/*
 * Loads user-facing text, namely email alert bodies and subjects plus an enrollment greeting, from
 * language-specific XML files in a directory. LoadFile validates a file against a schema embedded
 * in the assembly, parses it into a UserText and starts a FileSystemWatcher for it; any failure
 * yields null. Instances are cached in static fields: a default from UserText.xml, and
 * per-language entries keyed by lowercased file name. A change event sets the cached entry to
 * null, and the next GetInstance call for that language reloads it. Lookup falls back from the
 * exact language to its generic prefix, then to the default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;

namespace Dorvinor.vgoSSR.SSPRResources
{
    /// <summary>
    /// The user text resource class.  This class loads and parses the user text XML
    /// files.  All attempts are made to fail gracefully if the XML is corrupt.
    /// </summary>
    public class UserText
    {
        private const string FILENAME = "UserText";
        private const string DEFAULT_FILE = "UserText.xml";
        private const string FILE_PATTERN = "UserText.{0}.xml";
        private const string SUBLANGUAGE_PATTERN = "UserText.{0}";
        private const string SEARCH_FILTER = "UserText.*.xml";
        private const string ROOT_ELEMENT = "Text";

        private const string ALERT_ELEMENT = "EmailAlerts";
        private const string ADMIN_EMAIL_ELEMENT = "AdminEmail";
        private const string USER_EMAIL_ELEMENT = "UserEmail";
        private const string ENROLLMENT_ELEMENT = "Enrollment";

        /// <summary>
        /// Keys are lowercased file names such as "usertext.fr-ca.xml"; a null value marks a file
        /// that changed since loading and awaits reload by GetInstance.
        /// </summary>
        static private Dictionary<string, UserText> _userTexts = new Dictionary<string, UserText>();
        /// <summary>
        /// FileChanged never resets this field, so the default stays cached once it loads; loading
        /// is retried on each call only while it keeps failing.
        /// </summary>
        static private UserText _defaultUserText;

        /// <summary>
        /// Keeps every watcher referenced for the life of the process so each goes on raising
        /// events.
        /// </summary>
        static private Dictionary<string, FileSystemWatcher> _fileWatcher = new Dictionary<string, FileSystemWatcher>();

        private EmailAlertText m_oAdminEmail;
        private EmailAlertText m_oUserEmail;
        private Enrollment m_oEnrollment;

        /// <summary>
        /// Returns early if Text or EmailAlerts is absent, so Enrollment, although a child of Text,
        /// is read only when EmailAlerts exists; properties for missing parts stay null.
        /// </summary>
        protected UserText(XmlDocument oDoc)
        {
            XmlNode oNode = GetChildNode(oDoc, ROOT_ELEMENT);
            if (oNode == null)
                return;

            XmlNode oAlert = GetChildNode(oNode, ALERT_ELEMENT);
            if (oAlert == null)
                return;

            XmlNode oAdmin = GetChildNode(oAlert, ADMIN_EMAIL_ELEMENT);
            if (oAdmin != null)
                m_oAdminEmail = new EmailAlertText(oAdmin);

            XmlNode oUser = GetChildNode(oAlert, USER_EMAIL_ELEMENT);
            if (oUser != null)
                m_oUserEmail = new EmailAlertText(oUser);

            XmlNode oEnrollment = GetChildNode(oNode, ENROLLMENT_ELEMENT);
            if (oEnrollment != null)
                m_oEnrollment = new Enrollment(oEnrollment);
        }

        public EmailAlertText AdminEmail
        {
            get { return m_oAdminEmail; }
        }

        public EmailAlertText UserEmail
        {
            get { return m_oUserEmail; }
        }

        public Enrollment Enrollment
        {
            get { return m_oEnrollment; }
        }

        /// <summary>
        /// Called by the watchers' Changed events. Setting the entry to null rather than removing
        /// it keeps the key, which tells GetInstance the file exists and must be reloaded; names
        /// not in the cache are ignored.
        /// </summary>
        static public void FileChanged(object o, FileSystemEventArgs ea)
        {
            if (_userTexts.ContainsKey(ea.Name.ToLower()))
                _userTexts[ea.Name.ToLower()] = null;
        }

        public static XmlNode GetChildNode(XmlNode oNode, string szElement)
        {
            // The element name is spliced into the XPath text, so it must not contain a quote;
            // name() compares qualified names, letting default-namespace elements match.
            return oNode.SelectSingleNode("child::*[name()='" + szElement + "']");
        }

        public static XmlNodeList GetAllMatchingChildNodes(XmlNode oNode, string szElement)
        {
            return oNode.SelectNodes("child::*[name()='" + szElement + "']");
        }

        static public UserText GetInstance(string path)
        {
            // A failed load leaves this null, so the next call tries again.
            if (_defaultUserText == null)
                _defaultUserText = LoadFile(path, UserText.DEFAULT_FILE);
            return _defaultUserText;
        }

        static public UserText GetInstance(string path, string languageCode)
        {
            if (String.IsNullOrEmpty(languageCode))
                return GetInstance(path);

            // The directory is scanned only while the cache is empty: files added after a
            // successful scan are not picked up, and a scan that loads nothing repeats on every
            // call.
            if (_userTexts.Count == 0)
                LoadAllFiles(path);

            string file = String.Format(FILE_PATTERN, languageCode).ToLower();
            // Example for "fr-CA": the key "usertext.fr-ca.xml" is reloaded if changed and
            // returned if it loaded; otherwise "usertext.fr.xml" is tried, then the default.
            if (_userTexts.ContainsKey(file))
            {
                //reload a file that changed since it was loaded
                if (_userTexts[file] == null)
                    _userTexts[file] = LoadFile(path, file);

                if (_userTexts[file] != null)
                    return _userTexts[file];
            }

            UserText userText = null;
            // A code without a hyphen, such as "fr", has no generic fallback and goes straight to
            // the default.
            if (languageCode.Contains("-"))
            {
                string genericFile = String.Format(FILE_PATTERN, languageCode.Substring(0, languageCode.IndexOf("-"))).ToLower();
                // Only a generic file the scan already loaded has a key and can be reloaded; one
                // that never loaded is skipped.
                if (_userTexts.ContainsKey(genericFile) && _userTexts[genericFile] == null)
                    _userTexts[genericFile] = LoadFile(path, genericFile);
                userText = GetGenericLanuageInstance(languageCode);
            }

            if (userText == null)
            {
                userText = GetInstance(path);
            }

            return userText;
        }

        public static string ReadElementAttribute(XmlNode oParent, string szElement, string szAttribute)
        {
            XmlNode oNode = GetChildNode(oParent, szElement);

            // A missing element gives an empty string, but a present element must carry the
            // attribute: the attribute indexer returns null for a missing one, and reading Value
            // then throws.
            if (oNode == null)
                return "";

            return oNode.Attributes[szAttribute].Value;
        }

        public static string ReadElementText(XmlNode oParent, string szElement)
        {
            XmlNode oNode = GetChildNode(oParent, szElement);

            // Returns an empty string rather than null, so the text fields of EmailAlertText and
            // Enrollment are never null.
            if (oNode == null)
                return "";

            return oNode.InnerText;
        }

        static protected UserText GetGenericLanuageInstance(string languageCode)
        {
            string subLanguage = languageCode;
            if (languageCode.Contains("-"))
            {
                subLanguage = languageCode.Substring(0, languageCode.IndexOf("-"));
            }

            string file = String.Format(FILE_PATTERN, subLanguage).ToLower();
            if (_userTexts.ContainsKey(file))
                return _userTexts[file];

            return null;
        }

        static protected void LoadAllFiles(string path)
        {
            string[] files = Directory.GetFiles(path, SEARCH_FILTER, SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                UserText userText = LoadFile(path, fileName);
                // Files that fail to load get no key, so GetInstance treats them as absent and
                // falls back.
                if (userText != null)
                    _userTexts.Add(fileName.ToLower(), userText);
            }
        }

        static protected UserText LoadFile(string path, string file)
        {
            UserText userText = null;
            try
            {
                Stream xsd = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorvinor.vgoSSR.SSPRResources.UserText.xsd");
                // Schema_Validation ignores any problems reported while reading the schema itself.
                XmlSchema xmlSchema = XmlSchema.Read(xsd, new ValidationEventHandler(Schema_Validation));

                XmlReaderSettings settings = new XmlReaderSettings();

                settings.Schemas.Add(xmlSchema);
                // With ValidationType.Schema and no handler on the settings, a validation error
                // throws, and the catch below turns it into a null result.
                settings.ValidationType = System.Xml.ValidationType.Schema;
                settings.XmlResolver = null;

                StreamReader reader = new StreamReader(Path.Combine(path, file));
                XmlReader xmlReader = XmlReader.Create(reader, settings);

                while (xmlReader.Read()) ;

                // The read loop above only validates; the document is then loaded a second time,
                // unvalidated, to build the object.
                xsd.Close();
                reader.Close();

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.PreserveWhitespace = false;
                xmlDocument.Load(Path.Combine(path, file));

                userText = new UserText(xmlDocument);

                if (!UserText._fileWatcher.ContainsKey(file.ToLower()))
                {
                    // The watcher filters on the lowercased file name and routes Changed events to
                    // FileChanged, which nulls the cache entry.
                    FileSystemWatcher watcher = new FileSystemWatcher(path, file.ToLower());
                    watcher.Changed += new System.IO.FileSystemEventHandler(FileChanged);
                    watcher.EnableRaisingEvents = true;
                    UserText._fileWatcher.Add(file, watcher);
                }
            }
            catch
            {
                // Any exception, from a missing file to invalid XML, is swallowed and reported
                // only as null.
                return null;
            }

            return userText;
        }

        static protected void Schema_Validation(object o, ValidationEventArgs e)
        {
            return;
        }
    }

    /// <summary>
    /// Holds the body and subject for four alert messages, built from one AdminEmail or UserEmail
    /// element and read-only afterwards.
    /// </summary>
    public class EmailAlertText
    {
        private const string RESET_SUCCESS_ELEMENT = "ResetSuccess";
        private const string UNLOCK_SUCCESS_ELEMENT = "UnlockSuccess";
        private const string RESET_FAIL_ELEMENT = "ResetFail";
        private const string LOCKED_OUT_ELEMENT = "LockedOut";
        private const string SUBJECT_ATTRIBUTE = "subject";

        private string m_szResetSuccess;
        private string m_szUnlockSuccess;
        private string m_szResetFail;
        private string m_szLockedOut;
        private string m_szResetSuccessSubject;
        private string m_szUnlockSuccessSubject;
        private string m_szResetFailSubject;
        private string m_szLockedOutSubject;

        public string ResetSuccess
        {
            get { return m_szResetSuccess; }
        }

        public string UnlockSuccess
        {
            get { return m_szUnlockSuccess; }
        }

        public string ResetFail
        {
            get { return m_szResetFail; }
        }

        public string LockedOut
        {
            get { return m_szLockedOut; }
        }

        public string ResetSuccessSubject
        {
            get { return m_szResetSuccessSubject; }
        }

        public string UnlockSuccessSubject
        {
            get { return m_szUnlockSuccessSubject; }
        }

        public string ResetFailSubject
        {
            get { return m_szResetFailSubject; }
        }

        public string LockedOutSubject
        {
            get { return m_szLockedOutSubject; }
        }

        /// <summary>
        /// Each body is empty when its element is missing, and so is its subject; a present element
        /// without a subject attribute makes ReadElementAttribute throw.
        /// </summary>
        public EmailAlertText(XmlNode oNode)
        {
            m_szResetSuccess = UserText.ReadElementText(oNode, EmailAlertText.RESET_SUCCESS_ELEMENT);
            m_szUnlockSuccess = UserText.ReadElementText(oNode, EmailAlertText.UNLOCK_SUCCESS_ELEMENT);
            m_szResetFail = UserText.ReadElementText(oNode, EmailAlertText.RESET_FAIL_ELEMENT);
            m_szLockedOut = UserText.ReadElementText(oNode, EmailAlertText.LOCKED_OUT_ELEMENT);
            m_szResetSuccessSubject = UserText.ReadElementAttribute(oNode, EmailAlertText.RESET_SUCCESS_ELEMENT, SUBJECT_ATTRIBUTE);
            m_szUnlockSuccessSubject = UserText.ReadElementAttribute(oNode, EmailAlertText.UNLOCK_SUCCESS_ELEMENT, SUBJECT_ATTRIBUTE);
            m_szResetFailSubject = UserText.ReadElementAttribute(oNode, EmailAlertText.RESET_FAIL_ELEMENT, SUBJECT_ATTRIBUTE);
            m_szLockedOutSubject = UserText.ReadElementAttribute(oNode, EmailAlertText.LOCKED_OUT_ELEMENT, SUBJECT_ATTRIBUTE);
        }
    }

    /// <summary>
    /// Greeting text and title read from the Enrollment element.
    /// </summary>
    public class Enrollment
    {
        private const string GREETING_ELEMENT = "Greeting";
        private const string TITLE_ATTRIBUTE = "title";

        private string m_strGreeting;
        private string m_strGreetingTitle;

        public string Greeting
        {
            get { return m_strGreeting; }
        }

        public string GreetingTitle
        {
            get { return m_strGreetingTitle; }
        }

        /// <summary>
        /// Greeting follows the same rules: its text is empty when missing, and its title attribute
        /// is required when the element is present.
        /// </summary>
        public Enrollment(XmlNode oNode)
        {
            m_strGreeting = UserText.ReadElementText(oNode, GREETING_ELEMENT);
            m_strGreetingTitle = UserText.ReadElementAttribute(oNode, GREETING_ELEMENT, TITLE_ATTRIBUTE);
        }
    }
}
