/*
 * Shows the enrollment sessions between two dates as a table that can be sorted by clicking a
 * column header. On every load, Page_Load sets the localized texts and fills empty date boxes. It
 * writes a default sort cookie if none was sent, loads the sort column and direction from the
 * cookie into the two sort fields, and then handles a header click. A header click changes the
 * sort, rewrites the cookie and rebuilds the table. The submit button rebuilds the table with the
 * sort that was loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Diagnostics;

namespace ManagementClient
{
	public partial class enrollments : System.Web.UI.Page
	{
		/// <summary>
		/// Default sort is by user label, ascending. ReadSortCookie overwrites these fields on each
		/// request, and a header click overwrites them again.
		/// </summary>
		private AdminSvc.SortEnrollBy m_nSort = AdminSvc.SortEnrollBy.ByUserLabel;
		private bool m_bAscending = true;
		private const string SORT_COOKIE = "ENROLL_SORT";

		protected void Page_Load(object sender, EventArgs e)
		{
			Initialize();

			// Only empty boxes get today's date, so dates the user has already entered are kept.
			if (this.txtStartDate.Text == "")
				this.txtStartDate.Text = System.DateTime.Now.ToShortDateString();
			if (this.txtEndDate.Text == "")
				this.txtEndDate.Text = System.DateTime.Now.ToShortDateString();

			if (Request.Cookies[SORT_COOKIE] == null)
				GuiHelper.SetSortCookie(this.Context, SORT_COOKIE, (int)m_nSort, m_bAscending);

			// This must run before ProcessColumnClick, which compares the clicked column with the
			// stored one to decide whether to flip the direction.
			ReadSortCookie();
			ProcessColumnClick();
		}

		private void Initialize()
		{
			this.btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

			// set error messages
			this.requireStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.requireEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.validateEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateDateRange.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorBadStartDate");
		}

		private void PopulateEnrollmentTable()
		{
			// If the dates fail validation, no request is sent and the table stays empty.
			if (!GuiHelper.ValidatePage(this.Page, labelMessage))
				return;

			AdminSvc.EnrollmentSearchByDateRange criteria = new AdminSvc.EnrollmentSearchByDateRange();
			criteria.StartDate = System.DateTime.Parse(this.txtStartDate.Text);
			// One day is added so the end date counts in full. Start and end on the 5th query from
			// midnight of the 5th to midnight of the 6th.
			criteria.EndDate = System.DateTime.Parse(this.txtEndDate.Text).AddDays(1);

			AdminSvc.EnrollmentsInfoRequest request = new AdminSvc.EnrollmentsInfoRequest();
			request.Item = criteria;
			request.Sort = m_nSort;
			request.Ascending = m_bAscending;

			AdminSvc.RequestResult result = AdminFrame.WebService.ExecuteRequest(request);

			if (!result.Succeeded)
			{
				GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
				// On a failed request the date panel is hidden along with showing the error.
				panelDateRange.Visible = false;
				return;
			}

			// create header
			TableRow trHeader = new TableRow();
			// Each header carries its sort value as an integer, which comes back as the event
			// target read by ProcessColumnClick.
			GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~UserName"),
				(int)AdminSvc.SortEnrollBy.ByUserLabel),
				trHeader,
				Color.FromArgb(200, 200, 200),
				200,
				true);

			GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~EnrollState"),
				(int)AdminSvc.SortEnrollBy.ByState),
				trHeader,
				Color.FromArgb(200, 200, 200),
				130,
				true);

			GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~Score"),
				(int)AdminSvc.SortEnrollBy.ByScore),
				trHeader,
				Color.FromArgb(200, 200, 200),
				50,
				true);

			GuiHelper.AddCellToRow(GuiHelper.CreateClickableHeader(GuiHelper.GetString("Admin.EnrollAndResetLogs~DateTime"),
				(int)AdminSvc.SortEnrollBy.ByDateTime),
				trHeader,
				Color.FromArgb(200, 200, 200),
				140,
				true);

			this.tblEnrollments.Rows.Add(trHeader);

			// loop through results and add data
			AdminSvc.EnrollmentSessionData[] data = result.Item as AdminSvc.EnrollmentSessionData[];

			Debug.Assert(data != null, "Invalid return type");
			// Flipped after every data row, so row shading alternates starting with a light row.
			bool lightRow = true;

			foreach (AdminSvc.EnrollmentSessionData ssd in data)
			{
				TableRow row = new TableRow();
				// user label
				GuiHelper.AddCellToRow(ssd.UserLabel, row, lightRow);

				// enrollment state
				GuiHelper.AddCellToRow(GuiHelper.GetStateString(ssd.SessionState), row, lightRow);

				// score
				GuiHelper.AddCellToRow(ssd.MaximumCorrectnessWeight.ToString(), row, lightRow);

				// date session began
				GuiHelper.AddCellToRow(ssd.SessionStart.ToShortDateString() + " " + ssd.SessionStart.ToShortTimeString(),
					row, lightRow);

				this.tblEnrollments.Rows.Add(row);
				lightRow = !lightRow;
			}
		}

		private void ReadSortCookie()
		{
			// On the first visit the cookie set just before is not in the request (Mono does not
			// copy response cookies into it), and the defaults stand.
			string strId = (Request.Cookies[SORT_COOKIE] == null ? null : Request.Cookies[SORT_COOKIE].Value);
			if ((null == strId) || !SSPRHelper.Helper.IsNumber(strId))
				return;

			// a negative value means descending order
			int i = int.Parse(strId);
			if (i < 0)
			{
				m_bAscending = false;
				i = -i;
			}

			// subtract 1 to set back to the 0-based enum value
			m_nSort = (AdminSvc.SortEnrollBy)(i - 1);
		}

		private void ProcessColumnClick()
		{
			string strId = GuiHelper.GetEventTarget();
			if ((null == strId) || !SSPRHelper.Helper.IsNumber(strId))
				return;

			AdminSvc.SortEnrollBy nSort = (AdminSvc.SortEnrollBy)int.Parse(strId);
			// Clicking the current column reverses the direction. Clicking a different column
			// keeps the current direction.
			if (nSort == m_nSort)
				m_bAscending = !m_bAscending;

			m_nSort = nSort;
			// The cookie is rewritten so that ReadSortCookie restores this sort on the next
			// request.
			GuiHelper.SetSortCookie(this.Context, SORT_COOKIE, (int)m_nSort, m_bAscending);

			PopulateEnrollmentTable();
		}

		protected void btSubmit_Click(object o, EventArgs e)
		{
			// Uses the sort that Page_Load has already read from the cookie, since this handler
			// runs after Page_Load.
			PopulateEnrollmentTable();
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);

			// animate buttons
			GuiHelper.AnimateButton(this.btSubmit);
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
	}
}
