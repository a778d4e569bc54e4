/*
 * Lets an administrator view and change reset-service parameters through a web form. On the first
 * load the page asks the admin web service for the current parameters and fills the text boxes and
 * check boxes. On postbacks the controls keep their posted values instead. Submitting validates
 * the form, fetches the current parameters again, overwrites the fields this form edits and sends
 * them back in a modify request. Validator messages and button text are set from localized strings
 * on every request, and each outcome is shown in one message label.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;

namespace ManagementClient
{
	public class settings : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{

		protected System.Web.UI.WebControls.Label labelMessage;
		protected System.Web.UI.WebControls.TextBox txtSuccess;
		protected System.Web.UI.WebControls.TextBox txtFailure;
		protected System.Web.UI.WebControls.TextBox txtLockoutThreshold;
        protected System.Web.UI.WebControls.TextBox txtLockoutDuration;
		protected System.Web.UI.WebControls.TextBox txtDeferCount;
		protected System.Web.UI.WebControls.CheckBox ckRequireUserEmail;
		protected System.Web.UI.WebControls.TextBox txtUserEmailFormat;
        protected System.Web.UI.WebControls.CheckBox ckShowUnlockOption;
		protected System.Web.UI.WebControls.CheckBox ckEnableTempPasswordMode;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireSuccessScore;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireFailureScore;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireLockoutThreshold;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireLockoutDuration;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireDeferCount;
		protected System.Web.UI.WebControls.CompareValidator validateSuccessWeight;
		protected System.Web.UI.WebControls.CompareValidator validateFailureWeight;
        protected System.Web.UI.WebControls.CompareValidator validateLockoutThreshold;
        protected System.Web.UI.WebControls.CompareValidator validateLockoutDuration;
        protected System.Web.UI.WebControls.CompareValidator validateDeferCount;
        protected System.Web.UI.HtmlControls.HtmlForm formSettings;
        protected System.Web.UI.WebControls.Panel panelSettings;
        /// <summary>
        /// Holds the parameters read by DisplaySystemParameters for AssignValuesToTextBoxes. A new
        /// page object serves each request, so this is set only on the first load and
        /// btSubmit_Click does not read it.
        /// </summary>
        AdminSvc.ResetServiceParameters m_oParams;
        protected System.Web.UI.WebControls.TextBox txtUQCorrectWeight;
        protected System.Web.UI.WebControls.TextBox txtUQWrongWeight;
        protected System.Web.UI.WebControls.TextBox txtMinUQ;
        protected System.Web.UI.WebControls.TextBox txtMaxUQ;
        protected System.Web.UI.WebControls.TextBox txtUsersDN;
        protected System.Web.UI.WebControls.TextBox txtServiceConfigDN;

		/// <summary>
		/// Hides the base Profile with a typed view of the context's profile; the cast throws
		/// InvalidCastException if the runtime object is of another type.
		/// </summary>
		protected new System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
		}

		/// <summary>
		/// Same typed pattern for the application instance, cast to the generated global
		/// application class.
		/// </summary>
		protected new ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax)Context.ApplicationInstance; }
		}
		

		/// <summary>
		/// Initialize runs on every request, including postbacks, so validator messages are
		/// localized and the label is cleared before any click handler writes to it.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Initialize();
			// Filling controls only on the first load keeps the user's posted edits from being
			// replaced by stored values.
			if (!IsPostBack)
			{
                DisplaySystemParameters();
			}
		}

		private void Initialize()
		{
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
            requireFailureScore.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterAuthFail");
            requireLockoutDuration.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterLockoutDuration");
            requireLockoutThreshold.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterLockoutThreshold");
            requireSuccessScore.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterAuthSuccess");
            requireDeferCount.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterForceEnrollDeferrals");
            validateFailureWeight.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterAuthFail");
            validateLockoutDuration.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterLockoutDuration");
            validateLockoutThreshold.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterLockoutThreshold");
            validateSuccessWeight.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterAuthSuccess");
            validateDeferCount.ErrorMessage = GuiHelper.GetString("Admin.Settings~EnterForceEnrollDeferrals");
			// Clearing here stops a message from one request being shown again on the next.
			labelMessage.Text = "";
		}


        /// <summary>
		/// Display the system parameters
		/// </summary>
		private void DisplaySystemParameters()
		{
            // On success the result's Item is cast to ResetServiceParameters, so the service must
            // return that type for a parameters-info request.
            AdminSvc.RequestResult oRet = AdminFrame.WebService.ExecuteRequest(new AdminSvc.ParametersInfoRequest());
            if (oRet.Succeeded)
            {
                m_oParams = (AdminSvc.ResetServiceParameters)oRet.Item;
                AssignValuesToTextBoxes();
            }
            else
            {
                // Hiding the panel stops an empty form from being shown or submitted when the
                // parameters could not be read.
                this.panelSettings.Visible = false;
                GuiHelper.ShowErrorMessage(oRet.ErrorMessage, this.labelMessage);
            }
       }

        /// <summary>
        /// Sets the text box values.
        /// </summary>
        private void AssignValuesToTextBoxes()
        {
            // Integers are shown with ToString and read back with int.Parse on submit, so an
            // unchanged field saves the same number, e.g. 5 shows as "5" and parses to 5.
            txtFailure.Text = m_oParams.AuthenticationFailureLevel.ToString();
            txtSuccess.Text = m_oParams.AuthenticationSuccessLevel.ToString();
            txtLockoutThreshold.Text = m_oParams.UserLockoutCount.ToString();
            txtLockoutDuration.Text = m_oParams.UserLockoutHours.ToString();
            txtDeferCount.Text = m_oParams.ByPassForceEnrollmentCount.ToString();
            ckRequireUserEmail.Checked = m_oParams.UserEmailRequired;
            txtUserEmailFormat.Text = m_oParams.UserEmailFormat;
            ckShowUnlockOption.Checked = m_oParams.ShowUnlockOption;
            ckEnableTempPasswordMode.Checked = m_oParams.EnableTempPasswordMode;       
        }


        /// <summary>
        /// Returns false after writing the reason to labelMessage when any page validator fails or
        /// the e-mail format is not a valid regular expression.
        /// </summary>
        private bool ValidatePage()
        {
            if (!GuiHelper.ValidatePage(this.Page, this.labelMessage))
                return false;

            //Validation for email reg ex
            if (txtUserEmailFormat.Text.Trim().Length > 0)
            {
                // The trimmed text is wrapped in ^ and $ and only compiled, never matched; a
                // syntax error surfaces as an exception. For example, "[a-z" throws, and its
                // message is appended to the localized error text.
                try
                {
                    //Test for validity
                    Regex chkRegEx = new Regex("^" + txtUserEmailFormat.Text.Trim() + "$");
                }
                catch(Exception exc)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~ErrorRegEx") + exc.Message,this.labelMessage);
                    return false;
                }
            }
            return true;
        }


		private void btSubmit_Click(object sender, System.EventArgs e)
		{
            // The int.Parse calls below depend on the required-field and compare validators having
            // accepted the numeric fields, so the handler stops here when validation fails.
            if (!ValidatePage())
                return;

            AdminSvc.ModifyServiceParametersRequest oRequest = new AdminSvc.ModifyServiceParametersRequest();
            // The parameters the page does not show are kept as they are.
            oRequest.Parameters = (AdminSvc.ResetServiceParameters)AdminFrame.WebService.ExecuteRequest(new AdminSvc.ParametersInfoRequest()).Item;

            // setting this param decides which all values are to be set
            oRequest.ParametersFilter = AdminSvc.ModifyServiceParametersFilter.All;

            // Each edited field is written over the freshly fetched object, so only these nine
            // values change in the request.
            oRequest.Parameters.AuthenticationSuccessLevel = int.Parse(txtSuccess.Text);
            oRequest.Parameters.AuthenticationFailureLevel = int.Parse(txtFailure.Text);
            oRequest.Parameters.UserLockoutCount = int.Parse(txtLockoutThreshold.Text);
            oRequest.Parameters.UserLockoutHours = int.Parse(txtLockoutDuration.Text);
            oRequest.Parameters.ByPassForceEnrollmentCount = int.Parse(txtDeferCount.Text);
            oRequest.Parameters.UserEmailRequired = ckRequireUserEmail.Checked;
            oRequest.Parameters.UserEmailFormat = txtUserEmailFormat.Text;
            oRequest.Parameters.ShowUnlockOption = ckShowUnlockOption.Checked;
            oRequest.Parameters.EnableTempPasswordMode = this.ckEnableTempPasswordMode.Checked;

            // The result is shown in labelMessage either way, and the form keeps the submitted
            // values because this is a postback.
            AdminSvc.RequestResult oRet = AdminFrame.WebService.ExecuteRequest(oRequest);
            if (oRet.Succeeded)
            {
                GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), this.labelMessage);
            }
            else
            {
                GuiHelper.ShowErrorMessage(oRet.ErrorMessage, this.labelMessage);
            }
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Click handler is wired before
			// the page's Init event fires.
			base.OnInit(e);

			GuiHelper.AnimateButton(this.btSubmit);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
		}
	}
}
