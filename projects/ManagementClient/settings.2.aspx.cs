/*
 * Declares the code-behind class for a settings form page. When the page is parsed, ASP.NET
 * assigns each protected control field below the markup control whose ID matches its name, so
 * renaming a field or an ID breaks that link.
 */
#region Using Directives

using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

#endregion

namespace ManagementClient
{
    /// <summary>
    /// The generated page class derives from this one, so the control fields must stay protected or
    /// public for it to assign them.
    /// </summary>
    public class settings : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label labelMessage;
        protected System.Web.UI.WebControls.Panel panelSettings;
        protected System.Web.UI.HtmlControls.HtmlForm formSettings;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.WebControls.TextBox txtSuccess;
        protected System.Web.UI.WebControls.TextBox txtFailure;
        protected System.Web.UI.WebControls.TextBox txtLockoutThreshold;
        protected System.Web.UI.WebControls.TextBox txtLockoutDuration;
        protected System.Web.UI.WebControls.TextBox txtDeferCount;
        protected System.Web.UI.WebControls.CheckBox ckRequireUserEmail;
        protected System.Web.UI.WebControls.TextBox txtUserEmailFormat;
        protected System.Web.UI.WebControls.CheckBox ckShowUnlockOption;
        protected System.Web.UI.WebControls.CheckBox ckEnableTempPasswordMode;
        /// <summary>
        /// A Button runs the page's validators on click unless CausesValidation is turned off, so
        /// postback code can check Page.IsValid.
        /// </summary>
        protected System.Web.UI.WebControls.Button btSubmit;
        /// <summary>
        /// A CompareValidator passes an empty box, so only the RequiredFieldValidator fields reject
        /// a blank entry.
        /// </summary>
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
    }
}
