namespace ResetClient
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm formMain;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor btHelp;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow rowInlineError;

        protected global::System.Web.UI.HtmlControls.HtmlTable inlineError;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgInlineError;

        protected global::System.Web.UI.WebControls.Label labelError;

        protected global::System.Web.UI.WebControls.Panel panelUsername;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireUsername;

        protected global::System.Web.UI.WebControls.TextBox txtUsername;

        protected global::System.Web.UI.WebControls.Button btOK;

        protected global::System.Web.UI.WebControls.Panel panelQuestionAnswer;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireAnswer;

        protected global::System.Web.UI.WebControls.Label labelQuestion;

        protected global::System.Web.UI.WebControls.TextBox txtAnswer;

        protected global::System.Web.UI.WebControls.Button btAnswer;

        protected global::System.Web.UI.WebControls.Button btSkip;

        protected global::System.Web.UI.WebControls.Panel panelResetOrUnlock;

        protected global::System.Web.UI.WebControls.RadioButton rbResetPassword;

        protected global::System.Web.UI.WebControls.RadioButton rbUnlockAccount;

        protected global::System.Web.UI.WebControls.Button btNext;

        protected global::System.Web.UI.WebControls.Panel panelNewPassword;

        protected global::System.Web.UI.WebControls.TextBox txtNewPassword;

        protected global::System.Web.UI.WebControls.TextBox txtConfirmPassword;

        protected global::System.Web.UI.WebControls.Button btResetPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireNewPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireConfirmPassword;

        protected global::System.Web.UI.WebControls.CompareValidator compareNewPasswords;

        protected global::System.Web.UI.WebControls.Panel panelMessage;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgError;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgWarning;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgSuccess;

        protected global::System.Web.UI.WebControls.Label labelMessage;

        protected global::System.Web.UI.HtmlControls.HtmlButton btClose;

        protected global::System.Web.UI.WebControls.Button btTryAgain;

        protected global::System.Web.UI.WebControls.Panel panelClose;

        protected global::System.Web.UI.WebControls.Label labelVersion;

        protected global::System.Web.UI.WebControls.Button btCancel;
    }
}
