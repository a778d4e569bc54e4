//------------------------------------------------------------------------------
// The passwordPolicy page's controls, as the compiled page ASP.passwordpolicy_aspx (ASP/) builds them.
//------------------------------------------------------------------------------

namespace ManagementClient {

    public partial class passwordPolicy {

        protected global::System.Web.UI.WebControls.Label labelMessage;

        protected global::System.Web.UI.WebControls.TextBox txtMinLength;

        protected global::System.Web.UI.WebControls.TextBox txtMaxLength;

        protected global::System.Web.UI.WebControls.TextBox txtMaxRepeat;

        protected global::System.Web.UI.WebControls.CheckBox ckAllowUppercase;

        protected global::System.Web.UI.WebControls.CheckBox ckAllowLowercase;

        protected global::System.Web.UI.WebControls.CheckBox ckAllowNumeric;

        protected global::System.Web.UI.WebControls.TextBox txtNumMinOccurrences;

        protected global::System.Web.UI.WebControls.TextBox txtNumMaxOccurrences;

        protected global::System.Web.UI.WebControls.CheckBox ckAllowSpecial;

        protected global::System.Web.UI.WebControls.TextBox txtSpecialMinOccurrences;

        protected global::System.Web.UI.WebControls.TextBox txtSpecialMaxOccurrences;

        protected global::System.Web.UI.WebControls.TextBox txtSpecialCharacterList;

        protected global::System.Web.UI.WebControls.Button btSubmit;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireMinLength;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireMaxLength;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireMaxRepeat;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireNumMinOccurrences;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireNumMaxOccurrences;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireSpecialMinOccurrences;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireSpecialMaxOccurrences;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireSpecialCharacterList;

        protected global::System.Web.UI.WebControls.CompareValidator minMinLength;

        protected global::System.Web.UI.WebControls.CompareValidator maxMinLength;

        protected global::System.Web.UI.WebControls.CompareValidator minMaxLength;

        protected global::System.Web.UI.WebControls.CompareValidator maxMaxLength;

        protected global::System.Web.UI.WebControls.CompareValidator minMaxRepeat;

        protected global::System.Web.UI.WebControls.CompareValidator maxMaxRepeat;

        protected global::System.Web.UI.WebControls.CompareValidator minNumMinOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator maxNumMinOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator minNumMaxOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator maxNumMaxOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator minSpecialMinOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator maxSpecialMinOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator minSpecialMaxOccurrences;

        protected global::System.Web.UI.WebControls.CompareValidator maxSpecialMaxOccurrences;

        protected global::System.Web.UI.HtmlControls.HtmlForm formPasswordPolicy;
    }
}
