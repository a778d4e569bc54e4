/*
 * An ASP.NET page that shows and saves skin settings for either the enrollment or the reset GUI,
 * chosen again from the "ui" query string on every request. On first load, after a style change
 * and after a successful save, Initialize fills the style list once, fetches the selected
 * template's values and the GUI schema from AdminFrame.WebService, and builds one table row per
 * schema entry. Each entry also registers a hidden field whose name ends in "_value". On submit,
 * btSubmit_Click gathers those posted fields into a ModifyGUIRequest. Page_Load must set
 * m_strGuiPath and m_oGuiType before any handler runs, because every later step reads them.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using Dorvinor.Provisioning.Resources;

namespace ManagementClient
{
	public class GuiSettingsPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label labelMessage;
		protected System.Web.UI.WebControls.DropDownList dropStyle;
		protected System.Web.UI.WebControls.Table tableSettings;
		protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.HtmlControls.HtmlForm formMain;

		protected const string ENROLL_PATH = @"GUI\Enrollment\";
		protected const string RESET_PATH = @"GUI\Reset\";

		private const string CSS_NORMAL = "cell";
		private const string CSS_HEADER = "cell_header";
		private const string CSS_NORMAL_END = "cell_end";
		private const string ATTR_READ_ONLY = "readonly";
		private const string ATTR_ONCLICK = "onclick";
		private const string ATTR_STYLE = "style";
		private const string ATTR_COLSPAN = "colspan";
		private const string ATTR_SETTING_SUFFIX = "_value";
		private const string BUTTON_TEXT = "...";
		private const string QUERY_UI_MODE = "ui";
		private const string UI_MODE_RESET = "reset";

		private string m_strGuiPath;
		private AdminSvc.GuiType m_oGuiType;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The test ignores case, so "?ui=Reset" selects the reset GUI; a missing parameter or
			// any other value selects enrollment.
			if (Request.QueryString[QUERY_UI_MODE] != null
				&& Request.QueryString[QUERY_UI_MODE].ToLower() == UI_MODE_RESET)
			{
				m_strGuiPath = RESET_PATH;
				m_oGuiType = AdminSvc.GuiType.Reset;
			}
			else
			{	// Default to Enroll
				m_strGuiPath = ENROLL_PATH;
				m_oGuiType = AdminSvc.GuiType.Enrollment;
			}

			// On postbacks the table is rebuilt only by the event handlers that call Initialize.
			if(!IsPostBack)
			{
				Initialize();
			}
		}

        protected void btSubmit_Click(object sender, System.EventArgs e)
        {
			// Counting first sizes the arrays exactly; the second loop applies the same test to
			// the same keys, so i never passes nSettingCount.
			int nSettingCount = 0;
			
			// count the number of settings
			foreach (String key in Request.Form.AllKeys)
			{
				// The suffix match ignores case, so a key ending in "_VALUE" is also treated as a
				// setting.
				if (key.ToLower().EndsWith(ATTR_SETTING_SUFFIX))
				{
					nSettingCount++;
				}
			}
			
			// harvest settings
			string[] saNames = new string[nSettingCount];
			string[] saValues = new string[nSettingCount];

			int i = 0;
			foreach (String key in Request.Form.AllKeys)
			{
				if (key.ToLower().EndsWith(ATTR_SETTING_SUFFIX))
				{
					// Strips the suffix, e.g. "GUI_Reset_Color_value" becomes "GUI_Reset_Color";
					// saNames and saValues stay parallel by index.
					saNames[i] = key.Substring(0, key.Length - ATTR_SETTING_SUFFIX.Length);
					saValues[i] = Request.Form[key];
					i++;
				}
			}

			// submit	
			AdminSvc.ModifyGUIRequest req = new AdminSvc.ModifyGUIRequest();
			req.GuiType = m_oGuiType;
			req.Template = dropStyle.SelectedValue;
			req.Settings = saNames;
			req.Values = saValues;

			AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(req);
			if (result.Succeeded)
			{
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
				// Refresh GUI display.
				Initialize();
			}
			else
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~SaveFail") + result.ErrorMessage, labelMessage);
				return;
			}
		}

		protected void dropStyle_SelectedIndexChanged(object o, System.EventArgs e)
		{
			Initialize();
		}

		/// Initializes table settings to display contents of selected GUI skin.
		private void Initialize()
		{
			GuiHelper.AnimateButton(btSubmit);

			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

			// Must run before RetrieveSettingValues, which reads dropStyle.SelectedValue.
			PopulateStyleDropDown();
			StringDictionary oSettingValues = RetrieveSettingValues();
			RegistryNodeCollection oEnrollmentNodes = GetGuiNodes();

			// populate table
			if (oEnrollmentNodes != null)
			{
				foreach (RegistryNode oNode in oEnrollmentNodes)
				{
					// Each node gets a header row followed by one row per entry.
					AddHeaderRow(oNode.Path);

					foreach (RegistryEntry oEntry in oNode.Entries)
					{
						AddEntryRow(oEntry, oSettingValues);
					}
				}
			}
		}

		/// Populates the DropDownList with available UI style (skin) names
		private void PopulateStyleDropDown()
		{
			// The list is filled only once, so a selection already present in the list is not
			// replaced on later calls.
			if (dropStyle.Items.Count > 0)
			{
				return;
			}

			// A null template name with name-only set asks for the list of template names.
			AdminSvc.SettingCollection[] oStyles = GetTemplateInfo(null, true);
			if (oStyles != null)
			{
				dropStyle.Items.Clear();
				foreach (AdminSvc.SettingCollection oStyle in oStyles)
				{
					dropStyle.Items.Add(new ListItem(oStyle.Name));
				}
			}
		}

		/// Pulls setting values from the manager for alert displaying the UI.
		private StringDictionary RetrieveSettingValues()
		{
			// With no styles the method returns null, and AddEntryRow then treats every setting as
			// having no value.
			if (dropStyle.Items.Count == 0)
			{
				return null;
			}

			AdminSvc.SettingCollection[] oSettingList = this.GetTemplateInfo(dropStyle.SelectedValue, false);
			if (oSettingList == null || oSettingList.Length == 0)
			{
				return null;
			}

			StringDictionary oSettingValues = new StringDictionary();
			// Only the first returned collection is read; a repeated setting name would make Add
			// throw.
			foreach (AdminSvc.Setting oSetting in oSettingList[0].Settings)
			{
				oSettingValues.Add(oSetting.Name, oSetting.Value);
			}

			return oSettingValues;
		}

		/// <summary>
		/// Returns null on failure without showing the error, unlike GetGuiNodes.
		/// </summary>
		private AdminSvc.SettingCollection[] GetTemplateInfo(string strTemplateName, bool bRetrieveNameOnly)
		{
			AdminSvc.GUIInfoRequest req = new AdminSvc.GUIInfoRequest();
			req.NameOnly = bRetrieveNameOnly;
			req.TemplateName = strTemplateName;
			AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(req);
			if (!result.Succeeded)
			{
				return null;
			}

			return (AdminSvc.SettingCollection[])result.Item;
		}

		/// Retrieves GUI nodes from the schema, for setting up UI field display.
		private RegistryNodeCollection GetGuiNodes()
		{
			AdminSvc.GUISchemaInfoRequest request = new AdminSvc.GUISchemaInfoRequest();
			AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(request);
			if(!result.Succeeded)
			{
				GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
				return null;
			}

			// Transform XML to list of RegistryNodes for the selected GUI type
			string xml = result.Item as string;
			if(string.IsNullOrEmpty(xml))
			{
				return null;
			}

			RegistryNodeCollection oAllGuiNodes = new RegistryNodeCollection();
			oAllGuiNodes.LoadXml(xml);
			// Keeps only the schema nodes found under the current GUI path.
			return oAllGuiNodes.FindNodes(m_strGuiPath);
		}

		/// Adds a colspan table row, for displaying GUI node name.
		private void AddHeaderRow(string strPath)
		{
			// The prefix is cut off for display, e.g. "GUI\Enrollment\Colors" shows as "Colors";
			// the path must be at least as long as the prefix.
			TableCell headerCell = CreateTableCell(CSS_HEADER, strPath.Substring(m_strGuiPath.Length));
			headerCell.Attributes.Add(ATTR_COLSPAN, "2");
			TableRow headerRow = new TableRow();
			headerRow.Cells.Add(headerCell);
			tableSettings.Rows.Add(headerRow);
		}

		/// <summary>
		/// The key is RegPath with backslashes turned into underscores, then "_" and RegName, e.g.
		/// "GUI\Reset" and "Color" give "GUI_Reset_Color". It serves as the control ID and,
		/// upper-cased, as the lookup key. With "_value" appended it is also the name of the hidden
		/// field that btSubmit_Click reads back.
		/// </summary>
		private void AddEntryRow(RegistryEntry oEntry, StringDictionary oSettingValues)
		{
			// <registryNode path="gui\%GUITYPE%">
			string strSettingKey = oEntry.RegPath.Replace("\\", "_") + "_" + oEntry.RegName;
			
			// 'CheckTextboxSet=true;'
			string strFullValue = oSettingValues != null ? oSettingValues[strSettingKey.ToUpper()] : null;
			string[] sFieldValues = null;
			if (strFullValue != null && strFullValue.Length > 0)
			{
				// The stored value is split at the first ';' only, into at most two parts, and the
				// textbox shows the second part; when the value has no ';', the second part is empty.
				sFieldValues = strFullValue.Split(new char[] {';'}, 2);
				// For example, "x;y;z" splits into {"x", "y;z"}, so the textbox shows "y;z".
				if (sFieldValues.Length < 2)
				{
					sFieldValues = new string[] {sFieldValues[0], ""};
				}
			}
			else
			{	// No value found - provide defaults
				sFieldValues = new string[] {"", ""};
			}

			// Setup value and button.
			TableCell valueCell = CreateTableCell(CSS_NORMAL_END, null);
			if (oEntry.RegDefType == Dorvinor.Provisioning.Resources.PMDataType.Bool)
			{
				CheckBox cbField = new CheckBox();
				cbField.ID = strSettingKey;
				// The whole stored value is compared, so "True" or "true;x" leaves the box
				// unchecked.
				cbField.Checked = (strFullValue == "true");
				// The script call receives the hidden field's name.
				cbField.Attributes.Add("onClick", "onClick(this, '" + strSettingKey + "_value');");
				valueCell.Controls.Add(cbField);
			}
			else
			{	// Setup "text" textbox and popup button.
				TextBox tbField = new TextBox();
				tbField.ID = strSettingKey;
				tbField.Text = sFieldValues[1];
				tbField.Attributes.Add(ATTR_STYLE, "background-color: lightgrey; color:darkgrey");
				// The textbox cannot be edited directly; the button passes its ID and the entry's
				// data type to the openWindow script.
				tbField.Attributes.Add(ATTR_READ_ONLY, ATTR_READ_ONLY);

				HtmlButton button = new HtmlButton();
				button.InnerText = BUTTON_TEXT;
				button.Attributes.Add(ATTR_ONCLICK, "openWindow('" + tbField.ID + "','" + oEntry.RegDefType + "')");
				// Type "button" keeps a click from submitting the form.
				button.Attributes.Add("type", "button");

				valueCell.Controls.Add(tbField);
				valueCell.Controls.Add(button);
			}

			// Populate row
			TableRow field = new TableRow();
			field.Cells.Add(CreateTableCell(CSS_NORMAL, oEntry.FriendlyName));
			field.Cells.Add(valueCell);
			tableSettings.Rows.Add(field);
			// The hidden field carries the full stored value rather than the split part, and it is
			// this field, not the visible control, that the submit handler reads.
			this.Page.RegisterHiddenField(strSettingKey + ATTR_SETTING_SUFFIX, strFullValue);
		}

		/// <summary>
		/// A null class or text leaves that property at its default.
		/// </summary>
		private TableCell CreateTableCell(string cssClass, string text)
		{
			TableCell cell = new TableCell();
			if (cssClass != null)
			{
				cell.CssClass = cssClass;
			}

			if (text != null)
			{
				cell.Text = text;
			}
			return cell;
		}
	}
}
