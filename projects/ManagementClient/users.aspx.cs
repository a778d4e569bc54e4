namespace ManagementClient
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.SessionState;

	using AdminSvc;

	/// <summary>
	/// Code-behind for the users admin page. One form switches between the user list and the
	/// details of a single user by toggling the two panels.
	/// </summary>
	public class users : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Hides the inherited members with strongly typed casts of the same context objects.
		/// </summary>
		protected new System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
		}
		protected new ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax)this.Context.ApplicationInstance; }
		}

		#region Declare constants used in this page

		private const string TOKEN_SID = "_SID";
		private const string USERS_ENROLLED = "0";
		private const string USERS_NOT_ENROLLED = "1";
		private const string USERS_BOTH = "2";
		private const string EVENT_TARGET = "__EVENTTARGET";

		#endregion

		#region Page controls

		protected Label labelMessage;
		protected TextBox txtUsernameFilter;
		protected DropDownList lbShowEnrollType;
		protected CheckBox ckShowEnrollDateTime;
		protected Button btSearch;
		protected Button btExport;
		protected Table tblUsers;
		protected Button btDelete;
		protected HtmlForm formUsers;
		protected Panel panelUsers;
		protected Label labelName;
		protected Label labelIsEnrolled;
		protected Label labelIsLockedOut;
		protected Label labelEmail;
		protected Button btUnlock;
		protected Button btLock;
		protected Button btBack;
		protected HtmlForm formUserDetails;
		protected Table tblEnrollments;
		protected Table tblResets;
		protected Panel panelUserDetails;

		private UserSorter m_oSorter;

		#endregion

		#region Page Events

		protected void Page_Load( Object sender, EventArgs e )
		{
			// Localize the controls on this page
			Initialize();

			// Check if this is the first call to this page 
			if( this.Page.IsPostBack )
			{
				ProcessPostBackEvent();
			}
			else
			{
				// Initialize
				this.panelUserDetails.Visible = false;
				this.panelUsers.Visible = true;
				// Delete stays hidden until a list containing an enrolled user has been shown.
				this.btDelete.Visible = false;

				// Pressing Enter searches: the search button is the form's default button. The
				// page does not register __EVENTTARGET itself, which the form already writes.
			}
		}

		/// <summary>
		/// Localizes the controls on this page from the application's resource files
		/// </summary>
		private void Initialize()
		{
			this.m_oSorter = new UserSorter( this.Context );

			//Localize user selection menu options
			this.btBack.Text = GuiHelper.GetString( "Admin.Users~ButtonBack" );
			this.btDelete.Text = GuiHelper.GetString( "Admin.Users~ButtonDelete" );
			this.btLock.Text = GuiHelper.GetString( "Admin.Users~ButtonLock" );
			this.btUnlock.Text = GuiHelper.GetString( "Admin.Users~ButtonUnlock" );
			this.btExport.Text = GuiHelper.GetString( "Admin.Users~ButtonExport" );
			this.btSearch.Text = GuiHelper.GetString( "Admin.Common~ButtonSearch" );

			GuiHelper.AnimateButton( this.btDelete );
			GuiHelper.AnimateButton( this.btLock );
			GuiHelper.AnimateButton( this.btUnlock );
			GuiHelper.AnimateButton( this.btBack );
			GuiHelper.AnimateButton( this.btExport );
			GuiHelper.AnimateButton( this.btSearch );

			//Populate the dropdown box
			if( this.lbShowEnrollType.Items.Count == 0 )
			{
				this.lbShowEnrollType.Items.Add( 
					new ListItem( GuiHelper.GetString("Admin.Users~EnrollType_Enrolled"), 
					users.USERS_ENROLLED ) );
				this.lbShowEnrollType.Items.Add( 
					new ListItem( GuiHelper.GetString("Admin.Users~EnrollType_NotEnrolled"), 
					users.USERS_NOT_ENROLLED ) );
				this.lbShowEnrollType.Items.Add( 
					new ListItem( GuiHelper.GetString("Admin.Users~EnrollType_Both"), 
					users.USERS_BOTH ) );
			}
		}

		/// <summary>
		/// Determines the action to take based on the page post back event.
		/// </summary>
		private void ProcessPostBackEvent()
		{
			string szTarget = GuiHelper.GetEventTarget( this.Request.Form[EVENT_TARGET] );
			// ProcessPostBackEvent runs in Page_Load, before the button click handlers. With no
			// target, the tables are not rebuilt here, and handlers such as btDelete_Click or
			// btLock_Click fill them afterwards.
			if( szTarget == null ) { return; }

			// Check if they clicked on a results column header
			int iColumn = GuiHelper.GetClickedColumn( szTarget );
			// Header links carry the int value of a UserSorter.OrderBy member, so the clicked
			// value casts straight back to a sort order.
			if( iColumn > 0 )
			{
				(this.m_oSorter as UserSorter).SortBy = (UserSorter.OrderBy)iColumn;
				DisplayUsers();
				return;
			}

			// Check if they clicked on a user in the results list
			string szSelectedSid = null;
			// Each user link's ID is the SID (the login ID), so any target other than the search
			// button is a clicked name posting back its SID.
			if( szTarget != this.btSearch.ID )
			{
				szSelectedSid = szTarget;
			}
			else
			{
				// Check if a user was selected before
				if( this.Request.Form[TOKEN_SID] != null )
				{
					// After a user has been opened, the SID travels in a hidden field, so lock,
					// unlock and other postbacks still know which user is shown.
					szSelectedSid = this.Request.Form[TOKEN_SID];
				}
			}

			if( szSelectedSid != null )
			{
				// Re-registered on every postback; without it the selection would be lost after
				// one round trip.
				this.Page.RegisterHiddenField( TOKEN_SID, szSelectedSid );

				DisplayUserDetails( szSelectedSid );
			}

			// This runs after the details step, so a search hides any details panel that a
			// leftover SID reopened.
			if( szTarget == this.btSearch.ID )
			{
				DisplayUsers();
			}
		}

		/// <summary>
		/// Finds all the users
		/// </summary>
		private void DisplayUsers()
		{
			// Clear the table
			this.tblUsers.Rows.Clear();
			this.panelUserDetails.Visible = false;
			this.panelUsers.Visible = true;

			// Get all user info from the web service
			User[] users = FindUsers();
		    // Null means the request failed; FindUsers has already shown the error and hidden the
		    // list.
		    if( users == null ) { return; }

			// Create checkbox for select all checkbox.
			CheckBox ckSelectAll = new CheckBox();
			ckSelectAll.ID = "ckSelectAll";
			ckSelectAll.Attributes.Add( "onclick", "checkAll( this )" );

			// Create Header Row
			TableRow headerRow = new TableRow();
			GuiHelper.AddCellToRow( ckSelectAll, headerRow, Color.FromArgb(195, 195, 195), 20, true );
			GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString("Admin.Users~UserName"), (int)UserSorter.OrderBy.Username ),
				headerRow, Color.FromArgb(195, 195, 195), 300, true );
			GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString("Admin.Users~Enrolled"), (int)UserSorter.OrderBy.Enrolled ),
				headerRow, Color.FromArgb(195, 195, 195), 80, true );
			GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString("Admin.Users~LockedOut"), (int)UserSorter.OrderBy.LockedOut ),
				headerRow, Color.FromArgb(195, 195, 195), 100, true );
			this.tblUsers.Rows.Add( headerRow );

			bool bAltColor = true;
			bool bIsDeleteable = false;

			string szFilter = this.txtUsernameFilter.Text.ToUpper().Trim();

			foreach( User user in users )
			{
			    // Case-insensitive substring match on the trimmed filter, e.g. " ad " matches
			    // "Admin" and "lead". An empty filter matches every name, because IndexOf("")
			    // returns 0.
			    if( user.UserName.ToUpper().IndexOf(szFilter) >= 0 )
			    {
				    AddUserToList( user, bAltColor );
				    bAltColor = !bAltColor;

				    // Once true it stays true: a single provisioned user in the filtered list is
				    // enough.
				    if( !bIsDeleteable )
				    {
					    bIsDeleteable = user.Provisioned;
				    }
			    }
			}

			// Show the delete button only if there is an enrolled user in the list
			this.btDelete.Visible = bIsDeleteable;
		}

		/// <summary>
		/// Adds user information to the list
		/// </summary>
		/// <param name="user">The user to populate into the list</param>
		/// <param name="bAltColor">Should the row color be the alternating color.</param>
		private void AddUserToList( User user, bool bAltColor )
		{
			TableRow row = new TableRow();

			if( user.IsDeleteable )
			{
				CheckBox ckUser = new CheckBox();
				ckUser.EnableViewState = false;
				// The braces keep this ID distinct from the link's ID, which is the bare SID.
				// Browsers post only checked boxes, so btDelete_Click finds the selected users by
				// looking for form keys whose last segment is in braces.
				ckUser.ID = @"{" + user.SID + @"}";
						
				LinkButton lnkUser = new LinkButton();
				lnkUser.ForeColor = Color.Black;
				lnkUser.Text = HttpUtility.HtmlEncode( user.UserName );
				lnkUser.ID = user.SID;

				GuiHelper.AddCellToRow( ckUser, row, bAltColor );
				GuiHelper.AddCellToRow( lnkUser, row, bAltColor );							
			}
			else
			{
				GuiHelper.AddCellToRow( new Literal(), row, bAltColor );
				GuiHelper.AddCellToRow( HttpUtility.HtmlEncode( user.UserName ), row, bAltColor );
			}

			// If user is enrolled, display the date they enrolled.
			if( this.ckShowEnrollDateTime.Checked && user.Provisioned )
			{
				// With the date option on, enrolled users show their enrollment time instead of
				// Yes; ExportEntry follows the same rule.
				GuiHelper.AddCellToRow( user.EnrollDateTime.ToShortDateString() + " " + 
					user.EnrollDateTime.ToShortTimeString(), row, bAltColor );
			}
			else
			{
				GuiHelper.AddCellToRow( GuiHelper.ConvertToYesNo( user.Provisioned ), row, bAltColor );
			}

			// An account counts as locked only while its lockout time is later than the current
			// local time; a past lockout time reads as unlocked.
			GuiHelper.AddCellToRow( GuiHelper.ConvertToYesNo(user.UserLockoutTime > DateTime.Now), row, bAltColor );

			this.tblUsers.Rows.Add( row );
		}

        private User[] FindUsers()
        {
        	UsersInfoRequest request = new UsersInfoRequest();

        	UserSearchFindAll userSearchCriteria = new UserSearchFindAll();
        	userSearchCriteria.ShowEnrollDateTime = this.ckShowEnrollDateTime.Checked;
        	// "0" gives enrolled only, "1" gives not enrolled only, and "2" sets both flags.
        	userSearchCriteria.ShowEnrolledUsers = (this.lbShowEnrollType.SelectedValue != USERS_NOT_ENROLLED );
        	userSearchCriteria.ShowNonEnrolledUsers = (this.lbShowEnrollType.SelectedValue != USERS_ENROLLED );

        	request.Item = userSearchCriteria;

        	//Execute the request
        	RequestResult result = AdminFrame.WebService.ExecuteRequest( request );
        	
        	//Check that the request succeeded
        	if( !result.Succeeded )
        	{
        		panelUsers.Visible = false;
        		GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
        		return null;
        	}

        	User[] users = result.Item as User[];
        	// The order comes from m_oSorter, whose SortBy is set when a column header is clicked.
        	return (User[])this.m_oSorter.Sort( users );
        }

		/// <summary>
		/// Exports one user in the list.  Will output the export in a CSV format.
		/// </summary>
		/// <param name="user">The user to export</param>
		private void ExportEntry( User user )
		{
			// Fields are quoted and embedded quotes doubled, e.g. Jo"e becomes "Jo""e". The
			// enrolled column is written unquoted.
			string username = "\"" + user.UserName.Replace( "\"", "\"\"" ) + "\"";
			string fullname = "\"" + user.FullName.Replace( "\"", "\"\"" ) + "\"";
			string enrolled = "";

			// If user is enrolled, display the date they enrolled.
			if( this.ckShowEnrollDateTime.Checked && user.Provisioned )
			{
				enrolled = user.EnrollDateTime.ToShortDateString() + " " + user.EnrollDateTime.ToShortTimeString();
			}
			else
			{
				enrolled = GuiHelper.ConvertToYesNo( user.Provisioned );
			}

			Response.Write( username + "," + fullname + "," + enrolled + Environment.NewLine );
		}

		/// <summary>
		/// Show the details for one user
		/// </summary>
		/// <param name="szSid">The unique ID of a person</param>
		private void DisplayUserDetails( string szSid )
		{
			this.panelUsers.Visible = false;
			this.panelUserDetails.Visible = true;

			PopulateUserInfoTable( szSid );
			PopulateEnrollmentsTable( szSid );
			PopulateResetsTable( szSid );
		}

		/// <summary>
		/// Populates the user information table on the details page.
		/// </summary>
		/// <param name="szSid">The SID (ordinal) of a user.</param>
		private void PopulateUserInfoTable( string szSid )
		{
			//Find the user
			UserSearchBySID userSearchCriteria = new UserSearchBySID();
			userSearchCriteria.SID = szSid;

			UsersInfoRequest request = new UsersInfoRequest();
			request.Item = userSearchCriteria;

			//Execute the request
			RequestResult result = AdminFrame.WebService.ExecuteRequest( request );

			//check that the request succeeded
			if( !result.Succeeded )
			{
				GuiHelper.ShowErrorMessage( GuiHelper.GetString("Admin.Users~ErrorDisplayUserInfo"), labelMessage );
				return;
			}
			
			//Check that we actually got some user info
			User[] users = (User[])result.Item;

			//check that there are some users returned from the search
			if( users.Length == 0 ) 
			{ 
				GuiHelper.ShowErrorMessage( GuiHelper.GetString("Admin.Users~ErrorDisplayUserInfo"), labelMessage );
				return;
			}

			//Display the user information
			User user = users[0];
			this.labelName.Text = HttpUtility.HtmlEncode( user.UserName );
			this.labelIsEnrolled.Text = GuiHelper.ConvertToYesNo( user.Provisioned ); 
			this.labelIsLockedOut.Text = GuiHelper.ConvertToYesNo( user.UserLockoutTime > DateTime.Now );
			// The non-breaking space keeps the label from rendering empty. Label text is emitted
			// as markup, which is why the values are HTML-encoded.
			this.labelEmail.Text = ( user.Email != null ) ? HttpUtility.HtmlEncode( user.Email ) : "&nbsp;";

			// Exactly one of Unlock and Lock is shown, using the same lockout test as the list.
			this.btUnlock.Visible = user.UserLockoutTime > DateTime.Now;
			this.btLock.Visible = user.UserLockoutTime <= DateTime.Now;
		}

		/// <summary>
		/// Populates the enrollment table on the details page with all the enrollments for a user.
		/// </summary>
		/// <param name="szSid">The SID (ordinal) of a user.</param>
		private void PopulateEnrollmentsTable( string szSid )
		{
			//Add the header to the enrollments table
			this.tblEnrollments.Rows.Clear();
			TableRow row = new TableRow();
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~DateTime"), row, 180, true, Color.Black, Color.FromArgb(200, 200, 200));
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~EnrollState"), row, 180, true, Color.Black, Color.FromArgb(200, 200, 200));
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~Points"), row, 130, true, Color.Black, Color.FromArgb(200, 200, 200));
			this.tblEnrollments.Rows.Add( row );

			//Find the user's enrollment sessions
			EnrollmentSearchBySID enrollmentSearchCriteria = new EnrollmentSearchBySID();
			enrollmentSearchCriteria.SID = szSid;

			EnrollmentsInfoRequest request = new EnrollmentsInfoRequest();
			request.Item = enrollmentSearchCriteria;

			//Execute the request
			RequestResult result = AdminFrame.WebService.ExecuteRequest( request );

			//Check that the request succeeded
			if( !result.Succeeded ) { return; }
			
			//Get the results
			EnrollmentSessionData[] sessions = (EnrollmentSessionData[])result.Item;

			//Cycle through all the user's enrollments	
			bool bAltColor = true;
			foreach( EnrollmentSessionData session in sessions )
			{
				row = new TableRow();
				GuiHelper.AddCellToRow( session.SessionStart.ToShortDateString() + " " + 
					session.SessionStart.ToShortTimeString(), row, bAltColor );
				GuiHelper.AddCellToRow( GuiHelper.GetStateString( session.SessionState ), row, bAltColor );
				GuiHelper.AddCellToRow( session.MaximumCorrectnessWeight.ToString(), row, bAltColor );
				tblEnrollments.Rows.Add( row );

				// Changes the next row color
				bAltColor = !bAltColor;
			}
		}

		/// <summary>
		/// Populates the reset table on the details page with all the resets for a user.
		/// </summary>
		/// <param name="szSid">The SID (ordinal) of a user.</param>
		private void PopulateResetsTable( string szSid )
		{
			//Add the header to the reset table
			this.tblResets.Rows.Clear();
			TableRow row = new TableRow();
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~DateTime"), row, 160, true, Color.Black, Color.FromArgb(200, 200, 200));
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~ResetState"), row, 160, true, Color.Black, Color.FromArgb(200, 200, 200));
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~Score"), row, 80, true, Color.Black, Color.FromArgb(200, 200, 200));
			GuiHelper.AddCellToRow( GuiHelper.GetString("Admin.Users~IPAddress"), row, 80, true, Color.Black, Color.FromArgb(200, 200, 200));
			this.tblResets.Rows.Add( row );

			//Find the user's Reset Sessions
			ResetSearchBySID resetsCriteria = new ResetSearchBySID();
			resetsCriteria.SID = szSid;

			ResetsInfoRequest request = new ResetsInfoRequest();
			request.Item = resetsCriteria;
			
			//Execute the request
			RequestResult result = AdminFrame.WebService.ExecuteRequest( request );

			//Check that the request succeeded
			if( !result.Succeeded ) { return; }

			//Get the results
			ResetSessionData[] resets = result.Item as ResetSessionData[];
	
			//Cycle through all the user's resets	
			bool bAltColor = true;
			foreach( ResetSessionData reset in resets )
			{
				row = new TableRow();
				GuiHelper.AddCellToRow( reset.SessionStart.ToShortDateString() + " " + 
					reset.SessionStart.ToShortTimeString(), row, bAltColor );
				GuiHelper.AddCellToRow( GuiHelper.GetStateString( reset.ResetInterviewState ), row, bAltColor );
				GuiHelper.AddCellToRow( reset.ResetInterviewWeight.ToString(), row, bAltColor );
				GuiHelper.AddCellToRow( HttpUtility.HtmlEncode( reset.HostAddress ), row, bAltColor );
				tblResets.Rows.Add( row );

				// Changes the next row color
				bAltColor = !bAltColor;
			}
		}

		protected void btDelete_Click( object o, EventArgs e )
		{
			StringCollection oCheckedSIDs = new StringCollection();
			foreach( string cb_id in this.Request.Form.AllKeys )
			{
				// Posted keys are UniqueIDs whose parts are joined by '$', so the last part is the
				// control ID, e.g. "tbl$row$cell${S-1-5-21}" gives "{S-1-5-21}" and then
				// "S-1-5-21" once the braces are trimmed.
				string[] aParts = cb_id.Split( '$' );
				if( aParts[aParts.Length - 1].StartsWith( "{" ) && aParts[aParts.Length - 1].EndsWith( "}" ) )							
				{
					oCheckedSIDs.Add( aParts[aParts.Length - 1].TrimStart('{').TrimEnd('}') );
				}
			}

			DeleteUsersRequest request = new DeleteUsersRequest();

			string[] oCheckedArray = new string[oCheckedSIDs.Count];
			oCheckedSIDs.CopyTo( oCheckedArray, 0 );

			request.UserSids = oCheckedArray;

			// Execute the request
			AdminFrame.WebService.ExecuteRequest( request );
			// Rebuilds the list from the service so the current state is displayed.
			DisplayUsers();
		}

		protected void btBack_Click( object o, EventArgs e )
		{
			// A fresh GET makes the next request a first load: the list panel shows, Delete is
			// hidden and the hidden SID is dropped.
			Response.Redirect( this.Request.Url.AbsoluteUri );
		}

		protected void btUnlock_Click( object o, EventArgs e )
		{
			UnlockUserRequest request = new UnlockUserRequest();
			// The SID comes from the hidden field registered when the user was opened.
			request.SID = this.Request.Form[TOKEN_SID];

			// Execute the request
			AdminFrame.WebService.ExecuteRequest( request );

			// Kept in the page and the details are reloaded so they show the new lock state.
			this.Page.RegisterHiddenField( TOKEN_SID, this.Request.Form[TOKEN_SID] );
			DisplayUserDetails( this.Request.Form[TOKEN_SID] );
		}

		protected void btLock_Click( object o, EventArgs e )
		{
			LockUserRequest request = new LockUserRequest();
			request.SID = this.Request.Form[TOKEN_SID];

			// Execute the request
			AdminFrame.WebService.ExecuteRequest( request );

			this.Page.RegisterHiddenField( TOKEN_SID, this.Request.Form[TOKEN_SID] );
			DisplayUserDetails( this.Request.Form[TOKEN_SID] );
		}

		protected void btSearch_Click(object sender, System.EventArgs e)
		{
			DisplayUsers();
		}

		protected void btExport_Click(object sender, System.EventArgs e)
		{
			User[] users = FindUsers();
			if( users == null ) { return; }

			// set the http content type to "text/csv"
			Response.AppendHeader( "content-type", "text/csv" );
			Response.AppendHeader( "content-disposition", "attachment; filename=users.csv" );

			// send the data to the browser
			Response.Write( "\"" + GuiHelper.GetString( "Admin.Users~ExportHeader_Username" ) + "\"," );
			Response.Write( "\"" + GuiHelper.GetString( "Admin.Users~ExportHeader_FullName" ) + "\"," );
			Response.Write( "\"" + GuiHelper.GetString( "Admin.Users~ExportHeader_Enrolled" ) + "\"" + Environment.NewLine );

			string szFilter = this.txtUsernameFilter.Text.ToUpper().Trim();

			// Applies the same name filter as the on-screen list, so the export matches what is
			// displayed.
			foreach( User user in users )
			{
                if( user.UserName.ToUpper().IndexOf(szFilter) >= 0 )
				{
					ExportEntry( user );
				}
			}

			// end the response
			Response.End();
		}

		#endregion						

		#region Web Form Designer generated code

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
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
