/*
 * Lets an administrator export reset log entries in a date range as a CSV download, optionally
 * deleting them afterwards, or delete them outright. Page_Load sets localized texts and defaults
 * both date boxes to today. btSubmit_Click validates the page, then branches on the radio buttons.
 * Export and delete both parse the same two text boxes and push the end date forward one day, so
 * they work on the same range. Status and errors go to labelMessage through GuiHelper.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AdminFrame = ManagementClient.AdminFrame;

namespace ManagementClient
{
	public class manageResets : System.Web.UI.Page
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
			this.Initialize();

			// Only empty boxes are filled, so on a postback the dates the user posted are kept
			// rather than reset to today.
			if (txtStartDate.Text == "")
				txtStartDate.Text = System.DateTime.Now.ToShortDateString();
			
			if (txtEndDate.Text == "")
				txtEndDate.Text = System.DateTime.Now.ToShortDateString();

			// Both radio buttons run the same client-side function on click, so either choice
			// triggers one handler.
			rbExport.Attributes.Add("onClick", "rbExport_CheckedChange();");
			rbDelete.Attributes.Add("onClick", "rbExport_CheckedChange();");
		}

		private void Initialize()
		{
			// Main properties
			this.btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");
			this.ckDeleteAfterExport.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteAfterExport");
			this.rbDelete.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~Delete");
			this.rbExport.Text = GuiHelper.GetString("Admin.EnrollAndResetLogs~ExportToFile");

			// Validators 
			this.requireStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.requireEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateStartDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterStartDate");
			this.validateEndDate.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~EnterEndDate");
			this.validateDateRange.ErrorMessage = GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorBadStartDate");
		}

		protected void btSubmit_Click(object o, System.EventArgs e)
		{
			// If validation fails, the method returns before any request reaches the service.
			if (!GuiHelper.ValidatePage(this.Page, this.labelMessage))
				return;

			// If neither radio button is checked, nothing is done.
			if (this.rbExport.Checked)
			{
				this.ExportLog();
			}
			else if (this.rbDelete.Checked)
			{
				this.DeleteLog();
			}
		}

		private void ExportLog()
		{
			AdminSvc.ResetSearchByDateRange oCriteria = new AdminSvc.ResetSearchByDateRange();
			oCriteria.StartDate = DateTime.Parse(this.txtStartDate.Text);
			// One day is added so that entries later in the chosen end day fall inside the range;
			// an end date of March 5 becomes midnight on March 6.
			oCriteria.EndDate = DateTime.Parse(this.txtEndDate.Text).AddDays(1);

			AdminSvc.ResetsInfoRequest oRequest = new AdminSvc.ResetsInfoRequest();
			oRequest.Item = oCriteria;
			// Entries are sorted ascending by first resolved time, so the CSV lists the oldest
			// entries first.
			oRequest.SortBy = AdminSvc.SortResetBy.TimeResetFirstResolved;
			oRequest.Ascending = true;

			AdminSvc.RequestResult oResult = AdminFrame.WebService.ExecuteRequest(oRequest);
			if (!oResult.Succeeded)
			{
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~ErrorExporting") + oResult.ErrorMessage, this.labelMessage);
				return;
			}

			AdminSvc.ResetSessionData[] oResets = oResult.Item as AdminSvc.ResetSessionData[];

			// These headers make the browser save the response as resets.csv, and the rows below
			// are written straight to the response.
			Response.AppendHeader("content-type", "text/csv");
			Response.AppendHeader("content-disposition", "attachment; filename=resets.csv");

			foreach(AdminSvc.ResetSessionData oReset in oResets)
			{
				this.ExportEntry(oReset);
			}

			// Delete the resets if the user requested 
			if (this.ckDeleteAfterExport.Checked)
			{
				try
				{
					this.DeleteLog();
				}
				catch(Exception ex)
				{
					// On an exception, the CSV headers and rows already written are discarded and
					// only the exception text is sent. The return also skips Response.End.
					Response.ClearHeaders();
					Response.ClearContent();
					Response.Write(ex.Message);
					return;
				}
			}

			// Ending the response stops page processing, so no page markup is appended after the
			// CSV rows.
			Response.End();
		}

		private void ExportEntry(AdminSvc.ResetSessionData oReset)
		{
			// Only the user field is quoted. Inner quotes are doubled as CSV requires, so Ann "A"
			// becomes "Ann ""A""".
			String szUser        = "\"" + oReset.UserLabel.Replace("\"","\"\"") + "\"";  // double the quotes
			String szState       = GuiHelper.GetStateString(oReset.ResetInterviewState);
			String szWeight      = oReset.ResetInterviewWeight.ToString();
			// The "s" format writes the sortable pattern yyyy-MM-ddTHH:mm:ss.
			String szTime        = oReset.SessionStart.ToString("s");
			String szHost        = oReset.HostAddress;

			Response.Write(szUser + "," + szState + "," + szWeight + "," + szTime + "," + szHost + Environment.NewLine);
		}

		private void DeleteLog()
		{
			AdminSvc.DeleteResetRequest oRequest = new AdminSvc.DeleteResetRequest();
			oRequest.StartDate = DateTime.Parse(this.txtStartDate.Text);
			// The end date is pushed forward one day, as in ExportLog, so the whole end day is
			// included.
			oRequest.EndDate = DateTime.Parse(this.txtEndDate.Text).AddDays(1);

			AdminSvc.RequestResult oResult = AdminFrame.WebService.ExecuteRequest(oRequest);
			if (oResult.Succeeded)
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteSuccess"), this.labelMessage);
			else
				GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.EnrollAndResetLogs~DeleteFail") + oResult.ErrorMessage, this.labelMessage);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);


			GuiHelper.AnimateButton(this.btSubmit);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
