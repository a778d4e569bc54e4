/*
 * Shows and edits the syslog forwarding settings and event log filter held by a remote admin
 * service. On every request, Page_Load sets captions and validators through Init, then fetches the
 * full service parameters into m_Params. Only a first request copies those values into the
 * controls, so a postback keeps what the user typed. On submit, after the page validates and the
 * fetch has succeeded, SaveSettings rebuilds the Logging section from the controls and sends the
 * parameters back. IsSet and SetFlag convert between single LogFilter bits and checkbox states.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ManagementClient
{
	/// <summary>
	/// Summary description for Logging.
	/// </summary>
	public partial class logging : System.Web.UI.Page
	{
		// Private properties
		private AdminSvc.ResetServiceParameters	m_Params;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs before the early return below, so captions and validator states are set even
			// when loading the settings fails.
			Init();

			// Load our settings
			if ( ! LoadSettings() )
				return;

			//
			// Only when we're not in a postback.  Otherwise we'll end up
			// loosing anything the user entered since the last save.
			//
			if ( ! IsPostBack )
			{
				ShowSettings();
			}
		}

		/// <summary>
		/// Submit button was pressed
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		protected void btSubmit_Click(object o, System.EventArgs e)
		{
			// make sure the entire page is valid
			if ( m_Params != null && GuiHelper.ValidatePage(this, labelMessage) )
			{
				// Save the settings
				SaveSettings();
			}
		}


		protected void Init()
		{
			btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

			// Load resources
			requireServerName.ErrorMessage				= GuiHelper.GetString("Admin.Logging~EnterSyslogName");
			requireServerPort.ErrorMessage				= GuiHelper.GetString("Admin.Logging~EnterSyslogPort");
			compareServerPortGreater.ErrorMessage	= GuiHelper.GetString("Admin.Logging~EnterSyslogPort");
			compareServerPortLess.ErrorMessage		= GuiHelper.GetString("Admin.Logging~EnterSyslogPort");

			GuiHelper.AnimateButton(btSubmit);

			// On a postback this reads the value the user submitted. On a first request it reads
			// the markup default, because ShowSettings has not run yet.
			bool enabled = ckSyslogEnable.Checked; 
			// Only the two required-field validators follow the checkbox; the two port compare
			// validators stay active either way.
			requireServerName.Enabled	= enabled;
			requireServerPort.Enabled	= enabled;
		}

		protected bool LoadSettings()
		{
			AdminSvc.RequestResult				result;
			AdminSvc.ParametersInfoRequest	request = new AdminSvc.ParametersInfoRequest();

			result = AdminFrame.WebService.ExecuteRequest(request);
			if ( ! result.Succeeded )
			{
				GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
				return false;
			}

			// The parameters are fetched again on every request and kept only for its lifetime, so
			// SaveSettings works from fresh service data.
			m_Params = (AdminSvc.ResetServiceParameters)result.Item;
			return true;
		}

		protected void ShowSettings()
		{
			AdminSvc.Logging	log = m_Params.Logging;

			ckSyslogEnable.Checked			= log.IsSyslogEnabled;
			txtSyslogServerName.Text		= log.SyslogServer;
			txtSyslogServerPort.Text		= log.SyslogPort.ToString();

			ckEnrollStart.Checked			= IsSet(AdminSvc.LogFilter.EnrollStart);
			ckEnrollCancel.Checked			= IsSet(AdminSvc.LogFilter.EnrollCancel);
			ckEnrollSuccess.Checked			= IsSet(AdminSvc.LogFilter.EnrollSuccess);

			ckResetStart.Checked			= IsSet(AdminSvc.LogFilter.ResetStart);
			ckResetCancel.Checked			= IsSet(AdminSvc.LogFilter.ResetCancel);
			ckResetSuccess.Checked			= IsSet(AdminSvc.LogFilter.ResetSuccess);
			ckResetFail.Checked				= IsSet(AdminSvc.LogFilter.ResetFail);
			ckResetLockedOut.Checked		= IsSet(AdminSvc.LogFilter.ResetLockedOut);
		}

		protected void SaveSettings()
		{
			// Update Logging parameters
			AdminSvc.Logging	log = new AdminSvc.Logging();

			log.IsSyslogEnabled	= ckSyslogEnable.Checked;
			log.SyslogServer		= txtSyslogServerName.Text;
			// If the port text is not a valid integer, the exception is swallowed and SyslogPort
			// keeps whatever value the new Logging object was constructed with.
			try
			{
				log.SyslogPort			= int.Parse(txtSyslogServerPort.Text);
			}
			catch (Exception)
			{
				// ignore
			}
			// Each checked box ORs its bit into Filter. For example, ticking only EnrollStart and
			// ResetFail yields EnrollStart | ResetFail.
			log.Filter |= SetFlag(ckEnrollStart.Checked,		AdminSvc.LogFilter.EnrollStart);
			log.Filter |= SetFlag(ckEnrollCancel.Checked,		AdminSvc.LogFilter.EnrollCancel);
			log.Filter |= SetFlag(ckEnrollSuccess.Checked,		AdminSvc.LogFilter.EnrollSuccess);

			log.Filter |= SetFlag(ckResetStart.Checked,			AdminSvc.LogFilter.ResetStart);
			log.Filter |= SetFlag(ckResetCancel.Checked,		AdminSvc.LogFilter.ResetCancel);
			log.Filter |= SetFlag(ckResetSuccess.Checked,		AdminSvc.LogFilter.ResetSuccess);
			log.Filter |= SetFlag(ckResetFail.Checked,			AdminSvc.LogFilter.ResetFail);
			log.Filter |= SetFlag(ckResetLockedOut.Checked,		AdminSvc.LogFilter.ResetLockedOut);

			// Only the Logging section of the fetched parameters is replaced; all other sections
			// are sent back unchanged.
			m_Params.Logging = log;

			AdminSvc.ModifyServiceParametersRequest		request = new AdminSvc.ModifyServiceParametersRequest();
			AdminSvc.RequestResult								result;

			// The complete parameter set is sent, and this filter marks Logging as the section the
			// service should apply.
			request.ParametersFilter	= AdminSvc.ModifyServiceParametersFilter.Logging;
			request.Parameters			= m_Params;

			result = AdminFrame.WebService.ExecuteRequest(request);
			if ( result.Succeeded )
			{
				GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
			}
			else
			{
				GuiHelper.ShowMessage(result.ErrorMessage, labelMessage);
			}
		}

		protected bool IsSet(AdminSvc.LogFilter bit)
		{
			// Any bit of the mask shared with the stored filter counts as set. For example, a
			// filter of EnrollStart | ResetFail gives true for ResetFail and false for
			// ResetCancel.
			return ((m_Params.Logging.Filter & bit) > 0);
		}

		protected AdminSvc.LogFilter SetFlag(bool set, AdminSvc.LogFilter bit)
		{
			// Returns None for an unchecked box, so ORing the result leaves Filter unchanged.
			if ( ! set )
				return AdminSvc.LogFilter.None;
			else
				return bit;
		}
	}
}
