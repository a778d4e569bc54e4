/*
 * Shows and edits the settings of an NT service through the admin web service. Page_Load sets
 * localized button text and validator messages, and on first view LoadSettings fetches the service
 * configuration. It fills the port and domain boxes, shows the running status and current account,
 * and registers the loaded port and domain as hidden fields. On submit, SaveSettings validates the
 * form and compares the boxes with those hidden fields, so that only changed fields are set on the
 * request. It then reloads the page state.
 */
using System;
using System.ComponentModel;
using AdminSvc;
using System.Web.UI;

namespace ManagementClient
{
	/// <summary>
	/// Summary description for service.
	/// </summary>
	public partial class service : System.Web.UI.Page
	{
		/// <summary>
		/// Hidden form field names that hold the port and domain as last loaded; SaveSettings reads
		/// them back from the request to detect edits.
		/// </summary>
		const string OLD_PORT = "OldPort";
		const string OLD_DOMAIN = "OldDomain";

        protected System.Web.UI.WebControls.Label labelMessage;
        protected System.Web.UI.WebControls.Label labelServiceStatus;
		protected System.Web.UI.WebControls.Label labelCurrentAccount;
		
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.TextBox txtConfirm;
        protected System.Web.UI.WebControls.TextBox txtPort;
        protected System.Web.UI.WebControls.TextBox txtDomain;

        protected System.Web.UI.WebControls.Button btSubmit;

        protected System.Web.UI.WebControls.RequiredFieldValidator requirePassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireConfirm;
        protected System.Web.UI.WebControls.RequiredFieldValidator requirePort;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireDomain;
        protected System.Web.UI.WebControls.CompareValidator comparePasswords;
        protected System.Web.UI.WebControls.CompareValidator comparePortGreater;
        protected System.Web.UI.WebControls.CompareValidator comparePortLess;
		protected System.Web.UI.HtmlControls.HtmlForm formService;

		#region Web Form Designer generated code

		private void InitializeComponent()
		{    
			this.btSubmit.Click += new EventHandler(this.btSubmit_Click);
		}
		#endregion

		protected void Page_Load(object sender, EventArgs e)
		{
			// Runs before the postback check, so the localized texts and messages are set on every
			// request, not only the first.
			Initialize();

			// On a postback the boxes keep the user's input; SaveSettings reloads after it saves.
			if (!Page.IsPostBack)
				LoadSettings();
		}

		void Initialize()
		{
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

			requirePassword.ErrorMessage = GuiHelper.GetString("Admin.Common~EnterPassword");
			requireConfirm.ErrorMessage = GuiHelper.GetString("Admin.Common~EnterConfirmPassword");
			comparePasswords.ErrorMessage = GuiHelper.GetString("Admin.Common~PasswordsDoNotMatch");

			comparePortGreater.ErrorMessage = GuiHelper.GetString("Admin.Common~EnterValidPort");
			comparePortLess.ErrorMessage = GuiHelper.GetString("Admin.Common~EnterValidPort");
		}

        private void btSubmit_Click(Object o, EventArgs e)
        {
			SaveSettings();
        }

        void LoadSettings()
        {
			SystemConfigurationInfoRequest req = new SystemConfigurationInfoRequest();
			req.LoadNTService = true;

			RequestResult result = AdminFrame.WebService.ExecuteRequest(req);
			if (!result.Succeeded)
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~ErrorRetrievingInfo"), labelMessage);
				return;
			}
			
			SystemConfiguration config = (SystemConfiguration) result.Item;
			NTService service = config.NTService;

			txtPort.Text = service.Port.ToString();
			txtDomain.Text = service.Domain;

			if (service.IsRunning)
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.ResetService~Started"), labelServiceStatus);
			else
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.ResetService~NotRunning"), labelServiceStatus);

			labelCurrentAccount.Text = service.UserName;

			// Records the shown values for the next postback. For example, a loaded port of 8080
			// comes back as OldPort, so an untouched port box is left out of the save.
			Page.RegisterHiddenField(OLD_PORT, txtPort.Text);
			Page.RegisterHiddenField(OLD_DOMAIN, txtDomain.Text);
		}

		void SaveSettings()
		{
			if (!ValidateSettings())
				return;

			// Becomes true only if port or domain differ from the loaded values, or a user name is
			// entered.
			bool save = false;

			// create a list of items that have changed
			SystemConfiguration changed = new SystemConfiguration();
			
			// must create a NTService even if nothing changes, since LoadSettings will populate a NTService
			changed.NTService = new NTService();
			
			// Plain text comparison: a box holding 8081 against an OldPort of 8080 sets Port to
			// 8081 and marks the save.
			if (txtPort.Text != Request[OLD_PORT])
			{
				changed.NTService.Port = int.Parse(txtPort.Text);
				save = true;
			}
			
			if (txtDomain.Text != Request[OLD_DOMAIN])
			{
				changed.NTService.Domain = txtDomain.Text.Trim();
				save = true;
			}

			// Account credentials are sent only when a user name is given; the password goes with
			// it untrimmed.
			if (txtUserName.Text.Trim().Length > 0)
			{
				changed.NTService.UserName = txtUserName.Text.Trim();
				changed.NTService.Password = txtPassword.Text;
				save = true;
			}

			if (!save)
				return;	// nothing to save
			
			ModifySystemConfigurationRequest req = new ModifySystemConfigurationRequest();
			req.SystemConfiguration = changed;

			RequestResult result = AdminFrame.WebService.ExecuteRequest(req);
			if (result.Succeeded)
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
			else
				GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);

			// Reloads whether or not the save succeeded, refreshing the status, the account and
			// the hidden old values.
			LoadSettings();
		}

		bool ValidateSettings()
		{
			// Password validators are switched on only when a user name is entered, so blank
			// password boxes pass when only port or domain change. This must happen before
			// ValidatePage for the switch to count.
			bool enabled = (txtUserName.Text.Trim().Length > 0);
			requirePassword.Enabled = enabled;
			requireConfirm.Enabled = enabled;
			comparePasswords.Enabled = enabled;

			if (!GuiHelper.ValidatePage(Page, this.labelMessage))
				return false;

			return true;
		}

		protected override void OnInit(EventArgs e)
		{
			// Wires the submit Click handler before base.OnInit runs.
			InitializeComponent();

			base.OnInit(e);

			GuiHelper.AnimateButton(btSubmit);
		}

    }
}
