/*
 * Regenerates the reset or enrollment client stylesheet from a CSS template and saves the merged
 * settings to a named XML template. Execute checks the template path, loads the stored settings
 * through GUIInfoRequest and merges the request's Settings and Values after them. It then fills
 * the CSS template's bracketed tokens, writes the CSS and serializes the settings to the template
 * file. GetReplacementValue turns a "kind;value" setting into CSS text.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class ModifyGUIRequest : ManagementRequest
	{
		private const string ENROLLMENT_CSS_TEMPLATE = "enrollment.css.template";
		private const string RESET_CSS_TEMPLATE = "reset.css.template";

		private const string ENROLLMENT_CSS = @"\EnrollmentClient\enrollment.css";
		private const string RESET_CSS = @"\ResetClient\reset.css";

		private string m_template;
		private string[] m_settings;
		private string[] m_values;
		private GuiType m_guiType;

		public ModifyGUIRequest()
		{
		}

		public string Template
		{
			get { return this.m_template; }
			set { this.m_template = value; }
		}

		public string[] Settings
		{
			get { return this.m_settings; }
			set { this.m_settings = value; }
		}

		public string[] Values
		{
			get { return this.m_values; }
			set { this.m_values = value; }
		}

		public GuiType GuiType
		{
			get { return this.m_guiType; }
			set { this.m_guiType = value; }
		}

		public override RequestResult Execute()
		{
			string destinationFile = null;
			string sourceFile = null;

			// Any GuiType other than Reset selects the enrollment files.
			if (m_guiType == GuiType.Reset)
			{
				destinationFile = RESET_CSS;
				sourceFile = RESET_CSS_TEMPLATE;
			}
			else
			{
				destinationFile = ENROLLMENT_CSS;
				sourceFile = ENROLLMENT_CSS_TEMPLATE;
			}

			// The template path is resolved before anything is read or written, so a rejected name
			// throws with no file changed.
			string templateFile = GetTemplatePath(m_template);

			SettingCollection oCurrentSettings = new SettingCollection();
			//First, let's grab the settings via GUI Info
			GUIInfoRequest oGUIInfoReq = new GUIInfoRequest();
			oGUIInfoReq.TemplateName = m_template;
			oGUIInfoReq.NameOnly = false;
			RequestResult oResult = oGUIInfoReq.Execute();
			// If the lookup fails or returns other than one collection, only the request's own
			// pairs are used.
			if (oResult.Succeeded)
			{
				System.Collections.Generic.List<SettingCollection> oGUIInfo = (System.Collections.Generic.List<SettingCollection>)oResult.Item;
				//there should really only ever be 1 item in this list
				if (oGUIInfo.Count == 1)
				{
					//since we'll overwrite the current item, add it to the current settings
					oCurrentSettings.Merge(oGUIInfo[0]);
				}
			}

			// The SettingCollection constructor pairs Settings with Values.
			oCurrentSettings.Merge(new SettingCollection(this.m_settings, this.m_values));

			StreamReader templateReader = new StreamReader(Service.BaseDirectory + @"\WebServices\" + sourceFile);
			string rawCSS = templateReader.ReadToEnd();
			templateReader.Close();
			//parse it for tokens
			string newCSS = rawCSS;
			// Splitting on both brackets removes them: "a{color:[$BG]}" gives "a{color:", "$BG"
			// and "}". The later Join does not put any bracket back.
			string[] tokenizedCSS = newCSS.Split('[', ']');
			for (int i = 0; i < tokenizedCSS.Length; i++)
			{
				// An opener such as [<$NAME] takes its setting name from the third character on,
				// and its closer must read [$NAME>] with the name in upper case. The opener and
				// closer are always blanked. The pieces between them are blanked unless the
				// setting is exactly "true", and with no closer that blanking runs to the end of
				// the template.
				if (tokenizedCSS[i].StartsWith("<"))
				{
					//this is an excluded section
					string settingName = tokenizedCSS[i].Substring(2).ToUpper();
					//ok, the settingname is the token, so let's try to find it
					//now, parse for the enclosing tag
					string closingToken = "$" + settingName + ">";
					//ok, we have the tags we want, so blank out this section
					bool hide = !(oCurrentSettings[settingName] == "true");
					tokenizedCSS[i] = string.Empty;
					for (int m = i + 1; m < tokenizedCSS.Length; m++)
					{
						if (tokenizedCSS[m] == closingToken)
						{
							tokenizedCSS[m] = string.Empty;
							break;
						}
						else if (hide)
						{
							tokenizedCSS[m] = string.Empty;
						}
					}
				}
				else if (tokenizedCSS[i].StartsWith("$"))
				{
					// When the lookup gives null, the token text is kept, minus its brackets.
					string settingName = tokenizedCSS[i].Substring(1).ToUpper();
					string settingValue = oCurrentSettings[settingName];
					if (settingValue != null)
					{
						tokenizedCSS[i] = GetReplacementValue(settingValue);
					}
				}
			}
			string updatedCSS = string.Join(String.Empty, tokenizedCSS);

			// The CSS is written before the settings XML, so a failure between the two leaves new
			// CSS alongside the old stored settings.
			StreamWriter finalWriter = new StreamWriter(Service.BaseDirectory + destinationFile);
			finalWriter.Write(updatedCSS);
			finalWriter.Close();

			XmlSerializer tempSerializer = new XmlSerializer(typeof(SettingCollection));
			finalWriter = new StreamWriter(templateFile);
			tempSerializer.Serialize(finalWriter, oCurrentSettings);
			finalWriter.Close();

			return new RequestResult();
		}

		private static string GetTemplatePath(string templateName)
		{
			// GetFullPath collapses any ".." in the name, and the prefix check rejects a result
			// outside the Templates folder. For example, "..\web" resolves one level up and throws
			// ArgumentException.
			string templatesDir = Path.GetFullPath(Service.BaseDirectory + @"\WebServices\Templates\");
			string fullPath = Path.GetFullPath(templatesDir + templateName + ".xml");
			if (!fullPath.StartsWith(templatesDir, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Invalid template name.", "templateName");
			}
			return fullPath;
		}

		private string GetReplacementValue(string rawValue)
		{
			// Only a value with exactly one semicolon is rewritten: "color;FF0000" gives "#FF0000"
			// and "image;a.gif" gives "url(../images/a.gif)". "12px" or an unknown kind comes back
			// unchanged.
			string[] valueSplit = rawValue.Split(';');

			if (valueSplit.Length == 2)
			{
				switch (valueSplit[0].ToLower())
				{
					case "color":
						return "#" + valueSplit[1];
					case "image":
						return @"url(../images/" + valueSplit[1] + ")";
					case "font":
						return valueSplit[1];
					default:
						break;
				}
			}

			return rawValue;
		}
	}
}
