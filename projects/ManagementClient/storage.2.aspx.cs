namespace ManagementClient
{
  using System;
  using System.Collections;
  using System.Linq;
  using System.Data;
  using System.Text;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using Dorvinor.Extensibility.Storage;
  using ManagementClient;
  using Dorvinor.vgoSSR;
  using Dorvinor.Ssprc;

  /// <summary>
  ///	Summary description for storage.
  /// </summary>
  public partial class storage : AdminPage
  {
    public storage()
    {
      // ScriptTimeout is in seconds, so this keeps a long storage initialization or directory
      // check from being cut off mid-request. It is set for every request to this page.
      Server.ScriptTimeout = 30000000;
    }

    #region Concrete methods
    #region Validation
    #region btAdd_Click
    /// <summary>
    /// OnClick for btAdd.  Check that there are less than
    /// 5 total servers configured, if so and if
    /// the server+port is not already part of the
    /// posted list value, then
    /// add it after the selected server,
    /// else display an error
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btAdd_Click(object sender, EventArgs e)
    {
      if (Page.IsValid)
      {
        // Five is the ceiling because the settings map takes at most five server slots (see the
        // SetValuesForMap call in submit). VerifyButton uses the same limit to disable the add
        // button.
        if (this.ServerList.Items.Count != 5)
        {
          // With no selection the entry is appended. Otherwise it goes right after the selected
          // server, and list order is the order the slots are filled.
          int index = (this.ServerList.SelectedIndex == -1) ? this.ServerList.Items.Count : this.ServerList.SelectedIndex + 1;
          string item = this.txtServerName.Text + ":" + this.txtServerPort.Text;
          // The new entry is compared only with what the browser posted for the list box. A
          // missing posted value is treated as an empty string, so nothing counts as a duplicate.
          if (!(Request[this.ServerList.UniqueID] ?? String.Empty).Contains(item))
          {
            this.ServerList.Items.Insert(index, new ListItem(item));
            this.ServerList.SelectedIndex = index;
            this.txtServerName.Text = null;
            this.txtServerPort.Text = null;
            // Button state is recomputed before the list is rebuilt. RefreshServerList then
            // rewrites every entry, including the new "name:port", into the connection-string form
            // for the current storage type.
            VerifyButton(null, null);
            RefreshServerList();
          }
          else
          {
            this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~DuplicateError"));
            Page.Validate();
          }
        }
        else
        {
          this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~TooManyError"));
          Page.Validate();
        }
      }
    }
    #endregion
    #region btnDownArrow_OnClick
    /// <summary>
    /// OnClick for btnDownArrow.  Move the
    /// selected server down in the list
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDownArrow_OnClick(object sender, ImageClickEventArgs e)
    {
      if (!object.ReferenceEquals(this.btDownArrow, null))
      {
        // The arrows are only usable when VerifyButton has enabled them. For the down arrow that
        // means a selection that is not the last item, so si + 1 stays within the list.
        if (!object.Equals(this.btDownArrow.Enabled, false) && !object.Equals(ServerList.SelectedIndex, -1))
        {
          int si = ServerList.SelectedIndex;
          string val = ServerList.SelectedItem.Value;
          string txt = ServerList.SelectedItem.Text;
          // The item is removed first and then reinserted. After the removal, index si + 1 is the
          // slot just below its old position. For example, with three items and si = 0, the item
          // ends up at index 1.
          ServerList.Items.RemoveAt(si);
          ServerList.Items.Insert(si + 1, new ListItem(txt, val));
          ServerList.SelectedIndex = si + 1;
          RefreshServerList();
        }
      }
    }
    #endregion
    #region btnUpArrow_OnClick
    /// <summary>
    /// OnClick for btnUpArrow.  Move the
    /// selected server up in the list
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnUpArrow_OnClick(object sender, ImageClickEventArgs e)
    {
      if (!object.ReferenceEquals(this.btUpArrow, null))
      {
        // The up arrow is enabled only when the selected index is above 0, so si - 1 is never
        // negative here.
        if (!object.Equals(this.btUpArrow.Enabled, false) && !object.Equals(ServerList.SelectedIndex, -1))
        {
          int si = ServerList.SelectedIndex;
          string val = ServerList.SelectedItem.Value;
          string txt = ServerList.SelectedItem.Text;
          ServerList.Items.RemoveAt(si);
          ServerList.Items.Insert(si - 1, new ListItem(txt, val));
          ServerList.SelectedIndex = si - 1;
          RefreshServerList();
        }
      }
    }
    #endregion
    #region btnDelete_OnClick
    /// <summary>
    /// OnClick for btDelete.  Delete the
    /// selected item from the list.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btDelete_Click(object sender, EventArgs e)
    {
      // With no selection the click does nothing. After a removal the selection falls away, so the
      // arrows become disabled again.
      if (ServerList.SelectedIndex != -1)
      {
        ServerList.Items.RemoveAt(ServerList.SelectedIndex);
        this.VerifyButton(sender, e);
        this.RefreshServerList();
      }
    }
    #endregion
    #region btnSubmit_OnClick
    /// <summary>
    /// OnClick for the submit button.
    /// Validate the form, get all of the settings,
    /// currently active and already discovered,
    /// so we can perform the required
    /// edit operations on each,
    /// make sure we can auth to the directory
    /// if set to do so, call the StorageUtils
    /// to initialize the storage (LDAP only, of course),
    /// Save the settings to the ConfigManager
    /// and call the save to update the .ini
    /// files
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btSubmit_OnClick(object sender, EventArgs e)
    {
      // **********************************************
      // 
      // 
      // Page is not valid, simply return
      // Triggers CLIENT VALIDATION ALERTS
      // 
      // 
      // **********************************************
      if (!Page.IsValid)
      {
        return;
      }
      // **********************************************
      // 
      // Special processing for LDAP directories
      // 
      // 
      // **********************************************
      else
      {
        // The type is matched on the item's display text. The LDAP-specific paths only run when
        // the branded "Admin.Storage~Storage-LDAP" string renders exactly as "LDAP", and the same
        // holds for "XML" and "SQL" further down.
        if (Equals(this.lbStorageType.SelectedItem.Text, "LDAP"))
        {
          // **********************************************
          // AD or ADAM?
          // 
          // Active Directories do not append the root sub-dir
          // to servers, so delete it..
          // 
          // **********************************************
          bool bIsAD = (GuiHelper.GetInt(this.Map,
                                         "Directory",
                                         "Type",
                                         -1) == (int)LDAPStoreType.ActiveDirectory);

          // The directory type comes from the "Directory"/"Type" setting, defaulting to -1, not
          // from the list box. Only Active Directory entries that contain a '/' are rewritten.
          if (bIsAD)
          {
            for (int i = 0; i < this.ServerList.Items.Count; i++)
            {
              if (this.ServerList.Items[i].Value.Contains("/"))
              {
                // **********************************************************
                // Any IIS servers in the configuration?
                // If so, convert from pure format (http://server/directory)
                // to legacy (http://server:80/directory)
                // **********************************************************
                string startTag = "http://";
                string subDir = "";
                StringBuilder builder = new StringBuilder(this.ServerList.Items[i].Value);

                // **********************************************************
                // Get the directory (ex: http://foo:9000/bar/ == /bar/)
                // **********************************************************
                for (int j = builder.ToString().IndexOf(startTag) + startTag.Length;
                    j < builder.Length;
                    j++)
                {
                  if (builder[j] == '/')
                  {
                    subDir = builder.ToString(j, builder.Length - j);
                    break;
                  }
                }

                // **********************************************************
                // Re-format if port was not explicitly specified (keeps backwards
                // compatibility)
                // **********************************************************
                if (!subDir.Equals(""))
                {
                  builder.Remove(builder.Length - subDir.Length,
                                 subDir.Length);

                  if (builder.ToString().IndexOf(":") < 0)
                  {
                    builder.Append(":80");
                  }

                  this.ServerList.Items[i] = new ListItem(new StringBuilder(builder.ToString()).Append(
                    subDir).ToString());
                }
              }
            }
          }
        }
        // **********************************************************
        // Get the elements from the display engine,
        // use them to set the settings for the map
        // **********************************************************
        this.StorageUtils.SetValuesForMap(
            // Map
         this.Map,
            // Storage Type
         this.lbStorageType.SelectedItem.Text,
            // Use SSL
         this.ckUseSSL.Checked,
            // Root DN
         this.txtRootDN.Text,
            // User Name
         this.txtUserName.Text,
            // Password
         this.txtPassword.Text,
            // Timeout
         this.txtTimeout.Text,
            // Is default
         this.ckInitStorage.Checked,
            // Is server list empty
            this.ServerList.Items.Count == 0,
            // Handle to the items
        (this.ServerList.Items.Count > 0) ? this.ServerList.Items[0].Value : null,
            // Handle to the items
         (this.ServerList.Items.Count > 1) ? this.ServerList.Items[1].Value : null,
            // Handle to the items
         (this.ServerList.Items.Count > 2) ? this.ServerList.Items[2].Value : null,
            // Handle to the items
         (this.ServerList.Items.Count > 3) ? this.ServerList.Items[3].Value : null,
            // Handle to the items
         (this.ServerList.Items.Count > 4) ? this.ServerList.Items[4].Value : null);

        // **********************************************
        // 
        // Validate the connection by calling
        // a query.  If we get an authentication
        // error, display it and return.  If we
        // get any other kind of an error, we'll
        // trap it below and display it... Success
        // means we can continue to save the settings
        // 
        // 
        // **********************************************
        if (Equals(this.lbStorageType.SelectedItem.Text, "LDAP"))
        {
          // This is a connection test done by opening a context with the values just put into the
          // map. Success only means the settings may be saved.
          try
          {
            LDAPPoolManager lpm = LDAPPoolManager.Instance;

            try
            {
              lpm.Refresh(this.Map);
              lpm.GetContext(this.Map);
            }
            finally
            {
              // The pool instance is disposed and then released in the finally block, so the
              // singleton is given up even when the refresh or context call throws.
              if (lpm != null)
              {
                lpm.Dispose();
              }

              LDAPPoolManager.Release();
            }
          }
          catch (LDAPException ldapx)
          {
            // Only an authentication failure stops here. Any other LDAPException code falls
            // through, and processing continues with the save.
            if (ldapx.ErrorCode == Dorvinor.Ssprc.LDAPExceptionCode.PSLXRC_LDAP_AUTH_FAILED)
            {
              this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~AuthError"));
              Page.Validate();
              return;
            }
          }
          catch (DorvinorLdapException pex)
          {
            if (pex.ErrorCode == Dorvinor.Ssprc.LDAPExceptionCode.PSLXRC_LDAP_AUTH_FAILED)
            {
              this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~AuthError"));
              Page.Validate();
              return;
            }
            this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Error") + "Code = "
              + pex.ErrorCode);
            Page.Validate();
            return;
          }
          catch (Exception ex)
          {
            // An unreachable server is recognized by the text of the exception message. Any other
            // message is shown together with the logger's last error.
            if (ex.Message.IndexOf("LDAP server is unavailable") >= 0)
            {
              this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Common~ServerConnectFailed"));
              Page.Validate();
              return;
            }
            else
            {
              this.labelMessage.Text = ex.Message + ", " + Dorvinor.Logger.BSafe.GetLastError();
              Page.Validate();
              return;

            }
          }

        }
        else if (Equals(this.lbStorageType.SelectedItem.Text, "XML"))
        {
          // XML storage is checked only for accessibility, with no connection test.
          if (!this.StorageUtils.IsXMLStorageAccessable())
          {
            this.labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~XMLStorageNotAccessible"));
            Page.Validate();
            return;
          }
        }
        // **********************************************
        // 
        // 
        // Initialize the storage..
        // 
        // 
        // **********************************************
        if (this.ckInitStorage.Checked)
        {
          // Initialization runs only when the init box is checked. Any exception in it shows the
          // full exception text, clears the logger error and skips the save.
          try
          {
            // self-install for servers that were newly added/modified
            ArrayList servers = ServerList.ToServerList();
            // These three property names are passed to the bulk filter so that the install values
            // are updated on each server in the list.
            string[] install_properties = {
                  AuthAdapterConstants.VALUE_LDAP_PROPPASS,
                  AuthAdapterConstants.VALUE_LDAP_PROPQA,
                  AuthAdapterConstants.VALUE_LDAP_PROPUNAME
                  };
            if (Equals(this.lbStorageType.SelectedItem.Text,
                      "LDAP"))
            {
              // Credentials are put in the map with plain encoding before the profile-domain LDAP
              // object is created. That creation uses the pool, which is disposed and released
              // afterwards whether it succeeds or not.
              StorageUtils.SetLDAPValueInMap(servers,
                  this.ckUseSSL.Checked.ToString(),
                  this.txtRootDN.Text,
                  this.txtUserName.Text,
                  this.txtPassword.Text,
                  Dorvinor.Ssprc.DataMapKeys.LDAP_ENCODING_PLAIN);
              BulkFilter.ApplyFilterActionToServers(servers, BulkFilter.new_value_update,
                  ".", install_properties);
              LDAPPoolManager lpm = LDAPPoolManager.Instance;

              try
              {
                new LDAP(LDAP.DOLDAPDOMAIN_PROFILES, null, null, true);
              }
              finally
              {
                if (lpm != null)
                {
                  lpm.Dispose();
                }

                LDAPPoolManager.Release();
              }
            }
            else if (Equals(this.lbStorageType.SelectedItem.Text,
                           "XML"))
            {
              StorageUtils.SetXMLValueInMap();

              // Cached profiles are dropped first. Stored profile data is deleted only when the
              // profiles section still reports a count above zero.
              Profiles.DropAllProfiles();
              if (Profiles.GetProfileCount(Dorvinor.Ssprc.DataMapKeys.SECTION_PROFILES) > 0)
              {
                Profiles.DeleteAllProfileData();
              }

              // Now save files..
              ConfigManager cm = ConfigManager.Instance;

              try
              {
                // The ini files are reloaded after the profile data is deleted, so the XML
                // settings are read back from disk before the bulk filter runs.
                cm.ReloadIni();
              }
              finally
              {
                if (cm != null)
                {
                  cm.Dispose();
                }

                ConfigManager.Release();
              }

              FileLogger.Instance.LogCritical(this, "Processed XML storage");
              BulkFilter.ApplyFilterActionToServers(servers, BulkFilter.new_value_update,
                  ".", install_properties);
            }
            else
            {
              // This branch covers every type other than LDAP and XML, which includes "---". It
              // fills the question pool and saves only the user profile section.
              Dorvinor.Ssprc.QuestionLibrary.FillQuestionPoolInXML();
              ConfigManager cm = ConfigManager.Instance;

              try
              {
                cm.SaveIniFile(Dorvinor.Ssprc.FileSection.UserProfile);
              }
              finally
              {
                if (cm != null)
                {
                  cm.Dispose();
                }

                ConfigManager.Release();
              }
              FileLogger.Instance.LogCritical(this, "Processed SQL storage");
            }

            // The session's admin profile is dropped after any re-initialization, so it is not
            // reused against the changed store. The configuration is then checked.
            this.ProfileUtils.DropProfile(ManagementClient.vgoSSPRADMIN);
            StorageUtils.CheckConfiguration();
            this.labelMessage.Text =
                SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~LDAPProcessCompleteMessage"));
          }
          catch (Exception ex)
          {
            Dorvinor.Logger.BSafe.ClearError();
            labelMessage.Text = ex.ToString();
            Page.Validate();
            return;
          }
        }
        else
        {
          // **********************************************
          // Check the settings, dont write out to file..
          // **********************************************
          try
          {
            // Without initialization the settings are only checked. A failure leads to a single
            // save-and-retry below rather than an error right away.
            StorageUtils.CheckConfiguration();
          }
          catch (Exception ex)
          {
            try
            {
              // **********************************************
              //  If the status was not set, it means that no 
              //       state changing operation (such as checking
              //       config) has been done.  Lets reset this to protect
              //       ourselves from a false error.. 
              // **********************************************
              object keyword =
                StorageUtils.GetObject((Handle)this.Map, Dorvinor.Ssprc.DataMapKeys.SECTION_DIRECTORY,
                       Dorvinor.Ssprc.DataMapKeys.KEYWORD_DOLDAP_INIT_STATUS);

              // An init status is written only when none is set. An existing status is never
              // overwritten here.
              if (Equals(keyword, null))
              {
                StorageUtils.SetObject((Handle)this.Map, Dorvinor.Ssprc.DataMapKeys.SECTION_DIRECTORY,
                  Dorvinor.Ssprc.DataMapKeys.KEYWORD_DOLDAP_INIT_STATUS,
                  Dorvinor.Ssprc.DataMapKeys.SSO_LDAP_PROF_INIT_COMPLETE);

              }

              // **********************************************
              // Try again... We know that all of the params
              // are in the XML because they have been saved..
              // **********************************************
              if (Equals(lbStorageType.SelectedItem.Text,
                        "XML"))
              {
                // For XML and SQL the user profile section is saved and the check runs again. For
                // LDAP no retry happens, and the first failure is swallowed once this block
                // finishes.
                ConfigManager cm = ConfigManager.Instance;

                try
                {
                  cm.SaveIniFile(Dorvinor.Ssprc.FileSection.UserProfile);
                }
                finally
                {
                  if (cm != null)
                  {
                    cm.Dispose();
                  }
                  ConfigManager.Release();
                }

                FileLogger.Instance.LogCritical(this, "Saved XML-based storage");
                StorageUtils.CheckConfiguration();
              }
              else if (Equals(lbStorageType.SelectedItem.Text,
                             "SQL"))
              {
                ConfigManager cm = ConfigManager.Instance;

                try
                {
                  cm.SaveIniFile(Dorvinor.Ssprc.FileSection.UserProfile);
                }
                finally
                {
                  if (cm != null)
                  {
                    cm.Dispose();
                  }
                  ConfigManager.Release();
                }

                FileLogger.Instance.LogCritical(this, "Saved SQL-based storage");
                StorageUtils.CheckConfiguration();
              }

              // A successful retry clears the logger error so it does not surface later as a false
              // failure.
              Dorvinor.Logger.BSafe.ClearError();
            }
            catch (LDAPException ldapx)
            {
              // Access denied and store errors each get their own message. Every other code gets
              // the generic error plus the logger's last error.
              if (ldapx.ErrorCode == Dorvinor.Ssprc.LDAPExceptionCode.PSLXRC_LDAP_ACCESS_DENIED)
              {
                labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~LDAPCreateAccountError"));
                Page.Validate();
                return;
              }
              else if (ldapx.ErrorCode == Dorvinor.Ssprc.LDAPExceptionCode.PSLXRC_SSOE_STORE_ERROR)
              {
                labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~LDAPDorvinorContainerError"));
                Page.Validate();
                return;
              }
              else
              {
                labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Error") + ", "
                + Dorvinor.Logger.BSafe.GetLastError());
                Page.Validate();
                return;
              }
            }
            catch (DorvinorLdapException pex)
            {
              labelMessage.Text = SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Error") + ", "
                + Dorvinor.Logger.BSafe.GetLastError());
              Page.Validate();
              return;
            }
            catch (Dorvinor.Logger.BSafe.LastErrorException)
            { /* Doesn't matter; ClearError() will fix the true error-check afterwards anyway */ }
            catch (Exception ex2)
            {
              labelMessage.Text = ex2.ToString() + ", " + Dorvinor.Logger.BSafe.GetLastError();
              Page.Validate();
              return;
            }
          }
        }
        // **********************************************
        // 
        // PSK-1243 Generate New Encryption key only if the storage type was uninitialized
        // 
        // **********************************************
        if (GuiHelper.GetInt(Map, Dorvinor.Ssprc.DataMapKeys.SECTION_CRYPTO, Dorvinor.Ssprc.DataMapKeys.KEYWORD_CHANGECRYPTOKEY, 0) == 1)
        {
          // The crypto object is disposed in finally, so it is released even if the key update
          // throws.
          Dorvinor.Ssprc.Crypto crypto = new Dorvinor.Ssprc.Crypto();
          try
          {
            crypto.UpdateNewEncryptionKey();
          }
          finally
          {
            if (crypto != null)
            {
              crypto.Dispose();
            }
          }
        }
        else if (GuiHelper.GetInt(Map, Dorvinor.Ssprc.DataMapKeys.SECTION_CRYPTO, Dorvinor.Ssprc.DataMapKeys.KEYWORD_ENCRYPTIONKEY_UPGRADE, 0) == 1)
        {
          Dorvinor.Ssprc.Crypto crypto = new Dorvinor.Ssprc.Crypto();
          try
          {
            crypto.UpgradeEncryptionKey();
          }
          finally
          {
            if (crypto != null)
            {
              crypto.Dispose();
            }
          }
        }
        // **********************************************
        // 
        // 
        // Save DataMap contents, regardless..
        // 
        // 
        // **********************************************
        try
        {
          // The map is saved after every path that gets this far, whether or not initialization
          // ran. Each earlier error path returns before reaching it.
          StorageUtils.SaveDataMapContents();
        }
        catch (Exception ex)
        {
          labelMessage.Text = ex.Message + ". " + Dorvinor.Logger.BSafe.GetLastError();
          Page.Validate();
          return;
        }
        // Validate is called on every exit so the page's validators have run before rendering.
        Page.Validate();
      }
    }
    #endregion
    #endregion

    #region Storage utilities
    #region UTILITY - StorageTypeIndex(int)
    /// <summary>
    /// Simple method to determine the
    /// type of storage, from an int,
    /// and return the proper index
    /// for quick programming access
    /// /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    private int StorageTypeIndex(int i)
    {
      // **********************************************
      // 
      // 
      // Set LDAP as trigger
      // 
      // 
      // **********************************************
      if (i == 2)
      {
        // Stored type values 1, 2 and 3 map to list indexes as assigned in these branches. Any
        // other value leaves the selection unchanged, which on first load is index 0, "---".
        this.lbStorageType.SelectedIndex = 1;
      }
      // **********************************************
      // 
      // 
      // Set XML as trigger
      // 
      // 
      // **********************************************
      else if (i == 1)
      {
        this.lbStorageType.SelectedIndex = 2;
      }
      // **********************************************
      // 
      // 
      // Set SQL as trigger
      // 
      // 
      // **********************************************
      else if (i == 3)
      {
        this.lbStorageType.SelectedIndex = 3;
      }
      // **********************************************
      // 
      // 
      // Any unrecognized state keeps the
      // current selection
      // 
      // 
      // **********************************************
      return lbStorageType.SelectedIndex;
    }
    #endregion
    #region UTILTIY - VerifyButton
    /// <summary>
    /// Central button state manager.
    /// Gets run whenever any button
    /// is clicked, and makes sure the
    /// necessary buttons are disabled
    /// and enabled according to their
    /// current state..
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void VerifyButton(object sender, EventArgs e)
    {
      // Adding is allowed only below five servers and with both a name and a port entered.
      this.btAdd.Enabled = ((ServerList.Items.Count < 5
          && !(String.IsNullOrEmpty(this.txtServerName.Text)
              || String.IsNullOrEmpty(this.txtServerPort.Text))) == true) ? true : false;
      // Down needs a selection that is not the last item, and up needs a selection that is not the
      // first. The move handlers rely on these bounds.
      this.btDownArrow.Enabled = (ServerList.SelectedItem != null
          && ServerList.SelectedIndex < ServerList.Items.Count - 1);
      this.btUpArrow.Enabled = (ServerList.SelectedItem != null
          && ServerList.SelectedIndex > 0);
    }
    #endregion
    #region lbStorageType_OnIndexChanged
    /// <summary>
    /// Event handler that gets called when the
    /// storage list gets changed.  Used to
    /// reset ServerList options to appropriate
    /// for each storage type.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lbStorageType_IndexChanged(object sender, EventArgs e)
    {
      this.txtServerName.Text = null;
      this.txtServerPort.Text = null;
      this.ckUseSSL.Checked = false;
      this.txtRootDN.Text = null;
      this.RefreshDisplay();
      this.Page.Validate();
    }
    #endregion
    #region UTILITY - RefreshDisplay
    /// <summary>
    /// Method to take care of refreshing
    /// the UI.  Refreshes the control panels
    /// as well as calls RefreshServerList().
    /// Completely renders the page.
    /// </summary>
    private void RefreshDisplay()
    {
      // **********************************************
      // 
      // 
      // Hide all textbox bound 
      // controls by default..
      // 
      // 
      // **********************************************
      this.panelUseSSL.Visible = false;
      // This method runs on every load and again at pre-render. Only the panels for the selected
      // type are shown again.
      this.panelRootDN.Visible = false;
      this.panelServerPort.Visible = false;
      this.panelServerTimeout.Visible = false;
      this.panelStorage.Visible = false;
      // **********************************************
      // 
      // 
      // LDAP - Show all textbox-bound controls
      // 
      // 
      // **********************************************
      if (Equals(lbStorageType.SelectedItem.Text,
                "LDAP"))
      {
        this.panelUseSSL.Visible = true;
        this.panelRootDN.Visible = true;
        this.panelServerPort.Visible = true;
        this.panelServerTimeout.Visible = true;
      }
      // **********************************************
      // If we dont' have a proper value, or
      // the server list is 0, we want to
      // hide the storage panel because
      // we don't need to init anything
      // **********************************************
      if (Equals(lbStorageType.SelectedItem.Text,
                "---"))
      {
        // The whole storage panel is hidden only while "---" is selected. Every other type shows
        // it.
        this.panelStorage.Visible = false;
      }
      else
      {
        this.panelStorage.Visible = true;
      }
      // **********************************************
      // 
      // 
      // Now refresh the server list
      // 
      // 
      // **********************************************
      this.RefreshServerList();
      this.RefreshLastError();
    }
    #endregion
    #region UTILITY - RefreshServerList
    /// <summary>
    /// Method to take care of refreshing
    /// the contents of the ServerList
    /// listbox according to storage
    /// type
    /// /// </summary>
    private void RefreshServerList()
    {
      if (Equals(lbStorageType.SelectedItem.Text,
                "LDAP"))
      {
        // **********************************************
        // 
        // 
        // For LDAP, we need to prepare all of
        // the data for each LDAP string..
        // 
        // 
        // **********************************************
        ListItem[] listitems = new ListItem[this.ServerList.Items.Count];
        // The list is rebuilt into an array before being cleared, because the array is filled from
        // the list itself.
        if (StorageUtils.IsActiveDirectory((Handle)this.Map))
        {
          for (int i = 0; i < this.ServerList.Items.Count; i++)
          {
            if (!this.ServerList.Items[i].Value.Contains("/"))
            {
              listitems[i] = new ListItem(StorageUtils.BuildADConnectionString(
                  this.ckUseSSL.Checked,
                  this.ServerList.Items[i].Value) + "/" + this.txtRootDN.Text + "/");
            }
            else
            {
              string[] serverparts =
                ServerList.Items[i].Value.Split(new char[] { '/' });

              if (serverparts.Length == 4)
              {
                listitems[i] = new ListItem(StorageUtils.BuildADConnectionString(
                    this.ckUseSSL.Checked,
                    serverparts[2]) + "/"
                    + this.txtRootDN.Text + "/" + serverparts[3] + "/");
              }
              else
              {
                listitems[i] = new ListItem(StorageUtils.BuildADConnectionString(
                    this.ckUseSSL.Checked,
                    serverparts[2]) + "/" + serverparts[3] + "/"
                    + this.txtRootDN.Text + "/" + serverparts[4] + "/");
              }
            }
          }
        }
        else
        {
          for (int i = 0; i < this.ServerList.Items.Count; i++)
          {
            if (!this.ServerList.Items[i].Value.Contains("/"))
            {
              listitems[i] = new ListItem(StorageUtils.BuildLDAPConnectionString(
                  this.ckUseSSL.Checked,
                  this.ServerList.Items[i].Value,
                  this.txtRootDN.Text));
            }
            else
            {
              string[] serverparts =
                ServerList.Items[i].Value.Split(new char[] { '/' });

              // Non-AD entries with a path use the host in part 2 and put the first path segment
              // in front of the root DN.
              listitems[i] = new ListItem(StorageUtils.BuildLDAPConnectionString(
                  this.ckUseSSL.Checked,
                  serverparts[2],
                  serverparts[3] + "/" + this.txtRootDN.Text));
            }
          }
        }
        // Items are replaced rather than edited in place, so the selection is restored after the
        // rebuild.
        int selected = this.ServerList.SelectedIndex;
        this.ServerList.Items.Clear();
        this.ServerList.Items.AddRange(listitems);
        this.ServerList.SelectedIndex = selected;
      }
      // **********************************************
      // 
      // 
      // if XML.. Do nothing..
      // 
      // 
      // **********************************************
      else if (Equals(lbStorageType.SelectedItem.Text,
                     "XML"))
      {
      }
      // **********************************************
      // 
      // 
      // For SQL, build the connection string
      // of each entry..
      // 
      // 
      // **********************************************
      else if (Equals(lbStorageType.SelectedItem.Text,
                     "SQL"))
      {
        ListItem[] listitems = new ListItem[this.ServerList.Items.Count];
        for (int i = 0; i < this.ServerList.Items.Count; i++)
        {
          // For SQL each entry, including ones already rebuilt, is passed through the
          // connection-string builder again.
          listitems[i] = new ListItem(StorageUtils.BuildSQLConnectionString(this.ServerList.Items[i].Value));
        }
        int selected = this.ServerList.SelectedIndex;
        this.ServerList.Items.Clear();
        this.ServerList.Items.AddRange(listitems);
        this.ServerList.SelectedIndex = selected;
      }
    }
    #endregion

    #endregion

    #region Page load
    #region Page_Load
    /// <summary>
    /// Base method called by the ASP
    /// page when it gets loaded.
    /// Wires the event handlers not wired
    /// by the markup, does all of the
    /// initialization work, etc.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, EventArgs e)
    {
      // **********************************************
      // Wire event handlers
      // **********************************************
      this.btSubmit.Click += new EventHandler(btSubmit_OnClick);
      // These three handlers are not wired in the markup, so they have to be attached on every
      // request, postback included, or their clicks would be ignored.
      this.btUpArrow.Click += new ImageClickEventHandler(this.btnUpArrow_OnClick);
      this.btDownArrow.Click += new ImageClickEventHandler(this.btnDownArrow_OnClick);
      // **********************************************
      // Are we running?
      // **********************************************
      if (!IsPostBack)
      {
        // **********************************************
        // Add the entries to the board..
        // **********************************************
        lbStorageType.Items.Add("---");                                               // Put something there so the UI doesn't look weird
        // The order of these items is fixed. StorageTypeIndex selects by position, with index 0 as
        // "---", then XML, LDAP and SQL.
        lbStorageType.Items.Add(SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Storage-XML")));    // XML
        lbStorageType.Items.Add(SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Storage-LDAP")));   // LDAP
        lbStorageType.Items.Add(SSPRResources.Branding.Brand(GuiHelper.GetString("Admin.Storage~Storage-SQL")));    // SQL
        // **********************************************
        // Get the current storage type from the
        // Map and initialize the lbStorageType..
        // **********************************************
        lbStorageType.SelectedIndex =
            this.StorageTypeIndex(this.StorageUtils.GetStorageType((Handle)Map));
        // **********************************************
        // Now set the form values, using the new
        // utility class..
        // **********************************************
        this.StorageUtils.SetFormValues2(
            // Handle to the server list
            this.ServerList,
            // Handle to the UseSSL ckbox
         this.ckUseSSL,
            // Handle to the root DN txtbox
         this.txtRootDN,
            // Handle to the UserNameInit ckbox
         this.ckInitStorage,
            // Handle to the UserNameInit txtbox
         this.txtUserName,
            // Handle to the PasswordInit txtbox
         this.txtPassword,
            // Handle to the TimeoutInit txtbox
         this.txtTimeout);
        // **********************************************
        // Set the user name as the current session uid
        // **********************************************
        this.txtUserName.Text = ManagementClient.uid;
      }
      // **********************************************
      // Refresh the display, in case of postback..
      // **********************************************
      this.RefreshDisplay();
      // Button state is recomputed after the display refresh on every load.
      this.VerifyButton(null, null);
    }
    #endregion
    #region OnInit
    protected override void OnInit(EventArgs e)
    {
      // The arrow state and the list box client attributes are set before base.OnInit runs, so
      // they are in place before view state and postback data are applied.
      InitializeComponent();
      base.OnInit(e);
    }

    void InitializeComponent()
    {
      this.btUpArrow.Enabled = false;
      this.btDownArrow.Enabled = false;
      ServerList.Attributes.Add("onKeyUp", "return btUpDownClickCheck();");
      ServerList.Attributes.Add("onKeyDown", "return btUpDownClickCheck();");
      ServerList.Attributes.Add("onmouseup", "return btUpDownClickCheck();");
      ServerList.Attributes.Add("ondrag", "return btUpDownClickCheck();");
      ServerList.Attributes.Add("onkeypress", "return btUpDownClickCheck();");
      EnsureChildControls();
    }
    #endregion
    #region OnPreRender
    protected override void OnPreRender(System.EventArgs e)
    {
      base.OnPreRender(e);
      // The display is refreshed again after all event handlers have run, so the panels and list
      // match any change made during the postback.
      RefreshDisplay();
    }
    #endregion
    #endregion
    #endregion
  }
}
