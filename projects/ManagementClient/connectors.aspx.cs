/*
 * Lets an administrator pick one connector from a drop-down list and save the choice through the
 * administration web service. On first load the list gets a "none" entry with an empty value, then
 * one entry per available connector, with the current one preselected. The submit handler sends
 * the selected value, and results or errors appear in labelMessage.
 */
using System;

using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ManagementClient
{
	public partial class connectors : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			Initialize();

			// Filling only on first load keeps the user's choice on postback; refilling would
			// reset the list to the saved connector.
			if(!IsPostBack)
			{
				EnumerateConnectors();
			}
		}

		protected void btSubmit_Click(object sender, System.EventArgs e)
		{
			// Create the request object
			AdminSvc.SetConnectorRequest request = new AdminSvc.SetConnectorRequest();
			// Empty when the "none" entry is chosen.
			request.ConnectorFile = cbConnectors.SelectedValue;

			// Send the request
			AdminSvc.Administration svc = new AdminSvc.Administration();
			AdminSvc.RequestResult response = svc.ExecuteRequest(request);

			// Process the result
			if(response.Succeeded)
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
			else
				GuiHelper.ShowErrorMessage(response.ErrorMessage, labelMessage);
		}

		protected void Initialize()
		{
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
		}

		protected void EnumerateConnectors()
		{
			// Clear current items
			cbConnectors.Items.Clear();
			cbConnectors.Items.Add(new ListItem(GuiHelper.GetString("Admin.Connectors~Text_None"), string.Empty));

			// Get the available connectors
			AdminSvc.RequestResult response = AdminFrame.WebService.ExecuteRequest(new AdminSvc.GetConnectorsRequest());
			if(response.Succeeded)
			{
				AdminSvc.ConnectorInfo info = (AdminSvc.ConnectorInfo)response.Item;

				// Split up the items
				foreach(string item in info.Available)
				{
					// Splits at the first '|' only, so "a.dll|My Connector" gives value "a.dll"
					// and text "My Connector"; entries without '|' are skipped.
					string[] arr = item.Split(new char[] { '|' }, 2);
					if(arr.Length == 2)
					{
						// Add the item
						ListItem listItem = new ListItem(arr[1], arr[0]);
						// Case-insensitive comparison with the currently selected connector file.
						if(arr[0].ToLower() == info.Selected.ToLower())
							listItem.Selected = true;
						cbConnectors.Items.Add(listItem);
					}
				}
			}
			else
				GuiHelper.ShowErrorMessage(response.ErrorMessage, labelMessage);
		}
	}
}
