using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.IO;

namespace ManagementClient
{
	public class propertyEditor : System.Web.UI.Page
	{
		public const int WIDTH = 400;
		public const int HEIGHT = 250;

		private const string PARAM_VALUE = "value";
		private const string PARAM_TYPE = "type";

		private const string TYPE_COLOR = "color";
		private const string TYPE_BACKGROUND = "background";
		private const string TYPE_IMAGE = "image";
		private const string TYPE_FONT = "font";

		private const string PROPERTY_COLOR = "color";
		private const string PROPERTY_IMAGE = "image";
		private const string PROPERTY_FONT = "font";

		private const string ATTRIB_ONCHANGE = "onChange";

		protected DropDownList dropType;
		protected HtmlInputText txtRGB;
		protected Panel panelColor;
		protected ListBox lbImages;
		protected Panel panelImage;
		protected ListBox lbFonts;
		protected Panel panelFont;
		protected HtmlButton btSubmit;
		protected HtmlButton btCancel;
		protected HtmlForm form1;

		#region Event Handling

		protected void Page_Load(object sender, EventArgs e)
		{
			GuiHelper.AnimateButton(btSubmit);
			GuiHelper.AnimateButton(btCancel);
			
			// The image and font lists are rebuilt on every postback, so each postback resets the
			// image selection to the first file.
			if (!IsPostBack)
				Initialize();
			else
				ShowSelectedPanel();			
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Initialize the control using the query string.
		/// </summary>
		private void Initialize()
		{
			
			if (Request.QueryString[PARAM_TYPE] == null)
				return;

			// An unknown type leaves the list empty, and no panel is shown.
			dropType.Items.Clear();
			// Add the requested property types
			switch (Request.QueryString[PARAM_TYPE].ToLower())
			{
				case PROPERTY_COLOR:
					dropType.Items.Add(new ListItem(GuiHelper.GetString("Admin.UI~PropertyType_Color"), PROPERTY_COLOR));
					break;
				case PROPERTY_IMAGE:
					dropType.Items.Add(new ListItem(GuiHelper.GetString("Admin.UI~PropertyType_Image"), PROPERTY_IMAGE));
					break;

				// Combination types
				case TYPE_BACKGROUND:
					dropType.Items.Add(new ListItem(GuiHelper.GetString("Admin.UI~PropertyType_Color"), PROPERTY_COLOR));
					dropType.Items.Add(new ListItem(GuiHelper.GetString("Admin.UI~PropertyType_Image"), PROPERTY_IMAGE));
					break;
				case PROPERTY_FONT:
					dropType.Items.Add(new ListItem(GuiHelper.GetString("Admin.UI~PropertyType_Font"), PROPERTY_FONT));
					break;
				default:
					// Just to be sure...
					break;
			}
			// Only allow changes to the type is the editor was created to allow more than one type
			dropType.Enabled = dropType.Items.Count > 1;

			// Get the value string and add it to the appropriate list
			string val = Request.QueryString[PARAM_VALUE];
			if (String.IsNullOrEmpty(val))
			{
				// With no value passed in, the first offered type is shown.
				dropType.SelectedIndex = 0;
				ShowSelectedPanel();
				return;
			}

			// Splits once only, so a value such as "font;A;B" keeps "A;B" as the item text. A
			// value without a ';' leaves the dropdown at its default and no panel is chosen.
			string[] segments = val.Split(new char[] { ';' }, 2);
			if (segments.Length != 2)
				return;

			// Runs before ShowSelectedPanel so the matching list is filled before SelectListItem
			// searches it.
			if (dropType.Items.FindByValue(segments[0]) == null)
				return;
			dropType.SelectedValue = segments[0];
			ShowSelectedPanel();
			switch (segments[0])
			{
				case PROPERTY_COLOR:
					txtRGB.Value = segments[1];
					break;
				case PROPERTY_IMAGE:
					SelectListItem(lbImages, segments[1]);
					break;
				case PROPERTY_FONT:
					SelectListItem(lbFonts, segments[1]);
					break;
				default:
					// Just to be sure...
					break;
			}
		}

		/// <summary>
		/// Handle the changes in the control values.
		/// </summary>
		private void ShowSelectedPanel()
		{
			if (String.IsNullOrEmpty(dropType.SelectedValue))
				return;

			Panel panel = null;
			// Select the appropriate panel and load the selected type
			if (dropType.SelectedValue == PROPERTY_COLOR)
			{
				panel = panelColor;
			}
			else if (dropType.SelectedValue == PROPERTY_IMAGE)
			{
				panel = panelImage;
				// The client-side handler names must match script functions on the page.
				lbImages.Attributes.Add(ATTRIB_ONCHANGE, "onImageChanged();");

				lbImages.Items.Clear();
				foreach (string file in Directory.GetFiles(GetImagePath()))
					lbImages.Items.Add(new ListItem(Path.GetFileName(file)));
				
				if (lbImages.Items.Count > 0)
					lbImages.SelectedIndex = 0;
			}
			else if (dropType.SelectedValue == PROPERTY_FONT)
			{
				panel = panelFont;
				lbFonts.Attributes.Add(ATTRIB_ONCHANGE, "onFontChanged()");
				lbFonts.Items.Clear();
				// Only families with a regular style are listed, so a stored font without one can
				// never be preselected.
				foreach (FontFamily family in FontFamily.Families)
					if (family.IsStyleAvailable(FontStyle.Regular))
						lbFonts.Items.Add(new ListItem(family.Name));
			}
			// Hide all other panels and show the selected panel
			panelColor.Visible = false;
			panelImage.Visible = false;
			panelFont.Visible = false;
			// Assumes the selected value is one of the three known types; any other value leaves
			// panel null here.
			panel.Visible = true;
		}

		/// <summary>
		/// Returns the path to the Images folder.
		/// </summary>
		private string GetImagePath()
		{
			// Trims a trailing separator first so LastIndexOf finds the parent folder. For
			// "C:\Web\Admin\" this returns "C:\Web\Images", a sibling of the application folder.
			string path = Request.PhysicalApplicationPath.TrimEnd(Path.DirectorySeparatorChar);
			int i = path.LastIndexOf(Path.DirectorySeparatorChar);
			return path.Substring(0, i) + Path.DirectorySeparatorChar + "Images";
		}

		/// <summary>
		/// Finds and selects a list item by its value.
		/// </summary>
		private void SelectListItem(ListBox lb, string newValue)
		{
			// Matching ignores case; if nothing matches, the list keeps whatever selection it
			// already had.
			string text = newValue.ToLower();
			for (int i = 0; i < lb.Items.Count; i++)
			{
				if (lb.Items[i].Text.ToLower() == text)
				{
					lb.SelectedIndex = i;
					break;
				}
			}
		}

		#endregion
	}
}
