//------------------------------------------------------------------------------
// The enrollments page's controls, as enrollments.aspx declares them.
//------------------------------------------------------------------------------

namespace ManagementClient {

    public partial class enrollments {

        protected global::System.Web.UI.WebControls.Label labelMessage;

        protected global::System.Web.UI.WebControls.Panel panelDateRange;

        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::System.Web.UI.WebControls.Button btSubmit;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireStartDate;

        protected global::System.Web.UI.WebControls.CompareValidator validateStartDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requireEndDate;

        protected global::System.Web.UI.WebControls.CompareValidator validateEndDate;

        protected global::System.Web.UI.WebControls.CompareValidator validateDateRange;

        protected global::System.Web.UI.WebControls.Table tblEnrollments;
    }
}
