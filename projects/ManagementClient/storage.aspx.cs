/*
 * Reads the storage configuration from the management web service, shows it, lets the admin edit a
 * list of directory servers or database connection strings, and writes it back. On the first
 * request Initialize fills the storage type list and captions, then LoadSettings fetches the
 * configuration and SetStorageSettings fills the controls, while cbStorageType_SelectionChanged
 * switches the controls between directory and database layouts. ServerList holds the shared state:
 * the add, delete and arrow buttons edit it, and saving joins its entries with newlines into
 * ConnectionString or ServerAddress. When the init check box is ticked, InitServers sends one
 * modify request per entry before StoreServerSettings sends the whole list in one request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ManagementClient
{
	//<summary>
	//	View and edit storage settings.
	//</summary>
	public partial class storage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		// -------------------------------------------------------------
        // Control INIT - Occurs before Page_Load
        // -------------------------------------------------------------
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			GuiHelper.AnimateButton(btAdd);
			GuiHelper.AnimateButton(btDelete);
			GuiHelper.AnimateButton(btSubmit);
		}

		private void InitializeComponent()
		{
			btUpArrow.Click += new ImageClickEventHandler(this.btUpArrow_Click);
			btDownArrow.Click += new ImageClickEventHandler(this.btDownArrow_Click);
			btSubmit.Click += new EventHandler(this.btSubmit_Click);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Only on the first request; on postbacks the controls keep their values from view
			// state, and loading again would add the stored servers to ServerList a second time
			// and overwrite the user's edits.
			if(!IsPostBack)
			{
				Initialize();
				LoadSettings();
			}
		}

		private void Initialize()
		{
			lbStorageType.Items.Clear();
			// Each item's value is the enum name, which GetStorageType and SetStorageType compare
			// against; STS has no entry, so it can never be chosen here.
			lbStorageType.Items.Add(new ListItem(GuiHelper.GetString("Admin.Storage~ADAM"), AdminSvc.StorageType.ADAM.ToString()));
			lbStorageType.Items.Add(new ListItem(GuiHelper.GetString("Admin.Storage~AD"),   AdminSvc.StorageType.AD.ToString()));
			lbStorageType.Items.Add(new ListItem(GuiHelper.GetString("Admin.Storage~OracleDB"),  AdminSvc.StorageType.OracleDB.ToString()));
			lbStorageType.Items.Add(new ListItem(GuiHelper.GetString("Admin.Storage~SQLServer"), AdminSvc.StorageType.SQLServer.ToString()));
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
			btAdd.Text = GuiHelper.GetString("Admin.Storage~ButtonAdd");
			btDelete.Text = GuiHelper.GetString("Admin.Storage~ButtonDelete");
			rangePort0To65536.ErrorMessage  = GuiHelper.GetString("Admin.Common~EnterValidPort");
			requireRootDN.ErrorMessage = GuiHelper.GetString("Admin.Storage~EnterLocation");
			requireServerName.ErrorMessage = GuiHelper.GetString("Admin.Storage~EnterServerName");
			requireServerPort.ErrorMessage = GuiHelper.GetString("Admin.Storage~EnterServerPort");
			requireTimeout.ErrorMessage = GuiHelper.GetString("Admin.Storage~EnterTimeout");
			timeoutZeroOrGreater.ErrorMessage  = GuiHelper.GetString("Admin.Common~EnterValidTimeout");
			ckInitStorage.Attributes.Add("onClick", "initStorage_CheckedChanged();");
		}

		//Retrieves the storage configuration from the management web service.
		private AdminSvc.DataStorage SendConfigurationInfoRequest()
		{
			AdminSvc.SystemConfigurationInfoRequest request = new AdminSvc.SystemConfigurationInfoRequest();
			request.LoadStorage = true;
			AdminSvc.RequestResult result = (AdminSvc.RequestResult) AdminFrame.WebService.ExecuteRequest(request);
			// On failure the error is shown and null is returned; both callers test for null and
			// then leave the controls unchanged.
			if(!result.Succeeded)
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~ErrorRetrievingInfo"), labelMessage);
				return null;
			}
			AdminSvc.SystemConfiguration systemConfig = (AdminSvc.SystemConfiguration) result.Item;

			return systemConfig.Storage;
		}

		//Determines what storage type is being retrieved and makes the nessary calls.
		private void SetStorageSettings(ref AdminSvc.DataStorage oSettings)
		{
			//STS storage type not possible in this client
			if(oSettings.StorageType == AdminSvc.StorageType.STS)
			{
				// No list item matches STS, so the storage type list keeps its current selection
				// and only the visible controls are refreshed for it.
				ckUseSSL.Checked = true;
				cbStorageType_SelectionChanged();
				return;
			}
			string szStorageType = oSettings.StorageType.ToString();
			SetStorageType(szStorageType);

			if(IsDatabase(oSettings.StorageType))
			{
				// Stored lists are newline-separated, and empty pieces are skipped, such as the
				// one after the trailing newline StoreServerSettings appends: "a\nb\n" gives the
				// two items a and b.
				string[] connections = oSettings.ConnectionString.Split(new char[] {'\n'});
				foreach(string connection in connections)
					if("" != connection)
						ServerList.Items.Add(connection);
			}
			//Is Directory
			else
			{
				string[] servers = oSettings.ServerAddress.Split(new char[] {'\n'});
				foreach(string server in servers)
					if("" != server)
						ServerList.Items.Add(server);

				txtRootDN.Text = oSettings.RootDN;
				ckUseSSL.Checked = oSettings.UseSSL;
			}

			// The entry boxes are cleared so loaded values appear only in the list; the timeout is
			// shown for both kinds of storage.
			txtServerPort.Text = "";
			txtServerName.Text = "";     
			txtTimeout.Text = oSettings.Timeout.ToString();
		}

		//Determines if the passed nType parameter is a database or not.
		private bool IsDatabase(AdminSvc.StorageType nType)
		{
			return (AdminSvc.StorageType.SQLServer == nType || 
				AdminSvc.StorageType.OracleDB == nType); 
		}

		//Retrieves settings and 'loads them on the screen'.
		private void LoadSettings()
		{
			AdminSvc.DataStorage oConfig = SendConfigurationInfoRequest();
			if(null != oConfig)
			{
				SetStorageSettings(ref oConfig);
				cbStorageType_SelectionChanged();
			}			
		}

		//Sends a request to initialize all the servers in the ServerList control.
		private AdminSvc.RequestResult InitServers()
		{
			// Only one DataStorage is built and reused for every request; the loop below replaces
			// its address or connection string each time, so each request carries exactly one
			// entry.
			AdminSvc.DataStorage oServerInfo = new AdminSvc.DataStorage();
			oServerInfo.StorageType = GetStorageType();
			oServerInfo.InitStorage = true;
			oServerInfo.UserName = txtUserName.Text.Trim();
			oServerInfo.Password = txtPassword.Text;
			oServerInfo.RootDN = txtRootDN.Text.Trim();
			oServerInfo.UseSSL = ckUseSSL.Checked;
			// Stays 1 for every request, the same as the single entry each request carries.
			oServerInfo.ServerPort = 1;

			AdminSvc.RequestResult oResult = new AdminSvc.RequestResult();
			// Starts as success so an empty list returns success; the loop stops at the first
			// failed request and returns that result, and later entries are not sent.
			oResult.Succeeded = true;
			foreach(ListItem oItem in ServerList.Items)
			{
				if(IsDatabase(oServerInfo.StorageType))
				{
					oServerInfo.ConnectionString = oItem.Text;
					oServerInfo.ConnectionString += "\n";
				}
				else
				{
					oServerInfo.ServerAddress = oItem.Text;
					oServerInfo.ServerAddress += "\n";
				}

				oResult = SendModifyRequest(ref oServerInfo);
				if(!oResult.Succeeded)
					break;
			}

			return oResult;
		}

		//Sends a request to store all the settings on display.
		private AdminSvc.RequestResult StoreServerSettings()
		{
			AdminSvc.DataStorage oServerInfo = new AdminSvc.DataStorage();
			oServerInfo.StorageType = GetStorageType();
			oServerInfo.InitStorage = false;
			oServerInfo.RootDN = txtRootDN.Text.Trim();
			oServerInfo.UseSSL = ckUseSSL.Checked;
			oServerInfo.ServerPort = 0;
			// Relies on ValidateSettings having passed requireTimeout and timeoutZeroOrGreater
			// first; text that is not an integer would make Parse throw.
			oServerInfo.Timeout = Int32.Parse(txtTimeout.Text.Trim());

			foreach(ListItem oItem in ServerList.Items)
			{	
				if(IsDatabase(oServerInfo.StorageType))
				{
					// Entries are appended in list order, so the arrow buttons decide the stored
					// order: items a and b give "a\nb\n".
					oServerInfo.ConnectionString += oItem.Text;
					oServerInfo.ConnectionString += "\n";
				}
				else
				{
					oServerInfo.ServerAddress += oItem.Text;
					oServerInfo.ServerAddress += "\n";
				}
				
				// Counts the entries, so with items a and b ServerPort ends at 2.
				oServerInfo.ServerPort ++;
			}

			return SendModifyRequest(ref oServerInfo);
		}

		//Sends a request to modfy the serverInfo.
		private AdminSvc.RequestResult SendModifyRequest(ref AdminSvc.DataStorage oStorage)
		{
			// Only Storage is set on the configuration, and the ref parameter is never reassigned.
			AdminSvc.SystemConfiguration oConfig = new AdminSvc.SystemConfiguration();
			oConfig.Storage = oStorage;
			AdminSvc.ModifySystemConfigurationRequest request = new AdminSvc.ModifySystemConfigurationRequest();
			request.SystemConfiguration = oConfig;
			return (AdminSvc.RequestResult) AdminFrame.WebService.ExecuteRequest(request);
		}

		//Saves all the settings displayed on the screen.
		private void SaveSettings()
		{
			if(!ValidateSettings())
				return;

			AdminSvc.RequestResult oResult = new AdminSvc.RequestResult();
			oResult.Succeeded = true;
			// With initialization requested, the settings are stored only if every entry
			// initialized; the first failure's error text is appended to the save-failure message.
			if(ckInitStorage.Checked)
			{
				oResult = InitServers();
				if(oResult.Succeeded)
					oResult = StoreServerSettings();
			}
			else
			{
				oResult = StoreServerSettings();
			}
			
			if(!oResult.Succeeded)
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~SaveFail") + oResult.ErrorMessage, labelMessage);
				return;
			}

			GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
		}

		private bool ValidateSettings()
		{
			//For some unknown reason,if the user jumps around the pages after
			//validation has occured, then the validaton fails.  Therefore all
			//fields are validated right before saving.
			if(ServerList.Items.Count < 1)
			{
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Storage~EnterServerName"),  labelMessage);
				return false;
			}

			// Validators are switched per action: saving needs the root DN only for directories
			// plus the timeout checks, while the server name and port validators, which belong to
			// the add boxes, are turned off; btAdd_Click does the reverse.
			bool isDatabase=IsDatabase(this.GetStorageType());						
			requireRootDN.Enabled=(!isDatabase);
			txtRootDN.Text=txtRootDN.Text.Trim();				
			requireServerName.Enabled=false;
			requireServerPort.Enabled=false;
			requireTimeout.Enabled=true;		
			timeoutZeroOrGreater.Enabled=true;
			return GuiHelper.ValidatePage(Page, labelMessage);
		}

		//Retrieves the storage type from the listbox and maps it to the AdminSvc.StorageType enum.
		private AdminSvc.StorageType GetStorageType()
		{
			// Compares case-insensitively with the enum names; any value that matches none of the
			// four falls through to STS.
			if(lbStorageType.SelectedValue.ToLower() == AdminSvc.StorageType.ADAM.ToString().ToLower())
				return AdminSvc.StorageType.ADAM;
			if(lbStorageType.SelectedValue.ToLower() == AdminSvc.StorageType.AD.ToString().ToLower())
				return AdminSvc.StorageType.AD;
			if(lbStorageType.SelectedValue.ToLower() == AdminSvc.StorageType.SQLServer.ToString().ToLower())
				return AdminSvc.StorageType.SQLServer;
			if(lbStorageType.SelectedValue.ToLower() == AdminSvc.StorageType.OracleDB.ToString().ToLower())
				return AdminSvc.StorageType.OracleDB;

			//if no value matched then it is a STS
			return AdminSvc.StorageType.STS;
		}

		//Selects the given storage type in the storage type list.
		private void SetStorageType(string szValue)
		{
			foreach(ListItem oItem in lbStorageType.Items)
			{
				// The match is exact and case-sensitive; with no match the current selection is
				// left as it is.
				if(oItem.Value == szValue)
				{
					oItem.Selected = true;
					break;
				}
			}
		}
  
		//--------------------------------------------------------------
		// Events
		//--------------------------------------------------------------
		protected void btAdd_Click (Object sender, EventArgs e)
		{
			// Directory entries are stored as name:port, so server dc1 with port 389 becomes
			// "dc1:389"; database entries are the connection string alone.
			bool isDatabase = IsDatabase(this.GetStorageType());

			//can't validate requireServerPort based on storage type, so manually 
			//validate based on the storage type.
			requireServerPort.Enabled = !isDatabase;
			requireRootDN.Enabled = false;
			requireServerName.Enabled = true;
			timeoutZeroOrGreater.Enabled = false;
			requireTimeout.Enabled = false;
			bool b = GuiHelper.ValidatePage(Page, labelMessage);
			if(!b)
				return;
			
			string szServerName = txtServerName.Text.Trim();
			if(!isDatabase)
			{
				szServerName += ":";
				szServerName += txtServerPort.Text.Trim();
			}

			ListItem oDupItem;
			// Add(string) gives an item the same text and value, so an exact, case-sensitive
			// duplicate is ignored without a message.
			oDupItem = ServerList.Items.FindByValue(szServerName);
			if(null == oDupItem)
				ServerList.Items.Add(szServerName);

			txtServerName.Text = "";
			txtServerPort.Text = "";
		}

		private void btUpArrow_Click(object sender, ImageClickEventArgs e)
		{
			int selItem=ServerList.SelectedIndex;
			// The first item cannot move up; the item is removed, reinserted one place higher and
			// reselected so repeated clicks keep moving it.
			if(selItem > 0)
			{
				ListItem listItem=ServerList.SelectedItem;
				ServerList.Items.RemoveAt(selItem);
				selItem--;
				ServerList.Items.Insert(selItem, listItem);
				ServerList.SelectedIndex=selItem;
			}
		}

		private void btDownArrow_Click(object sender, ImageClickEventArgs e)
		{
			int selItem=ServerList.SelectedIndex;
			// -1 means nothing is selected, and the last item cannot move down.
			if(selItem != -1 && selItem < ServerList.Items.Count-1)
			{
				ListItem listItem=ServerList.SelectedItem;
				ServerList.Items.RemoveAt(selItem);
				selItem++;
				ServerList.Items.Insert(selItem, listItem);
				ServerList.SelectedIndex=selItem;
			}
		}

		protected void btDelete_Click (Object sender, EventArgs e)
		{
			int itemSel=ServerList.SelectedIndex;
			// The last remaining entry cannot be deleted, which keeps the at-least-one-entry rule
			// that ValidateSettings checks.
			if(itemSel != -1)
				if(ServerList.Items.Count > 1)
					ServerList.Items.RemoveAt(itemSel);
		}

		private void btSubmit_Click(object sender, EventArgs e)
		{
			SaveSettings();
		}

		protected void lbStorageType_IndexChanged(object sender, EventArgs e)	
		{
			// Switching type clears the list and fields, then refetches the configuration and
			// refills the controls only when the stored type equals the new selection, so
			// switching back restores the saved entries while other types start empty.
			cbStorageType_SelectionChanged();
			ServerList.Items.Clear();
			txtServerName.Text = "";
			txtServerPort.Text = "";
			txtRootDN.Text = "";
			ckUseSSL.Checked = false;
			AdminSvc.DataStorage oConfig = SendConfigurationInfoRequest();
			if(null != oConfig)
			{
				string selectedValue=lbStorageType.SelectedValue.ToLower();
				string storageType=oConfig.StorageType.ToString().ToLower();
				if(selectedValue == storageType)
				{
					SetStorageSettings(ref oConfig);
				}
			}
		}


		//Whenever the selected server list item changes this method updates
		//the appropriate textbox fields on the screen.
		protected void ServerList_SelectedIndexChanged(object sender, EventArgs e)
		{
			string szItem = ServerList.SelectedItem.Text;
			// "dc1:389" puts dc1 in the name box and 389 in the port box; text without a colon
			// leaves the port box as it was.
			string [] listItems = szItem.Split(new char[] {':'});
			txtServerName.Text = listItems[0];
			if(listItems.Length>1)
				txtServerPort.Text = listItems[1];
		}

		//Displays the correct controls based on the storage type.
		private void cbStorageType_SelectionChanged()
		{
			// Oracle counts as a database, so port, root DN and SSL are hidden; its init check box
			// is also disabled and unchecked, so SaveSettings never calls InitServers for Oracle.
			bool isDatabase=IsDatabase(GetStorageType());
			bool oracle=(GetStorageType()==AdminSvc.StorageType.OracleDB);
			txtServerPort.Visible = !isDatabase;
			panelRootDN.Visible = !isDatabase;
			panelUseSSL.Visible = !isDatabase;
   
			labelServer.Text = (isDatabase? GuiHelper.GetString("Admin.Storage~ConnectionString"):GuiHelper.GetString("Admin.Storage~ServerName"));
			labelServerList.Text = (isDatabase? GuiHelper.GetString("Admin.Storage~ConnectionList"):GuiHelper.GetString("Admin.Storage~ServerList"));
			labelTimeout.Text = (isDatabase? GuiHelper.GetString("Admin.Storage~DatabaseTimeout"):GuiHelper.GetString("Admin.Storage~ServerTimeout"));
			// Disable Initialize Storage check box for Oracle
			ckInitStorage.Enabled = !oracle;
			if(oracle)
				ckInitStorage.Checked = false;
		}


	}
}
