/*
 * Serves an admin form that, on submit and after page validation, either streams the enrolment
 * records of a date range as a CSV download, optionally deleting them afterwards, or deletes them
 * directly. Each action is a single request to the admin web service. Both paths read the same two
 * date boxes and add one day to the end date. On every request, Page_Load sets the texts from
 * resources and fills empty date boxes with today's date.
 */
using System;
using System.Web.UI.WebControls;
using AdminFrame = ManagementClient.AdminFrame;

namespace ManagementClient
{
	/// <summary>
	/// Exports the enrolment log of a date range to CSV and/or deletes it: the twin of
	/// manageResets over EnrollmentsInfoRequest and DeleteEnrollmentRequest.
	/// </summary>
	public class manageEnrollments : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label labelMessage;
		protected System.Web.UI.WebControls.TextBox txtStartDate;
		protected System.Web.UI.WebControls.TextBox txtEndDate;
		protected System.Web.UI.WebControls.RadioButton rbExport;
		protected System.Web.UI.WebControls.CheckBox ckDeleteAfterExport;
		protected System.Web.UI.WebControls.RadioButton rbDelete;
		protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.WebControls.Panel panelDateRange;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireStartDate;
		protected System.Web.UI.WebControls.CompareValidator validateStartDate;
		protected System.Web.UI.WebControls.RequiredFieldValidator requireEndDate;
		protected System.Web.UI.WebControls.CompareValidator validateEndDate;
		protected System.Web.UI.WebControls.CompareValidator validateDateRange;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
			this.ckDeleteAfterExport.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteAfterExport");
			this.rbDelete.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~Delete");
			this.rbExport.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~ExportToFile");
			this.requireStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.requireEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.validateEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateDateRange.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorBadStartDate");
			GuiHelper.AnimateButton(this.btSubmit);

			// Only empty boxes are filled, so dates typed before a postback are kept; the default
			// range is today alone.
			if (txtStartDate.Text == "")
				txtStartDate.Text = System.DateTime.Now.ToShortDateString();
			if (txtEndDate.Text == "")
				txtEndDate.Text = System.DateTime.Now.ToShortDateString();

			// Both radio buttons call the same script function when clicked.
			rbExport.Attributes.Add("onClick", "rbExport_CheckedChange();");
			rbDelete.Attributes.Add("onClick", "rbExport_CheckedChange();");
		}

		protected void btSubmit_Click(object o, System.EventArgs e)
		{
			// Nothing runs unless the page's validators pass; the helper reports problems in
			// labelMessage.
			if (!GuiHelper.ValidatePage(this.Page, this.labelMessage))
				return;

			// With neither radio button checked, submitting does nothing.
			if (this.rbExport.Checked)
				this.ExportLog();
			else if (this.rbDelete.Checked)
				this.DeleteLog();
		}

		private void ExportLog()
		{
			AdminSvc.EnrollmentSearchByDateRange oCriteria = new AdminSvc.EnrollmentSearchByDateRange();
			// DateTime.Parse uses the current culture, the same one ToShortDateString used to fill
			// the defaults.
			oCriteria.StartDate = DateTime.Parse(this.txtStartDate.Text);
			// One day is added so that the whole last day entered is included.
			oCriteria.EndDate = DateTime.Parse(this.txtEndDate.Text).AddDays(1);

			AdminSvc.EnrollmentsInfoRequest oRequest = new AdminSvc.EnrollmentsInfoRequest();
			oRequest.Item = oCriteria;
			// Records come oldest first.
			oRequest.Sort = AdminSvc.SortEnrollBy.ByDateTime;
			oRequest.Ascending = true;

			AdminSvc.RequestResult oResult = AdminFrame.WebService.ExecuteRequest(oRequest);
			if (!oResult.Succeeded)
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorExporting") + oResult.ErrorMessage, this.labelMessage);
				return;
			}

			Response.AppendHeader("content-type", "text/csv");
			Response.AppendHeader("content-disposition", "attachment; filename=enrollments.csv");

			foreach (AdminSvc.EnrollmentSessionData oEnrollment in (AdminSvc.EnrollmentSessionData[])oResult.Item)
			{
				// Each line holds the quoted user label with inner quotes doubled, the state text,
				// the weight, and the start time in the "s" pattern yyyy-MM-ddTHH:mm:ss. A label
				// x"y is written as "x""y".
				Response.Write("\"" + oEnrollment.UserLabel.Replace("\"", "\"\"") + "\"," +
					GuiHelper.GetStateString(oEnrollment.SessionState) + "," +
					oEnrollment.MaximumCorrectnessWeight.ToString() + "," +
					oEnrollment.SessionStart.ToString("s") + Environment.NewLine);
			}

			// Deletion runs only after every row has been written, and a failed export returns
			// earlier, so it deletes nothing.
			if (this.ckDeleteAfterExport.Checked)
			{
				try
				{
					this.DeleteLog();
				}
				catch (Exception ex)
				{
					// If deletion throws, the CSV headers and rows are discarded and the response
					// carries only the exception message.
					Response.ClearHeaders();
					Response.ClearContent();
					Response.Write(ex.Message);
					return;
				}
			}

			// Ends the response so the page's own HTML is not appended to the CSV.
			Response.End();
		}

		private void DeleteLog()
		{
			AdminSvc.DeleteEnrollmentRequest oRequest = new AdminSvc.DeleteEnrollmentRequest();
			// Uses the same widened range as ExportLog, the end date plus one day.
			oRequest.StartDate = DateTime.Parse(this.txtStartDate.Text);
			oRequest.EndDate = DateTime.Parse(this.txtEndDate.Text).AddDays(1);

			AdminSvc.RequestResult oResult = AdminFrame.WebService.ExecuteRequest(oRequest);
			if (oResult.Succeeded)
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteSuccess"), this.labelMessage);
			else
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteFail") + oResult.ErrorMessage, this.labelMessage);
		}
	}
}
