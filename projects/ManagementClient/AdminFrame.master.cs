namespace ManagementClient
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Net;
	using System.ComponentModel;
	using Dorvinor.vgoSSR.SSPRResources;
	/// <summary>
	///	Main page frame for the administration console.
	/// </summary>
	public class AdminFrame : System.Web.UI.MasterPage
	{
		protected Table     tableTopNav;
		protected HtmlAnchor btHelp;
		protected Table     tableSecondNav;
		protected Label     lblPage;
		protected ContentPlaceHolder contentMain;

		private const string HELP_JAVASCRIPT = "javascript:goHelp('$')";
		private string m_szHelpSection;

		protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
		protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

		/// <summary>
		/// Enumeration of top navigation via cast.
		/// </summary>
		public enum TopNav
		{
			/// <summary>
			/// Indicates top navigation as Application/System
			/// </summary>
			System = 0,
			/// <summary>
			/// Indicates top navigation as Settings
			/// </summary>
			Settings = 1,
			/// <summary>
			/// Indicates top navigation as Users
			/// </summary>
			Users = 2,
			/// <summary>
			/// Indicates top navigation as Questions
			/// </summary>
			Questions = 3,
			/// <summary>
			/// Indicates top navigation as Enrollments
			/// </summary>
			Enrollments = 4,
			/// <summary>
			/// Indicates top navigation as Resets
			/// </summary>
			Resets = 5,
			/// <summary>
			/// Indicates top navigation as Unknown
			/// </summary>
			Unknown = 6
		}

		/// <summary>
		/// Enumeration of second navigation values via cast.
		/// </summary>
		public enum SecondNav
		{
			/// <summary>
			/// Indicates second navigation as System - Web Service Account
			/// </summary>
			System_WebService = 0,
			/// <summary>
			/// Indicates second navigation as System - NT Service Account
			/// </summary>
			System_NTService = 1,
			/// <summary>
			/// Indicates second navigation as System - Storage
			/// </summary>
			System_Storage =2,
			/// <summary>
			/// Indicates second navigation as System - Connectors
			/// </summary>
			System_Connectors =3,
			/// <summary>
			/// Indicates second navigation as Settings - Settings
			/// </summary>
			Settings_Settings =4,
			/// <summary>
			/// Indicates second navigation as Settings - Password Policy
			/// </summary>
			Settings_PasswordPolicy =5,
			/// <summary>
			/// Indicates second navigation as Settings - Alerts
			/// </summary>
			Settings_Alerts =6,
			/// <summary>
			/// Indicates second navigation as Settings - Logging
			/// </summary>
			Settings_Logging =7,
			/// <summary>
			/// Indicates second navigation as Settings - Enrollment GUI
			/// </summary>
			Settings_EnrollmentGUI =8,
			/// <summary>
			/// Indicates second navigation as Settings - Reset GUI
			/// </summary>
			Settings_ResetGUI =9,
			/// <summary>
			/// Indicates second navigation as Users
			/// </summary>
			Users_Manage =10,
			/// <summary>
			/// Indicates second navigation as Questions
			/// </summary>
			Questions_SystemQuestions =11,
			/// <summary>
			/// Indicates second navigation as View Enrollments
			/// </summary>
			Enrollments_View =12,
			/// <summary>
			/// Indicates second navigation as Manage enrollments
			/// </summary>
			Enrollments_Manage =13,
			/// <summary>
			/// Indicates second navigation as View Resets
			/// </summary>
			Resets_View =14,
			/// <summary>
			/// Indicates second navigation as Manage Resets
			/// </summary>
			Resets_Manage =15,
			/// <summary>
			/// Indicates second navigation as Unknown
			/// </summary>
			Unknown =16
		}
		//				 Tab Name     Tab URL              TopNav              SecondNav                            Help Section
		private static object[][] m_oTopNav = new object[][] {
				new object[] { GuiHelper.GetString("Admin.Common~TopSystem"),         "webservice.aspx",       TopNav.System },
				new object[] { GuiHelper.GetString("Admin.Common~TopSettings"),       "settings.aspx",         TopNav.Settings },
				new object[] { GuiHelper.GetString("Admin.Common~TopQuestions"),   "questions.aspx",      TopNav.Questions},
				new object[] { GuiHelper.GetString("Admin.Common~TopUsers"),          "users.aspx",            TopNav.Users },
				new object[] { GuiHelper.GetString("Admin.Common~TopEnrollments"),    "enrollments.aspx",      TopNav.Enrollments },
				new object[] { GuiHelper.GetString("Admin.Common~TopResets"),         "resets.aspx",           TopNav.Resets }
		};
		/// <summary>
		/// Columns are read by position: 0 label, 1 URL matched against the request, 2 owning
		/// TopNav, 3 SecondNav, 4 help section. Rows are shown in this order, filtered by the
		/// selected TopNav.
		/// </summary>
		private static object[][] m_oSecondNav   = new object[][] {
				new object[] { GuiHelper.GetString("Admin.Common~SubWebService"),             "webservice.aspx",       TopNav.System,        SecondNav.System_WebService,     "Web_Service_Account" },
				new object[] { GuiHelper.GetString("Admin.Common~SubStorage"),                "storage.aspx",          TopNav.System,        SecondNav.System_Storage,        "Storage" },
				new object[] { GuiHelper.GetString("Admin.Common~SubResetService"),           "service.aspx",          TopNav.System,        SecondNav.System_NTService,      "Reset_Service" },
				new object[] { GuiHelper.GetString("Admin.Common~SubConnectors"),             "connectors.aspx",       TopNav.System,        SecondNav.System_Connectors,     "Connectors" },
				new object[] { GuiHelper.GetString("Admin.Common~SubSettings"),               "settings.aspx",         TopNav.Settings,      SecondNav.Settings_Settings,     "Settings" },
				new object[] { GuiHelper.GetString("Admin.Common~SubPasswordComplexity"),     "passwordPolicy.aspx",   TopNav.Settings,      SecondNav.Settings_PasswordPolicy, "Password_Complexity"},
				new object[] { GuiHelper.GetString("Admin.Common~SubAlerts"),                 "alerts.aspx",           TopNav.Settings,      SecondNav.Settings_Alerts,       "Alerts" },
				new object[] { GuiHelper.GetString("Admin.Common~SubLogging"),                "logging.aspx",          TopNav.Settings,      SecondNav.Settings_Logging,      "Logging" },
				new object[] { GuiHelper.GetString("Admin.Common~SubEnrollmentGUI"),          "ui.aspx",               TopNav.Settings,      SecondNav.Settings_EnrollmentGUI,"Enrollment_UI" },
				new object[] { GuiHelper.GetString("Admin.Common~SubResetGUI"),               "ui.aspx?ui=reset",      TopNav.Settings,      SecondNav.Settings_ResetGUI,     "Reset_UI" },
				new object[] { GuiHelper.GetString("Admin.Common~SubSystemQuestions"),    "questions.aspx",      TopNav.Questions,     SecondNav.Questions_SystemQuestions, "Create_Questions"},
				new object[] { GuiHelper.GetString("Admin.Common~SubManageUsers"),            "users.aspx",            TopNav.Users,         SecondNav.Users_Manage,          "Manage_Users" },
				new object[] { GuiHelper.GetString("Admin.Common~SubViewEnrollments"),        "enrollments.aspx",      TopNav.Enrollments,   SecondNav.Enrollments_View,      "View_Enrollments" },
				new object[] { GuiHelper.GetString("Admin.Common~SubManageEnrollments"),      "manageEnrollments.aspx",TopNav.Enrollments,   SecondNav.Enrollments_Manage,    "Manage_Enrollments" },
				new object[] { GuiHelper.GetString("Admin.Common~SubViewResets"),             "resets.aspx",           TopNav.Resets,        SecondNav.Resets_View,           "View_Resets" },
				new object[] { GuiHelper.GetString("Admin.Common~SubManageResets"),           "manageResets.aspx",     TopNav.Resets,        SecondNav.Resets_Manage,         "Manage_Resets" }
		};
		/// <summary>
		/// Gets the currently selected top navigation.
		/// </summary>
		/// <value>The selected top navigation.</value>
		public TopNav SelectedTopNav
		{
			// Returns TopNav.Unknown when the current page is not listed in the navigation table.
			get 
			{
				int idx = LookupNavIndex();
				if(idx < 0)
					return TopNav.Unknown;
				// The top tab is read from column 2 of the second-level table, not from m_oTopNav.
				// Every page therefore needs a row in m_oSecondNav to highlight its top tab, even
				// when it is also listed in m_oTopNav.
				return (TopNav)m_oSecondNav[idx][2];
			}
		}
		/// <summary>
		/// Gets the currently selected second navigation.
		/// </summary>
		/// <value>The selected second navigation.</value>
		public SecondNav SelectedSecondNav
		{
			get 
			{
				int idx = LookupNavIndex();
				if(idx < 0)
					return SecondNav.Unknown;
				return (SecondNav)m_oSecondNav[idx][3];
			}
		}
		/// <summary>
		/// Returns the currently selected help section.
		/// </summary>
		/// <value>The help section for the current page.</value>
		public string HelpSection
		{
			get 
			{
				int idx = LookupNavIndex();
				if(idx < 0)
					return "";
				return (string)m_oSecondNav[idx][4];
			}
		}
		/// <summary>
		/// Returns an instance of the web service proxy, to access the server side administration web service
		/// </summary>
		/// <value>Returns an instance of web service proxy.</value>
		public static AdminSvc.Administration WebService
		{
			get
			{
				// A new proxy is built on each access, so callers should hold on to one instance
				// for a sequence of calls. It authenticates with the identity the process or
				// thread is running under.
				AdminSvc.Administration administration = new AdminSvc.Administration();
				administration.Credentials = CredentialCache.DefaultCredentials;
				return administration;
			}	
		}
		/// <summary>
		/// Method PageLoad
		/// Called when page is loaded, sets up the html text for the banner on every page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, EventArgs e)
		{
			// HelpSection is inserted unquoted into a JavaScript string literal inside single
			// quotes, so help section names must not contain quotes. On an unknown page this
			// yields "javascript:goHelp('')" and replaces the markup default.
			this.btHelp.Attributes["href"] = HELP_JAVASCRIPT.Replace("$", this.HelpSection);
			PopulateTopNavTable();
			PopulateSecondNavTable();
			SetBannerText();
		}
		/// <summary>
		/// Method PopulateTopNavTable
		/// Sets up the top navigation table rows and cells for top level tabs
		/// </summary>
		private void PopulateTopNavTable() 
		{
			TableRow tr = new TableRow();
			TableCell tc;

			foreach (object[] ary in m_oTopNav) 
			{
				tc = new TableCell();
				// Labels and URLs are concatenated into raw HTML without encoding, so resource
				// strings must be valid HTML-safe text.
				tc.Text = "<a href='" + ary[1] + "' class='topnav'>" + ary[0] + "</a>";
				// SelectedTopNav calls LookupNavIndex again for every tab, each time splitting the
				// request URL and scanning the table. The result is the same throughout a request.
				tc.CssClass	= (this.SelectedTopNav == (TopNav)ary[2]) ? "topnav topnav_sel" : "topnav"; 
				tr.Cells.Add(tc);
			}
			tableTopNav.Rows.Add(tr);
		}
		/// <summary>
		/// Method PopulateSecondNavTable
		/// Sets up the second navigation table rows and cells for second level tabs
		/// </summary>
		private void PopulateSecondNavTable() 
		{
			TableCell  tc;
			TableRow   tr;

			foreach (object[] ary in m_oSecondNav) 
			{
				// Only rows belonging to the current top tab are emitted, one row per link, which
				// stacks the second-level tabs vertically.
				if((TopNav)ary[2] == SelectedTopNav)
				{
					tc = new TableCell();
					tc.Style.Add("padding-left", "2px");
					tc.Style.Add("padding-bottom", "4px");
					if (SelectedSecondNav == (SecondNav)ary[3])
						tc.Text = "<a href='" + ary[1] + "' class='secondnav secondnav_sel'>" + ary[0] + "</a>";
					else
						tc.Text = "<a href='" + ary[1] + "' class='secondnav'>" + ary[0] + "</a>";

					tr = new TableRow();
					tr.Cells.Add(tc);

					tableSecondNav.Rows.Add(tr);
				}
			}
		}
		/// <summary>
		/// Method SetBannerText
		/// sets up banner for each page
		/// </summary>
		private void SetBannerText() 
		{
			int idx = LookupNavIndex();
			if(idx >= 0) {
				lblPage.Text = m_oSecondNav[idx][0].ToString();
			}
		}
		/// <summary>
		/// Returns the lookip index for the navigation tables.
		/// </summary>
		/// <returns>int index value found in the navigation table.</returns>
		private int LookupNavIndex() 
		{
			// Matching uses PathAndQuery, so the query string is part of the key.
			// "/admin/ui.aspx?ui=reset" yields "ui.aspx?ui=reset" and selects the Reset GUI row,
			// while "ui.aspx" selects the Enrollment GUI row. Any other or extra query parameter
			// makes the lookup fail and return -1.
			string path = HttpContext.Current.Request.Url.PathAndQuery.ToLower();
			string[] items = path.Split('/');

			// Split always returns at least one element, so the last segment is the page name plus
			// any query string. A path ending in "/" gives an empty string, which matches no row.
			if (items.Length > 0) {
				string page = items[items.Length - 1];
				for(int i = 0; i < m_oSecondNav.Length; i++) {
					// The first row whose URL matches wins, so each URL in m_oSecondNav must be
					// unique. Two rows sharing a URL would leave the second one unreachable.
					string curpage = ((object[])m_oSecondNav[i])[1].ToString().ToLower();
					if(page == curpage) {
						return i;
					}
				}
			}
			// On -1 callers fall back to TopNav.Unknown, SecondNav.Unknown, an empty help section
			// and an unchanged banner, so no tab is highlighted and the second nav table stays
			// empty.
			return -1;
		}

		/// <summary>
		/// Returns the settings of the web services installation.
		/// </summary>
		/// <value>The settings, or null if they cannot be loaded.</value>
		public static Settings Settings
		{
			get
			{
				string sWebServiceDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
				// The web services folder is a sibling of the application's folder. For example,
				// "C:\App\ManagementClient\" becomes "C:\App\WebServices".
				sWebServiceDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sWebServiceDirectory.TrimEnd('\\', System.IO.Path.DirectorySeparatorChar)), "WebServices");
				// Any failure from GetInstance is swallowed, so callers must handle a null result.
				try { return Settings.GetInstance(sWebServiceDirectory); }
				catch { return null; }
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Handles the OnInit event of the Page instance.  
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so anything it wires up is in place
			// before Init handlers fire.
			base.OnInit(e);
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
