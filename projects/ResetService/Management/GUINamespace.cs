/*
 * Serves GUI data read from files under the service's WebServices folder. The template request
 * lists XML template files, either all of them or one by name. It returns each as a
 * SettingCollection, either fully deserialized or carrying only its name. The schema request
 * returns one XML file as raw text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StorageInterface;
using DataSets;
using System.IO;
using Dorvinor.vgoSSR.Connectors;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class GUIInfoRequest : ManagementRequest
    {
        protected bool m_nameOnly;
        protected string m_templateName;

        public GUIInfoRequest()
        {

        }

        public bool NameOnly
        {
            get { return m_nameOnly; }
            set { m_nameOnly = value; }
        }

        public string TemplateName
        {
            get { return m_templateName; }
            set { m_templateName = value; }
        }

        public override RequestResult Execute()
        {
            List<SettingCollection> templates = new List<SettingCollection>();
            string filter = "*.xml";
            // A null or empty name means all templates. Otherwise the pattern names one file; for
            // example, "Default" becomes "Default.xml".
            if (m_templateName != null && m_templateName.Length > 0)
            {
                filter = m_templateName + ".xml";
            }
            string[] strFiles = System.IO.Directory.GetFiles(Service.BaseDirectory + "\\WebServices\\Templates",
                                                             filter);
            foreach (string strPath in strFiles)
            {
                SettingCollection set = null;
                // With NameOnly set, no file content is read, and the returned object carries
                // nothing but the Name assigned below.
                if (m_nameOnly)
                {
                    set = new SettingCollection();
                }
                else
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SettingCollection));
                    StringReader reader =
                        new StringReader(GetTemplateContent(strPath));
                    set = serializer.Deserialize(reader) as SettingCollection;
                    reader.Close();
                }
                // The name always comes from the file name, overriding any name stored inside the
                // template.
                set.Name = Path.GetFileNameWithoutExtension(strPath);
                templates.Add(set);
            }
            return new RequestResult(templates);

        }


        /// <summary>
        /// Reads the whole file as text. StreamReader detects the encoding from a byte order mark
        /// and otherwise uses UTF-8.
        /// </summary>
        private string GetTemplateContent(string strFilePath)
        {
            StreamReader objReader = new StreamReader(strFilePath);
            string strContent = objReader.ReadToEnd();
            objReader.Close();
            return strContent;
        }

    }

    public class GUISchemaInfoRequest : ManagementRequest
    {
        private const string SCHEMA_FILENAME = "SSPRRegistry.xml";

        public GUISchemaInfoRequest()
        {

        }

        public override RequestResult Execute()
        {
            StreamReader s = new StreamReader(Service.BaseDirectory + "\\WebServices\\" + SCHEMA_FILENAME);
            string schema = s.ReadToEnd();
            s.Close();
            // The cast to object makes the compiler pick the constructor overload that takes
            // object.
            return new RequestResult((object)schema);
        }
    }
}
