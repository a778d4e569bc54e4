/*
 * Shows a date-range report of password-reset sessions, sortable by column. On each load the page
 * fills default dates and works out the sort column and direction from a cookie and from any
 * header click. It then asks the admin web service for matching resets and renders them as a
 * table. The sort state passes between requests only through the cookie, so ReadSortCookie must
 * run before ProcessColumnClick. The ASP namespace class builds the control tree: it assigns the
 * control fields of resets and places the page inside a master page.
 */
namespace ManagementClient {
    using System;
    using System.Text;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Configuration;
    using System.Web.Security;
    using SSPRHelper;
    using AdminSvc;

    
    /// <summary>
    /// Holds references to the page controls, which the derived class's build methods assign, plus
    /// the sort column and direction for the current request.
    /// </summary>
    public class resets : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Name of the cookie that carries the sort state between requests; it is written through
        /// GuiHelper.SetSortCookie and read back in ReadSortCookie.
        /// </summary>
        private const string SORT_COOKIE = "RESET_SORT";

        /// <summary>
        /// Casts Context.Profile to DefaultProfile, so the cast throws if the context holds a
        /// profile of any other type.
        /// </summary>
        new protected System.Web.Profile.DefaultProfile Profile {
            get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
        }

        new protected ASP.global_asax ApplicationInstance {
            get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
        }

        /// <summary>
        /// Receives both validation messages and web service error text.
        /// </summary>
        protected System.Web.UI.WebControls.Label labelMessage;

        protected System.Web.UI.WebControls.TextBox txtStartDate;

        protected System.Web.UI.WebControls.TextBox txtEndDate;

        protected System.Web.UI.WebControls.Button btSubmit;

        protected System.Web.UI.WebControls.Panel panelDateRange;

        protected System.Web.UI.WebControls.RequiredFieldValidator requireStartDate;

        protected System.Web.UI.WebControls.CompareValidator validateStartDate;

        protected System.Web.UI.WebControls.RequiredFieldValidator requireEndDate;

        protected System.Web.UI.WebControls.CompareValidator validateEndDate;

        protected System.Web.UI.WebControls.CompareValidator validateDateRange;

        /// <summary>
        /// Rows are added only in PopulateResetTable, and dynamically added table rows are not kept
        /// in view state, so on requests that do not call it the table renders with no rows.
        /// </summary>
        protected System.Web.UI.WebControls.Table tblResets;

        /// <summary>
        /// Starts true; ReadSortCookie sets it false for a negative cookie value, and
        /// ProcessColumnClick flips it on a repeat click.
        /// </summary>
        private bool m_bAscending = true;

        /// <summary>
        /// Starts at the zero value of SortResetBy unless the cookie or a header click sets it.
        /// </summary>
        private SortResetBy m_nSort;

        protected void Page_Load(object sender, System.EventArgs e) {
            Initialize();

            // Fills empty boxes with today's date in the current culture's short format, the same
            // format DateTime.Parse reads back later. On a postback the posted text is already
            // loaded, so a user's entries are not replaced.
            if (txtStartDate.Text == "") {
                txtStartDate.Text = System.DateTime.Now.ToShortDateString();
            }

            if (txtEndDate.Text == "") {
                txtEndDate.Text = System.DateTime.Now.ToShortDateString();
            }

            // When no sort cookie came with the request, it is written with the current defaults.
            if (Request.Cookies[SORT_COOKIE] == null) {
                GuiHelper.SetSortCookie(this.Context, SORT_COOKIE, (int)m_nSort, m_bAscending);
            }

            // Must run before ProcessColumnClick, which compares the clicked column with the
            // stored one to decide whether to reverse the direction.
            ReadSortCookie();

            ProcessColumnClick();
        }

        /// <summary>
        /// Sets the localized button caption and validator messages on every load, because they are
        /// not taken from the markup.
        /// </summary>
        private void Initialize() {
            btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

            requireStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
            requireEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");

            validateStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
            validateEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
            // Shown when the end date is earlier than the start date (see validateDateRange, which
            // compares end >= start).
            validateDateRange.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorBadStartDate");
        }

        /// <summary>
        /// Runs the search only after server-side validation passes, then writes one header row and
        /// one row per returned reset into tblResets.
        /// </summary>
        private void PopulateResetTable() {
            // The validators have client script turned off, so this server check is the only thing
            // standing between bad text and DateTime.Parse below.
            if (!GuiHelper.ValidatePage(Page, labelMessage)) {
                return;
            }

            ResetSearchByDateRange criteria = new ResetSearchByDateRange();

            criteria.StartDate = System.DateTime.Parse(txtStartDate.Text);
            // Adds a day so the whole end date falls within the range: start 3/1 and end 3/1 give
            // the bounds 3/1 00:00 to 3/2 00:00.
            criteria.EndDate = System.DateTime.Parse(txtEndDate.Text).AddDays(1);

            ResetsInfoRequest request = new ResetsInfoRequest();

            request.Item = criteria;
            // Passes the sort to the service, so the rows arrive already ordered and are added
            // here in that order.
            request.SortBy = m_nSort;
            request.Ascending = m_bAscending;

            RequestResult result = AdminFrame.WebService.ExecuteRequest(request);

            // On failure the error goes to labelMessage and the date panel is hidden, so the form
            // cannot be resubmitted from this response.
            if (!result.Succeeded) {
                GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
                
                panelDateRange.Visible = false;
                
                return;
            }

            ResetSessionData[] data = result.Item as ResetSessionData[];

            TableRow row = new TableRow();

            // The numbers 0 to 4 passed to CreateClickableHeader return as the event target and
            // are cast directly to SortResetBy in ProcessColumnClick, so the column order must
            // match the enum values.
            GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~UserName"), 0), row, Color.FromArgb(200, 200, 200), 140, true);
            GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~ResetState"), 1), row, Color.FromArgb(200, 200, 200), 120, true);
            GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~Score"), 2), row, Color.FromArgb(200, 200, 200), 60, true);
            GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~DateTime"), 3), row, Color.FromArgb(200, 200, 200), 80, true);
            GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~IPAddress"), 4), row, Color.FromArgb(200, 200, 200), 100, true);

            tblResets.Rows.Add(row);

            // Begins true and flips after each data row, so consecutive rows get opposite shading
            // values.
            bool shade = true;

            foreach(ResetSessionData reset in data) {
                row = new TableRow();

                GuiHelper.AddCellToRow(reset.UserLabel, row, shade);
                GuiHelper.AddCellToRow(GuiHelper.GetStateString(reset.ResetInterviewState), row, shade);
                GuiHelper.AddCellToRow(reset.ResetInterviewWeight.ToString(), row, shade);
                // Date and time are joined in the server's current culture short formats.
                GuiHelper.AddCellToRow(reset.SessionStart.ToShortDateString() + " " + reset.SessionStart.ToShortTimeString(), row, shade);
                GuiHelper.AddCellToRow(reset.HostAddress, row, shade);

                tblResets.Rows.Add(row);

                shade = !shade;
            }
        }

        /// <summary>
        /// Decodes the cookie: the sign gives the direction and the magnitude minus one gives the
        /// SortResetBy value.
        /// </summary>
        private void ReadSortCookie() {
            // On the first visit the cookie set just before is not in the request (Mono does not
            // copy response cookies into it), and the defaults stand.
            string sort = (Request.Cookies[SORT_COOKIE] == null ? null : Request.Cookies[SORT_COOKIE].Value);

            // A missing or non-numeric cookie leaves the fields at their defaults.
            if ((sort == null) || !SSPRHelper.Helper.IsNumber(sort)) {
                return;
            }

            int nSort = int.Parse(sort);

            // Example: a value of "-3" sets descending, turns nSort into 3, and the sort becomes
            // (SortResetBy)2.
            if (nSort < 0) {
                m_bAscending = false;
                nSort = -nSort;
            }

            m_nSort = ((SortResetBy)(nSort - 1));
        }

        /// <summary>
        /// Handles a postback raised by a clickable header: it updates the sort, saves it to the
        /// cookie, and reloads the table.
        /// </summary>
        private void ProcessColumnClick() {
            string target = GuiHelper.GetEventTarget();

            // Any postback whose event target is not a number, such as an ordinary submit, is left
            // to its own handler.
            if ((target == null) || !SSPRHelper.Helper.IsNumber(target)) {
                return;
            }

            SortResetBy newSort = ((SortResetBy)(int.Parse(target)));

            // Clicking the current column reverses the direction; clicking another column keeps
            // the current direction. Sorted by column 1 ascending, a click on 1 gives descending,
            // and a later click on 3 stays descending.
            if (newSort == m_nSort) {
                m_bAscending = !m_bAscending;
            }

            m_nSort = newSort;

            // Saved before the table is built so that the next request's ReadSortCookie starts
            // from this choice.
            GuiHelper.SetSortCookie(this.Context, SORT_COOKIE, (int)m_nSort, m_bAscending);

            PopulateResetTable();
        }

        /// <summary>
        /// Button postback events fire after Page_Load, so the dates and sort state are already set
        /// up when this runs.
        /// </summary>
        protected void btSubmit_Click(object o, System.EventArgs e) {
            PopulateResetTable();
        }
        
        /// <summary>
        /// InitializeComponent has an empty body; GuiHelper.AnimateButton is called after base
        /// initialization, once btSubmit exists.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
            GuiHelper.AnimateButton(btSubmit);
        }
        
        private void InitializeComponent() {
        }
    }
}


namespace ASP {
    /// <summary>
    /// The concrete page handler: it builds every control, assigns the protected fields of resets,
    /// and attaches the page to AdminFrame.master.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class resets_aspx : ManagementClient.resets, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static fields are shared by all instances, so the string resource and file dependencies
        /// are loaded only once, on the first construction in the application domain.
        /// </summary>
        static private bool __initialized = false;
        
        static private object __stringResource;
        
        static private object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path on each construction; the one-time block then reads the
        /// string resource and records the four files the page depends on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public resets_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/resets.aspx";
            if ((__initialized == false)) {
                __stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/resets.aspx";
                dependencies[1] = "~/AdminFrame.master";
                dependencies[2] = "~/AdminFrame.master.cs";
                dependencies[3] = "~/resets.aspx.cs";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
            // Set on every construction, not only inside the one-time block.
            Server.ScriptTimeout = 30000000;;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllabelMessage() {
            System.Web.UI.WebControls.Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.labelMessage = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "labelMessage";
            __ctrl.EnableViewState = false;

            __ctrl.CssClass = "br_forecolor";
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtStartDate() {
            System.Web.UI.WebControls.TextBox __ctrl;

            __ctrl = new System.Web.UI.WebControls.TextBox();

            this.txtStartDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtStartDate";

            __ctrl.CssClass = "textbox";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtEndDate() {
            System.Web.UI.WebControls.TextBox __ctrl;

            __ctrl = new System.Web.UI.WebControls.TextBox();

            this.txtEndDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtEndDate";

            __ctrl.CssClass = "textbox";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtSubmit() {
            System.Web.UI.WebControls.Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btSubmit = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "btSubmit";
            // Connects the button to btSubmit_Click, which fires only after Page_Load during a
            // postback.
            __ctrl.Click += new System.EventHandler(this.btSubmit_Click);

            __ctrl.CssClass = "button";
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpanelDateRange() {

            System.Web.UI.WebControls.Panel __ctrl;

            __ctrl = new System.Web.UI.WebControls.Panel();

            this.panelDateRange = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "panelDateRange";

            System.Web.UI.WebControls.TextBox __ctrl1;
            __ctrl1 = this.__BuildControltxtStartDate();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(__ctrl1);

            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControltxtEndDate();

            __parser.AddParsedSubObject(__ctrl2);

            System.Web.UI.WebControls.Button __ctrl3;
            __ctrl3 = this.__BuildControlbtSubmit();

            __parser.AddParsedSubObject(__ctrl3);
            // Replaces the default child rendering with __RenderpanelDateRange, which places the
            // children within a hand-written table.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderpanelDateRange));
            return __ctrl;
        }

        /// <summary>
        /// Writes the panel's HTML, rendering children by position: Controls[0] is the start box,
        /// Controls[1] the end box, Controls[2] the button. Changing the add order in
        /// __BuildControlpanelDateRange would put controls in the wrong cells.
        /// </summary>
        private void __RenderpanelDateRange(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t<TABLE class=\"main\" cellSpacing=\"0\" width=\"350\">\r\n\t\t\t<TR>\r\n\t\t\t" +
                    "\t<TD class=\"cell_header\" colSpan=\"3\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ViewResetLog"));
            __w.Write("</TD>\r\n\t\t\t</TR>\r\n\t\t\t<TR>\r\n\t\t\t\t<TD class=\"cell_bot_end\" align=\"right\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~StartDate"));
            __w.Write("</TD>\r\n\t\t\t\t<TD class=\"cell_bot_end\" width=\"150\">\r\n\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(__w);
            // The Choose buttons are type="button", so they do not post back; they call
            // openCalendar with the text box's current value.
            __w.Write("</TD>\r\n\t\t\t\t<TD class=\"cell_bot_end\" align=\"left\"><button class=\"button\" onclick=\"openCalendar(\'StartDate\', document.all(getPrepend() + \'txtStartDate\').value );\"\r\n\t\t\t\t\t\ttype=\"button\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose"));
            __w.Write("</BUTTON></TD>\r\n\t\t\t</TR>\r\n\t\t\t<TR>\r\n\t\t\t\t<TD class=\"cell_bot_end\" align=\"right\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~EndDate"));
            __w.Write("</TD>\r\n\t\t\t\t<TD class=\"cell_bot_end\" width=\"150\">\r\n\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t<TD class=\"cell_bot_end\" align=\"left\"><button class=\"button\" onclick=\"openCalendar(\'EndDate\', document.all(getPrepend() + \'txtEndDate\').value );\"\r\n\t\t\t\t\t\ttype=\"button\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose"));
            __w.Write("</BUTTON></TD>\r\n\t\t\t</TR>\t\t\t\r\n\t\t\t\t<TD class=\"cell_bot_end\" colspan=\"2\" align=\"rig" +
                    "ht\">\r\n\t\t\t\t\t");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t<TD></TD>\r\n\t\t\t</TR>\r\n\t\t</TABLE>\r\n\t\t<P>\r\n\t");
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireStartDate() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;

            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

            this.requireStartDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "requireStartDate";

            // Refers to the text box by its ID, so this must match the ID set in
            // __BuildControltxtStartDate.
            __ctrl.ControlToValidate = "txtStartDate";
            // Display None with client script off means these validators show no text of their
            // own; their messages appear only via GuiHelper.ValidatePage.
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlvalidateStartDate() {
            System.Web.UI.WebControls.CompareValidator __ctrl;

            __ctrl = new System.Web.UI.WebControls.CompareValidator();

            this.validateStartDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "validateStartDate";

            // DataTypeCheck only checks that the text parses as a date in the current culture; it
            // does not check the range.
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.DataTypeCheck;
            __ctrl.ControlToValidate = "txtStartDate";
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Date;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireEndDate() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;

            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

            this.requireEndDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "requireEndDate";

            __ctrl.ControlToValidate = "txtEndDate";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlvalidateEndDate() {
            System.Web.UI.WebControls.CompareValidator __ctrl;

            __ctrl = new System.Web.UI.WebControls.CompareValidator();

            this.validateEndDate = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "validateEndDate";

            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.DataTypeCheck;
            __ctrl.ControlToValidate = "txtEndDate";
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Date;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlvalidateDateRange() {
            System.Web.UI.WebControls.CompareValidator __ctrl;

            __ctrl = new System.Web.UI.WebControls.CompareValidator();

            this.validateDateRange = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "validateDateRange";

            // Passes when the end date is on or after the start date; equal dates pass, which
            // gives a one-day range.
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThanEqual;
            __ctrl.ControlToValidate = "txtEndDate";
            __ctrl.ControlToCompare = "txtStartDate";
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Date;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Table __BuildControltblResets() {
            System.Web.UI.WebControls.Table __ctrl;

            __ctrl = new System.Web.UI.WebControls.Table();

            this.tblResets = __ctrl;

            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "tblResets";

            __ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            // The table's base colors; header and shaded row colors come from
            // GuiHelper.AddCellToRow.
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(232)), ((int)(232)), ((int)(232)));
            __ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(195)), ((int)(195)), ((int)(195)));
            __ctrl.ForeColor = System.Drawing.Color.Black;
            __ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(13D, System.Web.UI.WebControls.UnitType.Pixel));
            __ctrl.Font.Name = "verdana";
            __ctrl.CellSpacing = 0;
            __ctrl.CellPadding = 0;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            return __ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();

            __ctrl.TemplateControl = this;

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<p class=\"message\">"));

            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllabelMessage();

            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n\t"));

            System.Web.UI.WebControls.Panel __ctrl2;
            __ctrl2 = this.__BuildControlpanelDateRange();

            __parser.AddParsedSubObject(__ctrl2);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));

            System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControlrequireStartDate();

            __parser.AddParsedSubObject(__ctrl3);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));

            System.Web.UI.WebControls.CompareValidator __ctrl4;
            __ctrl4 = this.__BuildControlvalidateStartDate();

            __parser.AddParsedSubObject(__ctrl4);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));

            System.Web.UI.WebControls.RequiredFieldValidator __ctrl5;
            __ctrl5 = this.__BuildControlrequireEndDate();

            __parser.AddParsedSubObject(__ctrl5);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));

            System.Web.UI.WebControls.CompareValidator __ctrl6;
            __ctrl6 = this.__BuildControlvalidateEndDate();

            __parser.AddParsedSubObject(__ctrl6);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));

            System.Web.UI.WebControls.CompareValidator __ctrl7;
            __ctrl7 = this.__BuildControlvalidateDateRange();

            __parser.AddParsedSubObject(__ctrl7);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</P>\r\n\t<div style=\"OVERFLOW:auto; WIDTH:600px; HEIGHT:325px\">\r\n\t\t"));

            System.Web.UI.WebControls.Table __ctrl8;
            __ctrl8 = this.__BuildControltblResets();

            __parser.AddParsedSubObject(__ctrl8);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n"));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlcontent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            System.Web.UI.HtmlControls.HtmlForm __ctrl1;
            __ctrl1 = this.__BuildControl__control2();

            __parser.AddParsedSubObject(__ctrl1);

            // Writes literal text taken from the page's string resource at offset 0 and length
            // 852, which is why the resource pointer must already be set.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 852, true));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(resets_aspx __ctrl) {

            __ctrl.MasterPageFile = "~/AdminFrame.master";

            this.InitializeCulture();

            // Registers the content for the contentMain placeholder; __BuildControlcontent1 runs
            // when the master page instantiates the template.
            this.AddContentTemplate("contentMain", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlcontent1)));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();

            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -2064427748;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {

    using System;
    using System.Text;
    using System.Web.UI;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;
    using System.Web.Profile;
    
    
    /// <summary>
    /// Offers a static creation method for the page handler; the private constructor means the
    /// factory itself is never instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_resets_aspx_cdcab7d2  {
        
        private FastObjectFactory_app_web_resets_aspx_cdcab7d2() {
        }
        
        /// <summary>
        /// Returns a new handler each time it is called, so each request gets its own page object
        /// with its own sort fields.
        /// </summary>
        private static object Create_ASP_resets_aspx() {
            return new ASP.resets_aspx();
        }
    }
}
