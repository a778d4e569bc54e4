/*
 * Serves an administration page that reads and writes the email alert settings and can send a test
 * message. On the first request, Page_Load fetches the stored configuration from the admin web
 * service and fills the form. On postback, Submit saves the form, and Test saves it and then mails
 * a test message through the entered server. GetAlertObject turns the form into an EmailAlerts
 * object, folding four trigger checkboxes into two flag sets, and ValidateSettings gates each
 * save, with status and errors written to labelMessage.
 */
namespace ManagementClient {
	using System;
	using System.Data;
  using Dorvinor.vgoSSR.SSPRResources;
	using System.Web;
	using System.Web.Mail;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text.RegularExpressions;
  using AdminSvc;

	
  public partial class alerts : System.Web.UI.Page 
  { 	
		protected System.Web.UI.WebControls.RequiredFieldValidator requireFromEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireToEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireAdminName;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireMailServer;
		protected System.Web.UI.WebControls.Label labelMessage;

		/// <summary>
		/// Master switch: when unchecked, validation is skipped and only the Enabled flag is saved.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox ckEnableAlerts;
		protected System.Web.UI.WebControls.TextBox txtFromAddress;
		protected System.Web.UI.WebControls.TextBox txtToAddress;
		protected System.Web.UI.WebControls.TextBox txtAdminName;
		protected System.Web.UI.WebControls.TextBox txtMailServer;
		/// <summary>
		/// The ckAdmin_ pair fills AdminTriggers and the ckUser_ pair fills UserTriggers; in each
		/// pair one box maps to FailedSecurityChallengeResponse and one to SuccessfulPasswordReset.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox ckAdmin_ResetFail;
		protected System.Web.UI.WebControls.CheckBox ckUser_ResetFail;
		protected System.Web.UI.WebControls.CheckBox ckAdmin_ResetSuccess;
		protected System.Web.UI.WebControls.CheckBox ckUser_ResetSuccess;

		protected System.Web.UI.WebControls.Button btSubmit;
    protected System.Web.UI.WebControls.Button btTest;

    protected System.Web.UI.HtmlControls.HtmlForm formSettings;

    protected System.Web.UI.WebControls.Panel panelSettings;
    
    protected void Page_Load(object sender, System.EventArgs e) {
			// Initialize runs on every request, postbacks included, so button captions and
			// validator messages are set from the string resources each time.
			this.Initialize();

      // Loading only on the first request keeps values the user typed from being replaced by
      // stored ones when the form posts back.
      if(!this.Page.IsPostBack)
      { LoadSettings(); }
    }

		private void Initialize()
		{
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
      btTest.Text = GuiHelper.GetString("Admin.Alerts~SendTestEmail");
			this.requireFromEmail.ErrorMessage = GuiHelper.GetString("Admin.Alerts~EnterFromEmail");
			this.requireToEmail.ErrorMessage = GuiHelper.GetString("Admin.Alerts~EnterAdminEmail");
			this.requireAdminName.ErrorMessage = GuiHelper.GetString("Admin.Alerts~EnterAdminName");
			this.requireMailServer.ErrorMessage = GuiHelper.GetString("Admin.Alerts~EnterMailServer");
			// Hooks the browser click to the page's enableAlerts_CheckedChanged script.
			this.ckEnableAlerts.Attributes.Add("onclick", "enableAlerts_CheckedChanged()");
		}

    protected void btSubmit_Click(Object o, EventArgs e)
    {
      SaveSettings();
    }

    public void btTest_Click(Object o, EventArgs e)
    {
        //validate
        bool validated = ValidateSettings();

        // A failed check has already written its message to labelMessage, so the handler just
        // stops.
        if (!validated)
        {
            return;
        }

        // The result of the save is not checked here; the mail is then sent from the form values
        // either way.
        SaveSettings();

        EmailAlerts alertObj = this.GetAlertObject();

        try
        {
            // SmtpMail.SmtpServer is static, so this server stays set for later SmtpMail sends in
            // the same process.
            SmtpMail.SmtpServer = alertObj.MailServer;
            // Subject and body come from resources passed through Branding.Brand; the $DATE and
            // $TIME tokens in the body are then replaced with the server's current short date and
            // time.
            SmtpMail.Send(alertObj.FromAddress, alertObj.ToAddress,
                Dorvinor.vgoSSR.SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Alerts~TestEmailSubject")),
                Dorvinor.vgoSSR.SSPRResources.Branding.Brand(
                    GuiHelper.GetString("Admin.Alerts~TestEmailBody"))
                        .Replace("$DATE", System.DateTime.Now.ToShortDateString())
                        .Replace("$TIME", System.DateTime.Now.ToShortTimeString()));
            GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Alerts~SendEmailSuccess"),
                this.labelMessage);
        }
        catch (Exception ex)
        {
            // The exception text is appended to the resource message so the SMTP failure reason
            // reaches the page.
            GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Alerts~SendEmailFail") + ex.Message,
                this.labelMessage);
        }
    }

    private void LoadSettings()
    {
      SystemConfigurationInfoRequest request = new SystemConfigurationInfoRequest();

      request.LoadAlerts = true;
      AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(request);

      if( !result.Succeeded )
      {
        GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
				return;
      }

      // result.Item is cast to SystemConfiguration; any other item type would throw here.
      EmailAlerts alerts = ((SystemConfiguration)result.Item).EmailAlerts;

      this.ckEnableAlerts.Checked = alerts.Enabled;

      // With alerts off, the text fields and trigger boxes keep whatever the markup gave them.
      if( alerts.Enabled )
      {
        this.txtFromAddress.Text = alerts.FromAddress;
        this.txtToAddress.Text = alerts.ToAddress;
        this.txtAdminName.Text =  Server.HtmlDecode(alerts.AdminName);
        this.txtMailServer.Text = alerts.MailServer;

				// A box is checked when its flag is present in the stored set: the & keeps only
				// that flag, and a result above zero counts as set.
				this.ckAdmin_ResetFail.Checked = ((alerts.AdminTriggers & EmailAlertTriggers.FailedSecurityChallengeResponse) > 0);
        this.ckAdmin_ResetSuccess.Checked = ((alerts.AdminTriggers & EmailAlertTriggers.SuccessfulPasswordReset) > 0);

				this.ckUser_ResetFail.Checked = ((alerts.UserTriggers & EmailAlertTriggers.FailedSecurityChallengeResponse) > 0);
        this.ckUser_ResetSuccess.Checked = ((alerts.UserTriggers & EmailAlertTriggers.SuccessfulPasswordReset) > 0);
      }
    }

    private void SaveSettings()
    {
      //validate
      bool validated = ValidateSettings();

      if( !validated )
      {
        return;
      }

			// Only the EmailAlerts member of this new configuration is filled in before it goes
			// out with the modify request.
			AdminSvc.SystemConfiguration systemConfiguration = new AdminSvc.SystemConfiguration();

      systemConfiguration.EmailAlerts = this.GetAlertObject();

      ModifySystemConfigurationRequest request = new ModifySystemConfigurationRequest();
      request.SystemConfiguration = systemConfiguration;

      AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(request);

      if( result.Succeeded )
      {
        GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
      }
      else
      {
        GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~SaveFail") + result.ErrorMessage, labelMessage);
      }
    }

    private EmailAlerts GetAlertObject()
    {
      EmailAlerts alertObj = new EmailAlerts();

      alertObj.Enabled = this.ckEnableAlerts.Checked;
      // When alerts are off, only Enabled is set and the address, name, server and trigger members
      // keep their defaults.
      if( alertObj.Enabled )
      {
        alertObj.FromAddress = this.txtFromAddress.Text.Trim();
        alertObj.ToAddress   = this.txtToAddress.Text.Trim();
        // The name is stored HTML-encoded and LoadSettings decodes it, so the two must change
        // together or the text box shows entities such as "&amp;".
        alertObj.AdminName   = Server.HtmlEncode(this.txtAdminName.Text.Trim());
        alertObj.MailServer  = this.txtMailServer.Text.Trim();
				alertObj.AdminTriggers = this.GetSelectedAdminTriggers();
				alertObj.UserTriggers = this.GetSelectedUserTriggers();
      }
      return alertObj;
    }

		private AdminSvc.EmailAlertTriggers GetSelectedAdminTriggers()
		{
			// Starts from None and ORs in one flag per checked box, so both boxes checked give
			// FailedSecurityChallengeResponse | SuccessfulPasswordReset and neither gives None.
			AdminSvc.EmailAlertTriggers alertTriggers= AdminSvc.EmailAlertTriggers.None;
			if(this.ckAdmin_ResetFail.Checked)
				alertTriggers |= AdminSvc.EmailAlertTriggers.FailedSecurityChallengeResponse;
			if(this.ckAdmin_ResetSuccess.Checked)
				alertTriggers |= AdminSvc.EmailAlertTriggers.SuccessfulPasswordReset;
			return alertTriggers;
		}



		private AdminSvc.EmailAlertTriggers GetSelectedUserTriggers()
		{
			// Same mapping as GetSelectedAdminTriggers, read from the ckUser_ boxes.
			AdminSvc.EmailAlertTriggers alertTriggers = AdminSvc.EmailAlertTriggers.None;
			if(this.ckUser_ResetFail.Checked)
				alertTriggers |= AdminSvc.EmailAlertTriggers.FailedSecurityChallengeResponse;
			if(this.ckUser_ResetSuccess.Checked)
				alertTriggers |= AdminSvc.EmailAlertTriggers.SuccessfulPasswordReset;
			return alertTriggers;
		}
    
		/// <summary>
		/// Returns true at once when alerts are disabled, so an empty form can then be saved.
		/// Otherwise GuiHelper.ValidatePage runs first, then both addresses must match the pattern;
		/// the first failure writes its message and returns false.
		/// </summary>
		private bool ValidateSettings()
    {
			//server validate again
			if(!this.ckEnableAlerts.Checked) 
				return true;

      bool validated = GuiHelper.ValidatePage(this.Page, labelMessage);

      if( !validated )
				return false;

      // Each side of the single @ may hold only letters, digits, dot, underscore or hyphen, and
      // the text must end with a dot and at least two letters, so a bare host name after @ or a
      // plus sign fails. It is tested on the untrimmed text, so a leading or trailing space also
      // fails even though GetAlertObject saves trimmed values.
      Regex regex = new Regex(@"^[A-Za-z0-9._\-]+@[A-Za-z0-9._\-]+[.][A-Za-z]{2,}$");
      if (!regex.IsMatch(this.txtFromAddress.Text)) {
        GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Alerts~EnterFromEmail"), this.labelMessage);
        return false;
      }

     if (!regex.IsMatch(this.txtToAddress.Text)) {
        GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Alerts~EnterAdminEmail"), this.labelMessage);
        return false;
      }
		  
		  return true;
    }


    /// <summary>
    /// The buttons are handed to GuiHelper.AnimateButton during Init, before Page_Load runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
      
      GuiHelper.AnimateButton(this.btSubmit);
      GuiHelper.AnimateButton(this.btTest);
    }


		/// <summary>
		/// Has no body, so the call in OnInit does nothing.
		/// </summary>
		private void InitializeComponent() {
		}
    
	}
}
