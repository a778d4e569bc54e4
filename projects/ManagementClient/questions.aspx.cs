/*
 * Serves an admin page for listing, creating and editing security questions, with every read and
 * write sent through AdminFrame.WebService.ExecuteRequest as a request object whose RequestResult
 * carries Succeeded, Item and ErrorMessage. A first GET fills the language drop-down and builds a
 * sortable question table. On postback, Page_Load reads the event target and either opens a
 * question's details or re-sorts the list. The details form edits neutral text, optional localized
 * text, answer rules, weights, status and the allow/deny ACL lists. The edited question's GUID and
 * original state ride in hidden fields that must be echoed on each postback. Saving sends the ACL,
 * then the neutral question, then the localized text, and finishes with a redirect back to the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using Dorvinor.vgoSSR.SSPRResources;

using SSPRHelper;

using AdminSvc;

namespace ManagementClient {
    public partial class questions : System.Web.UI.Page {

        /// <summary>
        /// Entry point for every request. The sorter is created before any branch so that
        /// ShowQuestionList can use it on every path. On postback, postEventSourceID is the
        /// standard __EVENTTARGET form field, which names the control that raised the postback.
        /// Question links embed their GUID in braces in their ID, so they are tested first, and
        /// column headers second. Button clicks such as Submit are handled by their own handlers
        /// later in the lifecycle.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e) {
            m_oSorter = new SystemQuestionSorter(Context);
            if ( !IsPostBack ) {
                Initialize();
                ShowQuestionList();
            } else {
                if ( Request.Form.Get(postEventSourceID) != null ) {
                    // For example, an event target of "x{1234}" yields "1234". Any target without
                    // both braces yields an empty string.
                    string guid = GetClickedQuestion(Request.Form.Get(postEventSourceID));
                    if ( guid.Length > 0 ) {
                        // ShowQuestionDetails registers its own hidden fields, so this branch does
                        // not call ReRegisterHiddenFields.
                        ShowQuestionDetails(guid);
                    } else {
                        int clicked = GuiHelper.GetClickedColumn(Request.Form.Get(postEventSourceID));
                        if ( clicked != 0 ) { // user wants to change sorting by clicking on a specific column
                            // The column numbers come from the (int)SystemQuestionSorter.OrderBy
                            // values that ShowQuestionList gives each clickable header, so this
                            // cast maps the number back to the same enum member.
                            m_oSorter.SortBy = ( SystemQuestionSorter.OrderBy ) clicked;
                            ShowQuestionList();
                        }
                        // This runs whether or not a column was clicked, so a details form that is
                        // still open keeps its GUID and status fields for the next submit.
                        ReRegisterHiddenFields();
                    }
                }
            }
        }

        /// <summary>
        /// Names of the hidden form fields that carry the edited question's identity and original
        /// state between postbacks. ShowQuestionDetails writes them and ReRegisterHiddenFields
        /// echoes back whatever was posted.
        /// </summary>
        private const string HIDDEN_GUID = "Guid";
        private const string HIDDEN_STATUS = "QuestionStatus";
        private const string HIDDEN_CLONE = "CloneQuestion";
        private const string HIDDEN_OLD_CORRECT_WEIGHT = "OldCorrectWeight";
        private const string HIDDEN_OLD_WRONG_WEIGHT = "OldWrongWeight";
        /// <summary>
        /// Holds the selected language code. cbLanguages_SelectedIndexChanged writes it and
        /// Initialize reads it back on the next first load.
        /// </summary>
        private const string COOKIE_LANG = "QUESTION_LANG";
        /// <summary>
        /// Passed to Helper.FormatQuestionText when a question's text is shown in the list.
        /// </summary>
        private const int MAX_WORD_LENGTH = 40;

        protected void btCancel_Click( object sender, EventArgs e ) {
            // Reloads the page with a plain GET to the same URL, which discards all form state and
            // hidden fields and returns to the list.
            Response.Redirect( Request.Url.AbsoluteUri );
        }

        /// <summary>
        /// Opens the details form in create mode. No GUID hidden field is registered here, so
        /// IsCreatingNewQuestion reports true when the form is submitted.
        /// </summary>
        protected void btNewQuestion_Click( object sender, EventArgs e ) {
            panelQuestionList.Visible = false;
            panelQuestionDetails.Visible = true;
            btSubmit.Text = GuiHelper.GetString( "Admin.Questions~ButtonCreate" );
            ResetDetailsForm();
        }

        protected void btSubmit_Click( object sender, EventArgs e ) {
            // The mode is decided only by whether a non-empty GUID hidden field was posted.
            if ( IsCreatingNewQuestion() ) {
                CreateNewQuestion();
            } else {
                ModifyExistingQuestion( Request.Form.Get( HIDDEN_GUID ) );
            }
        }

        /// <summary>
        /// Also called directly with null arguments by ResetDetailsForm and ShowQuestionDetails.
        /// Both answer panels are always hidden and their required validators disabled, so those
        /// validators never block page validation whatever source is chosen.
        /// </summary>
        protected void cbAnswerSource_SelectedIndexChanged( object sender, EventArgs e ) {
            ReRegisterHiddenFields();

            panelAnswerAttribute.Visible = false;
            panelAnswerText.Visible = false;
            requireAnswerAttribute.Enabled = false;
            requireAnswerText.Enabled = false;
        }

        protected void cbLanguages_SelectedIndexChanged( object sender, EventArgs e ) {
            // No expiry is set, so the browser keeps this as a session cookie. The list is then
            // rebuilt in the newly chosen language.
            Response.Cookies.Add( new HttpCookie( COOKIE_LANG, cbLanguages.SelectedValue ) );
            ShowQuestionList();
        }

        /// <summary>
        /// Rebuilds all three ACL lists from the service. Passing the posted GUID puts the current
        /// question's saved assignments back into the allow and deny lists. Moves between lists
        /// that have not been saved are replaced by the server state.
        /// </summary>
        public void ckShowUsers_OnCheckedChanged(object o, EventArgs e)
        {
            ReRegisterHiddenFields();
            PopulateAvailableGroupsAndUsers(Request.Form.Get(HIDDEN_GUID));
        }

        #region Initialization
        /// <summary>
        /// Runs only on the first, non-postback load. It sets localized captions, client script
        /// hooks and validator messages, then fills the language list and restores the remembered
        /// language.
        /// </summary>
        private void Initialize() {
            btNewQuestion.Text = GuiHelper.GetString( "Admin.Questions~ButtonNewQuestion" );

            btSubmit.Text = GuiHelper.GetString( "Admin.Common~ButtonSubmit" );
            // Sets the client script variable bDoWeightCheck before the form is submitted.
            btSubmit.Attributes.Add( "onclick", "bDoWeightCheck = true;" );

            btCancel.Text = GuiHelper.GetString( "Admin.Common~ButtonCancel" );
            // Blanks the form's onsubmit handler so client-side checks do not stop the cancel
            // postback.
            btCancel.Attributes.Add( "onclick", "document.forms[0].onsubmit=''" );

            // ACLs
            lbACL.Attributes.Add( "onChange", "OnListBoxChange('lbACL','btAddAllowEntry,btAddDenyEntry')" );
            // Each list box passes its own ID and a comma-separated list of the button IDs that
            // act on its selection to OnListBoxChange.
            lbAllowACL.Attributes.Add( "onChange", "OnListBoxChange('lbAllowACL','btRemoveAllowEntry')" );
            lbDenyACL.Attributes.Add( "onChange", "OnListBoxChange('lbDenyACL','btRemoveDenyEntry')" );


            requireQuestionText.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterQuestionText" );
            requireLocalizedText.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterLocalizedText" );

            requireAnswerAttribute.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterDirectoryAttr" );
            requireAnswerText.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterAnswerText" );

            requireCorrectWeight.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterCorrectWeight" );
            validateCorrectWeight.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterCorrectWeight" );

            requireCorrectWeight.ErrorMessage = GuiHelper.GetString("Admin.Questions~EnterCorrectWeight");
            validateCorrectWeight.ErrorMessage = GuiHelper.GetString("Admin.Questions~EnterCorrectWeight");

            requireWrongWeight.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterWrongWeight" );
            validateWrongWeight.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterWrongWeight" );

            validateNoZeroWeights.ErrorMessage = GuiHelper.GetString( "Admin.Questions~ErrorBothWeightZero" );

            requireMinLength.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterMinAnswerLength" );
            validateMinLengthGreaterThan.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterMinAnswerLength" );
            validateMinLengthLessThan.ErrorMessage = GuiHelper.GetString( "Admin.Questions~EnterMinAnswerLength" );
            
            // When Settings is null the drop-down keeps whatever items the markup declared and is
            // not marked.
            Settings oSettings = AdminFrame.Settings;
            if ( oSettings != null ) {
                cbLanguages.Items.Clear();
                foreach ( Language o in oSettings.Languages ) {
                    cbLanguages.Items.Add( new ListItem( o.DisplayText, o.LanguageCode ) );
                }
                // Must run after the items are added, because it prefixes the item texts that were
                // just created.
                MarkLanguages();
            }
            // The cookie is applied after the items exist, so a stored code selects the matching
            // language.
            HttpCookie cookie = Request.Cookies[COOKIE_LANG];
            if ( cookie != null )
                cbLanguages.SelectedValue = cookie.Value;
        }
        #endregion

        #region List
        /// <summary>
        /// Rebuilds the answer source choices. Index 0 is always the user-supplied entry, whose
        /// value defaults to its text. Each validator string from the service is split at its first
        /// '|' into value and display text: "a|Label" gives value "a" and text "Label", "a|b|c"
        /// gives value "a" and text "b|c", and a string without '|' uses the same string for both.
        /// If the request fails, only the user-supplied entry remains.
        /// </summary>
        private void PopulateAnswerSource()
        {
            cbAnswerSource.Items.Clear();
            cbAnswerSource.Items.Add(new ListItem(GuiHelper.GetString("Admin.Questions~SourceUserSupplied")));

            ValidatorInfoRequest i = new ValidatorInfoRequest();
            RequestResult result = AdminFrame.WebService.ExecuteRequest(i);
            if (result.Succeeded) {
                string[] validators = (string[])result.Item;
                foreach (string v in validators) {
                    int split = v.IndexOf('|');
                    string value, text;
                    if (split > -1) {
                        text = v.Substring(split + 1);
                        value = v.Substring(0, split);
                    } else {
                        text = value = v;
                    }
                    cbAnswerSource.Items.Add(new ListItem(text, value));
                }
            }

            // Guarantees a defined selection before any caller reads it.
            cbAnswerSource.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the list panel and builds the question table. The header row is added before the
        /// result type is checked, so a result that is not a SystemQuestion array leaves a header
        /// with no rows and no footer. A failed request hides the list and shows the error instead.
        /// </summary>
        private void ShowQuestionList()
        {
            panelQuestionList.Visible = true;
            panelQuestionDetails.Visible = false;

            QuestionsInfoRequest i = new QuestionsInfoRequest();
            i.Item = new QuestionSearchForAll();
            RequestResult result = AdminFrame.WebService.ExecuteRequest( i );
            if ( !result.Succeeded ) {
                panelQuestionList.Visible = false;
                GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                return;
            }

            TableRow row = new TableRow();
            GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString( "Admin.Questions~QuestionText" ), ( int ) SystemQuestionSorter.OrderBy.QuestionText ), row, Color.FromArgb( 200, 200, 200 ), 280, true );
            GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString( "Admin.Questions~Enabled" ), ( int ) SystemQuestionSorter.OrderBy.Enabled ), row, Color.FromArgb( 200, 200, 200 ), 60, true );
            GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString( "Admin.Questions~Required" ), ( int ) SystemQuestionSorter.OrderBy.Required ), row, Color.FromArgb( 200, 200, 200 ), 60, true );
            GuiHelper.AddCellToRow( GuiHelper.CreateClickableHeader( GuiHelper.GetString( "Admin.Questions~Weight" ), ( int ) SystemQuestionSorter.OrderBy.Weight ), row, Color.FromArgb( 200, 200, 200 ), 120, true );
            tblQuestions.Rows.Add( row );

            if ( !( result.Item is SystemQuestion[] ) ) {
                return;
            }

            bool bAlternate = true;
            long nTotalCorrect = 0;

            SystemQuestionHelper helper = new SystemQuestionHelper( ( SystemQuestion[] ) result.Item );
            // Each question appears once, in the form GetLocalizedQuestions returns for the
            // selected language, and is then ordered by the current sorter.
            SystemQuestion[] questions = m_oSorter.Sort( helper.GetLocalizedQuestions( cbLanguages.SelectedValue ) );
            foreach ( SystemQuestion localizedQuestion in questions ) {
                row = new TableRow();


                Color textColor = ( localizedQuestion.Status == QuestionStatus.Enabled ? Color.Black : Color.Gray );
                LinkButton hyperLink = new LinkButton();
                // The braces around the GUID are what GetClickedQuestion later looks for in the
                // postback event target.
                hyperLink.ID = "{" + localizedQuestion.GUID.ToString() + "}";
                // Neutral text is stored already HTML-encoded by BuildQuestionFromControls, so
                // only localized text (non-empty Language) is encoded here.
                hyperLink.Text = Helper.FormatQuestionText(string.IsNullOrEmpty(localizedQuestion.Language) ? localizedQuestion.QuestionText : Server.HtmlEncode(localizedQuestion.QuestionText), MAX_WORD_LENGTH);
                hyperLink.ForeColor = textColor;

				// When a language is chosen but the returned entry has an empty Language, the
				// question has no text in that language, and a warning icon is placed before the
				// link.
				if (cbLanguages.SelectedValue != string.Empty && (localizedQuestion.Language == string.Empty))
				{
					hyperLink.Text = "<img style='vertical-align=bottom; margin-right: 4px' src='warning.gif' border=0>" + hyperLink.Text;
				}

                GuiHelper.AddCellToRow( hyperLink, row, bAlternate, textColor );
                GuiHelper.AddCellToRow( GuiHelper.ConvertToYesNo( localizedQuestion.Status == QuestionStatus.Enabled ), row, bAlternate, textColor );
                GuiHelper.AddCellToRow( GuiHelper.ConvertToYesNo( localizedQuestion.Required ), row, bAlternate, textColor );
                {
                    int nCorrect = localizedQuestion.CorrectResponseWeight;
                    // Renders the correct weight followed by the wrong weight in parentheses, for
                    // example "5 (2)", with the parenthesized part kept from wrapping.
                    GuiHelper.AddCellToRow(nCorrect.ToString() + " <nobr>(" + localizedQuestion.WrongResponseWeight.ToString() + ")</nobr>", row, bAlternate, textColor);
                }
                
                tblQuestions.Rows.Add( row );
                bAlternate = !bAlternate;

                // Only questions that are both enabled and required count toward the total
                // compared in the footer.
                if ( ( localizedQuestion.Status == QuestionStatus.Enabled ) && ( localizedQuestion.Required == true ) ) {
                    nTotalCorrect += localizedQuestion.CorrectResponseWeight;
                }
            }

            AddFooterRow( nTotalCorrect );
        }

        /// <summary>
        /// Adds a footer spanning the four columns that compares the summed points with the
        /// service's AuthenticationSuccessLevel, filling the $TOTAL and $SUCCESS placeholders. For
        /// example, a total of 8 against a level of 10 turns the cell red and appends the
        /// insufficient-points text with a warning image. If the parameters request fails, no
        /// footer is added.
        /// </summary>
        private void AddFooterRow(long nTotalCorrectPoints)
        {
            RequestResult resultSettings = AdminFrame.WebService.ExecuteRequest( new ParametersInfoRequest() );
            if ( !resultSettings.Succeeded ) {
                return;
            }
            ResetServiceParameters settings = ( ResetServiceParameters ) resultSettings.Item;
            int nSuccessLevel = settings.AuthenticationSuccessLevel;

            TableCell cell = new TableCell();
            cell.ColumnSpan = 4;
            cell.CssClass = "cell_header2";
            cell.HorizontalAlign = HorizontalAlign.Center;
            cell.Text = GuiHelper.GetString( "Admin.Questions~TotalPoints" ).Replace( "$TOTAL", nTotalCorrectPoints.ToString() ).Replace( "$SUCCESS", nSuccessLevel.ToString() );
            if ( nTotalCorrectPoints < nSuccessLevel ) {
                // add warning image if we don't have enough points
                cell.Text += GuiHelper.GetString( "Admin.Questions~InsufficientPoints" ).Replace( "$IMG", "<img style='vertical-align=bottom' src='warning.gif'>" );
                cell.ForeColor = Color.Red;
            }

            TableRow row = new TableRow();
            row.Cells.Add( cell );
            tblQuestions.Rows.Add( row );
        }

        /// <summary>
        /// Returns the text between the first '{' and the first '}'. For "lnk{ab-12}", nStart is 3
        /// and nEnd is 9, so Substring(4, 5) gives "ab-12". A name missing either brace returns an
        /// empty string.
        /// </summary>
        private string GetClickedQuestion( string szName ) {
            int nStart = szName.IndexOf( "{" );
            int nEnd = szName.IndexOf( "}" );
            if ( ( nStart < 0 ) || ( nEnd < 0 ) ) {
                return "";
            } else {
                return szName.Substring( nStart + 1, nEnd - ( nStart + 1 ) );
            }
        }
        #endregion

        #region Details
        /// <summary>
        /// Fills the details form for an existing question. The form is reset first, and then the
        /// clone flag and GUID are registered as hidden fields for the eventual submit. The neutral
        /// record supplies the main fields. The localized text box is filled only when the helper
        /// returns a record whose Language really is the selected one; otherwise it is cleared. If
        /// nothing is found, the list is shown again with the service error.
        /// </summary>
        private void ShowQuestionDetails( string guid ) {
            ResetDetailsForm();
            // Registered as "False". ModifyExistingQuestion clones only when the posted value
            // equals "True", ignoring case.
            Page.RegisterHiddenField( HIDDEN_CLONE, false.ToString() );
            Page.RegisterHiddenField( HIDDEN_GUID, guid );
            panelQuestionList.Visible = false;
            panelQuestionDetails.Visible = true;
            btSubmit.Text = GuiHelper.GetString( "Admin.Questions~ButtonModify" );
            ckShowUsers.Text = GuiHelper.GetString( "Admin.Questions~ShowUsers" );

            QuestionsInfoRequest i = new QuestionsInfoRequest();
            QuestionSearchByGuid s = new QuestionSearchByGuid();
            // The Guid constructor throws FormatException if the posted text is not GUID text.
            s.GUID = new Guid( guid );
            i.Item = s;
            RequestResult result = AdminFrame.WebService.ExecuteRequest( i );

            SystemQuestion question = null;
            if ( result.Succeeded ) {
                SystemQuestion[] questions = ( SystemQuestion[] ) result.Item;
                if ( questions.Length > 0 ) {
                    SystemQuestionHelper helper = new SystemQuestionHelper( questions );
                    // Edits always start from the first neutral (language-independent) record
                    // returned.
                    question = helper.NeutralQuestions[0];

                    // Question Information
                    txtQuestionText.Text = Server.HtmlDecode( question.QuestionText );

                    if ( cbLanguages.SelectedValue.Length > 0 ) {
                        SystemQuestion localized = helper.GetLocalizedQuestion( question.GUID, cbLanguages.SelectedValue );
                        if ( localized.Language == cbLanguages.SelectedValue ) {
                            txtLocalizedText.Text = localized.QuestionText;
                        }
                        else {
                            txtLocalizedText.Text = string.Empty;
                        }
                    }

                    // Answer Criteria
                    if ( question.AnswerSource == AnswerSource.UserSupplied ) {
                        cbAnswerSource.SelectedIndex = 0;
                    } else if (question.AnswerSource == AnswerSource.External) {
                        // An external validator is matched by value against the entries
                        // PopulateAvailableGroupsAndUsers' sibling PopulateAnswerSource just
                        // loaded. If the stored validator is no longer offered, the form falls
                        // back to user-supplied and says so in red.
                        ListItem item = cbAnswerSource.Items.FindByValue( question.ExternalValidator );
                        if ( item != null ) {
                            cbAnswerSource.SelectedValue = item.Value;
                        } else {
                            cbAnswerSource.SelectedIndex = 0;
                            labelMessage.ForeColor = Color.Red;
                            labelMessage.Text = String.Format( GuiHelper.GetString( "Admin.Questions~ErrorMissingValidator" ),
                                question.ExternalValidator, GuiHelper.GetString( "Admin.Questions~SourceUserSupplied" ) );
                        }
                    }

                    // Re-applies the panel and validator state for the source just selected.
                    cbAnswerSource_SelectedIndexChanged( null, null );
                    txtMinLength.Text = question.MinLength.ToString();
                    txtRegExp.Text = question.RegExp;
                    txtCorrectWeight.Text = question.CorrectResponseWeight.ToString();
                    txtWrongWeight.Text = question.WrongResponseWeight.ToString();
                    ckRequired.Checked = question.Required;
                    // True when the IsCasePreserved bit is set in Options.
                    ckCaseSensitive.Checked = ( question.Options & QuestionOptions.IsCasePreserved ) > 0;
                    ckEnabled.Checked = question.Status == QuestionStatus.Enabled;

                    // Called with the real GUID so the question's saved entries move into the
                    // allow and deny lists.
                    PopulateAvailableGroupsAndUsers( guid );
                }
            }

            if ( question == null ) {
                ShowQuestionList();
                GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                return;
            }

            // Stored as the enum's integer so that BuildQuestionFromControls can parse it back to
            // decide the new status.
            this.Page.RegisterHiddenField( HIDDEN_STATUS, ( ( int ) question.Status ).ToString() );

            // The original weights travel with the form as hidden fields and are echoed by
            // ReRegisterHiddenFields.
            this.Page.RegisterHiddenField( HIDDEN_OLD_CORRECT_WEIGHT, question.CorrectResponseWeight.ToString() );
            this.Page.RegisterHiddenField( HIDDEN_OLD_WRONG_WEIGHT, question.WrongResponseWeight.ToString() );

            // In modify mode the answer rules, the required flag and case sensitivity are locked,
            // which leaves the texts, weights, enabled flag and ACL editable. ResetDetailsForm
            // turns these controls back on.
            bool enabled = false;
            ckRequired.Enabled = enabled;
            txtMinLength.Enabled = enabled;
            txtRegExp.Enabled = enabled;
            ckCaseSensitive.Enabled = enabled;
            cbAnswerSource.Enabled = enabled;
        }

        /// <summary>
        /// Creates a question under a freshly generated GUID in three requests: the ACL, then the
        /// neutral record with an empty Language, then the localized record if its text is not
        /// blank. A failure stops the sequence and shows the error, and requests already sent are
        /// not undone here. On success it redirects to the list.
        /// </summary>
        private void CreateNewQuestion() {
            if ( !ValidateQuestionDetails() )
                return;

            Guid NewGUID = Guid.NewGuid();

            AddQuestionAclRequest r = new AddQuestionAclRequest();
            // The ACL is sent first, keyed by the new GUID as a string, before the question itself
            // exists.
            r.Acl = BuildAclFromControls().ToArray();
            r.GUID = NewGUID.ToString();

            RequestResult result = AdminFrame.WebService.ExecuteRequest( r );
            if ( !result.Succeeded ) {
                GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                return;
            }

            // Neutral Text
            AddQuestionRequest q = new AddQuestionRequest();
            q.Question = BuildQuestionFromControls();
            q.Question.Language = string.Empty;
            q.Question.GUID = NewGUID;
            result = AdminFrame.WebService.ExecuteRequest( q );
            if ( !result.Succeeded) {
                 GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                return;
            }

            // Localized Text
            if ( txtLocalizedText.Text.Trim().Length > 0 ) {
                q = new AddQuestionRequest();
                // The localized record carries only text, language and GUID. All other fields keep
                // the defaults of a new SystemQuestion.
                q.Question = new SystemQuestion();
                q.Question.QuestionText = txtLocalizedText.Text;
                q.Question.Language = cbLanguages.SelectedValue;
                q.Question.GUID = NewGUID;
                result = AdminFrame.WebService.ExecuteRequest( q );
                if ( !result.Succeeded ) {
                    GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                    return;
                }
            }

            labelMessage.Text = "";
            // Passing true ends the current response after the redirect, so nothing after this
            // line runs.
            Response.Redirect( Request.Url.AbsoluteUri, true );
        }

        /// <summary>
        /// Saves an edited question. A failed validation re-registers the hidden fields so the next
        /// submit stays in modify mode. The ACL is replaced under the original GUID, and then the
        /// neutral record is modified, possibly as a clone. With no language selected it stops
        /// there. Otherwise the localized text is also sent, even when blank, which differs from
        /// creation.
        /// </summary>
        private void ModifyExistingQuestion(string szGUID) {
            if ( !ValidateQuestionDetails() ) {
                ReRegisterHiddenFields();
                return;
            }

            Guid origGUID = new Guid( szGUID );

            AddQuestionAclRequest r = new AddQuestionAclRequest();
            r.Acl = BuildAclFromControls().ToArray();
            r.GUID = origGUID.ToString();
            RequestResult result = AdminFrame.WebService.ExecuteRequest(r);
            if (!result.Succeeded) {
                GuiHelper.ShowErrorMessage(result.ErrorMessage, labelMessage);
                return;
            }

            // Cloning happens only when the posted clone field is exactly "True", ignoring case.
            // ShowQuestionDetails registers it as "False".
            bool bClone = ( Request.Form[HIDDEN_CLONE] != null && Request.Form[HIDDEN_CLONE].Equals( true.ToString(), StringComparison.OrdinalIgnoreCase ) );
            // Neutral Text
            ModifyQuestionRequest q = new ModifyQuestionRequest();
            q.Question = BuildQuestionFromControls();
            q.Question.Language = string.Empty;
            q.Question.GUID = origGUID;
            q.Clone = bClone;
            result = AdminFrame.WebService.ExecuteRequest( q );
            if ( !result.Succeeded ) {
                GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
                return;
            }
            if ( string.IsNullOrEmpty( cbLanguages.SelectedValue ) ) {
                Response.Redirect( Request.Url.AbsoluteUri, true );
                return;
            }

            if ( bClone ) {
                // When cloning, the service returns the new question's GUID in Item, so the
                // localized text is attached to the clone rather than to the original.
                origGUID = ( Guid ) result.Item;
            }

            // Localized Text
            q = new ModifyQuestionRequest();
            q.Question = new SystemQuestion();
            q.Question.Language = cbLanguages.SelectedValue;
            q.Question.GUID = origGUID;
            q.Question.QuestionText = txtLocalizedText.Text;
            result = AdminFrame.WebService.ExecuteRequest( q );
            
            if ( result.Succeeded ) {
                Response.Redirect( Request.Url.AbsoluteUri, true );
            }
            else {
                GuiHelper.ShowErrorMessage( result.ErrorMessage, labelMessage );
            }
        }

        /// <summary>
        /// First runs the page's validators through GuiHelper. Then, if a pattern was entered, it
        /// builds it in anchored form ("^" + pattern + "$") only to see whether construction
        /// throws. For example, "[0-9" fails to parse, and the exception text is appended to the
        /// localized error. An empty pattern is accepted.
        /// </summary>
        private bool ValidateQuestionDetails() {
            if ( !GuiHelper.ValidatePage( this.Page, labelMessage ) ) {
                return false;
            }

            if ( txtRegExp.Text.Trim().Length > 0 ) {
                try {
                    Regex regEx = new Regex( "^" + txtRegExp.Text.Trim() + "$" );
                }
                catch ( Exception e ) {
                    labelMessage.ForeColor = Color.Red;
                    labelMessage.Text = GuiHelper.GetString( "Admin.Questions~ErrorRegEx" ) + e.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the allow and deny list boxes into ACL entries by matching each item's value
        /// against the Description of every domain entry the service returns. The first match is
        /// taken and its AceType set to Allow or Deny. Items with no match are dropped, and a
        /// failed lookup returns an empty list.
        /// </summary>
        private List<SSPRAcl> BuildAclFromControls() {
            List<SSPRAcl> lst = new List<SSPRAcl>();

            AclInfoRequest a = new AclInfoRequest();
            a.Item = new AclSearchForAllDomain();
            RequestResult result = AdminFrame.WebService.ExecuteRequest( a );

            if ( !result.Succeeded ) {
                return lst;
            }
            SSPRAcl[] acl = ( SSPRAcl[] ) result.Item;

            foreach ( ListItem item in lbAllowACL.Items ) {
                foreach ( SSPRAcl acl1 in acl ) {
                    // The list items were created from descriptions alone, so each item's Value
                    // equals its Text, which is the description.
                    if ( acl1.Description == item.Value ) {
                        acl1.AceType = AceType.Allow;
                        lst.Add( acl1 );
                        break;
                    }
                }
            }
            foreach ( ListItem item in lbDenyACL.Items ) {
                foreach ( SSPRAcl acl1 in acl ) {
                    if ( acl1.Description == item.Value ) {
                        acl1.AceType = AceType.Deny;
                        lst.Add( acl1 );
                        break;
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Builds a SystemQuestion from the form. Int32.Parse assumes the weight and length
        /// validators have already passed, because text that is not a number would throw here.
        /// Options is set only when case sensitivity is checked. For an existing question, an
        /// unchecked Enabled box keeps Disabled if the question was originally Disabled and
        /// otherwise becomes DisabledNoPoints. For example, a question originally Enabled and now
        /// unchecked is saved as DisabledNoPoints.
        /// </summary>
        private SystemQuestion BuildQuestionFromControls() {
            SystemQuestion q = new SystemQuestion();

            // Question information
            q.QuestionText = Server.HtmlEncode( txtQuestionText.Text );

            // Answer criteria
            if ( cbAnswerSource.SelectedIndex == 0 ) {
                q.AnswerSource = AnswerSource.UserSupplied;
            } else {
                q.AnswerSource = AnswerSource.External;
                q.ExternalValidator = cbAnswerSource.SelectedValue;
            }
            q.MinLength = Int32.Parse( txtMinLength.Text );
            q.RegExp = txtRegExp.Text.Trim();

            // Options
            q.CorrectResponseWeight = Int32.Parse( txtCorrectWeight.Text );
            q.WrongResponseWeight = Int32.Parse( txtWrongWeight.Text );
            q.Required = ckRequired.Checked;
            if ( ckCaseSensitive.Checked ) {
                q.Options = QuestionOptions.IsCasePreserved;
            }

            // status
            if ( IsCreatingNewQuestion() ) {
                q.Status = ( ckEnabled.Checked ? QuestionStatus.Enabled : QuestionStatus.Disabled );
            } else {
                // Reads the original status that ShowQuestionDetails stored as an integer. The
                // hidden field must have been echoed on every postback since then.
                QuestionStatus orig = ( QuestionStatus ) Int32.Parse( Request.Form[HIDDEN_STATUS] );
                if ( orig == QuestionStatus.Disabled ) {
                    q.Status = ( ckEnabled.Checked ? QuestionStatus.Enabled : QuestionStatus.Disabled );
                } else {
                    q.Status = ( ckEnabled.Checked ? QuestionStatus.Enabled : QuestionStatus.DisabledNoPoints );
                }
            }

            return q;
        }

        /// <summary>
        /// Puts the details form into its blank create-mode state. It reloads the answer sources
        /// from the service, clears the fields, defaults Required to on and Enabled to off, and
        /// re-enables every control ShowQuestionDetails locks. The ACL lists are rebuilt for
        /// whatever GUID was posted, which is empty when coming from the list, so only available
        /// entries appear. ShowQuestionDetails then repopulates them with the clicked GUID.
        /// </summary>
        private void ResetDetailsForm() {
            PopulateAnswerSource();
            cbAnswerSource.SelectedIndex = 0;
            cbAnswerSource_SelectedIndexChanged(null, null);

            // Question Information
            txtQuestionText.Text = string.Empty;

            // Answer Criteria
            txtMinLength.Text = string.Empty;
            txtRegExp.Text = string.Empty;

            // Options
            txtCorrectWeight.Text = string.Empty;
            txtWrongWeight.Text = string.Empty;
            ckRequired.Checked = true;
            ckCaseSensitive.Checked = false;
            ckEnabled.Checked = false;

            labelMessage.Text = string.Empty;
            ckShowUsers.Text = GuiHelper.GetString( "Admin.Questions~ShowUsers" );

            txtCorrectWeight.Enabled = true;
            txtWrongWeight.Enabled = true;
            ckRequired.Enabled = true;
            ckCaseSensitive.Enabled = true;
            cbAnswerSource.Enabled = true;
            txtMinLength.Enabled = true;
            txtRegExp.Enabled = true;

            PopulateAvailableGroupsAndUsers( Request.Form.Get( HIDDEN_GUID ) );

            Language o = AdminFrame.Settings.DefaultLanguage;
            if ( o != null ) {
                labelDefaultLanguage.Text = o.DisplayText;
            }

            // Looked up by language code. A code with no entry leaves the label unchanged.
            o = AdminFrame.Settings.Languages[ cbLanguages.SelectedValue ];
            if ( o != null ) {
                labelLanguage.Text = o.DisplayText;
            }

            // The localized text row and its required validator apply only when a specific
            // language is selected.
            htmlLocalizedLanguageRow.Visible = cbLanguages.SelectedValue != string.Empty;
            requireLocalizedText.Enabled = cbLanguages.SelectedValue != string.Empty;
        }

        /// <summary>
        /// Rebuilds the three ACL lists. The available list gets every group, plus every user when
        /// ckShowUsers is checked. Given a GUID, the question's saved entries are moved into the
        /// allow list (AceType Allow) or the deny list (any other type). Any exception, including a
        /// GUID that is not GUID text, is shown in labelMessage instead of propagating.
        /// </summary>
        private void PopulateAvailableGroupsAndUsers(string guid) {
            lbACL.Items.Clear();
            lbAllowACL.Items.Clear();
            lbDenyACL.Items.Clear();

            try {
                AclInfoRequest r = new AclInfoRequest();
                r.Item = new AclSearchForAllDomain();
                RequestResult result = AdminFrame.WebService.ExecuteRequest(r);

                if (result.Succeeded) {
                    SSPRAcl[] acl = (SSPRAcl[])result.Item;

                    foreach (SSPRAcl acl2 in acl) {
                        if (acl2.SecurityType == SecurityType.Group) {
                            lbACL.Items.Add(new ListItem(acl2.Description));
                        }
                    }
                    if (ckShowUsers.Checked) {
                        foreach (SSPRAcl acl2 in acl) {
                             if (acl2.SecurityType == SecurityType.User) {
                                lbACL.Items.Add(new ListItem(acl2.Description));
                             }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(guid)) {
                    AclSearchByGuid g = new AclSearchByGuid();
                    g.GUID = new Guid(guid);
                    // The same request object is reused with a search by GUID in place of the
                    // search for all domain entries.
                    r.Item = g;
                    result = AdminFrame.WebService.ExecuteRequest(r);

                    if (result.Succeeded) {
                        SSPRAcl[] acl = (SSPRAcl[])result.Item;
                        ListItem item;
                        foreach (SSPRAcl sacl in acl) {
                            item = new ListItem(sacl.Description);

                            // Removing a new ListItem works because ListItem equality compares
                            // Text and Value. An entry that is not in the available list, such as
                            // a user while users are hidden, is still placed in allow or deny.
                            lbACL.Items.Remove(item);
                            if (sacl.AceType == AceType.Allow) {
                                lbAllowACL.Items.Add(item);
                            }
                            else {
                                lbDenyACL.Items.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                GuiHelper.ShowErrorMessage(e.Message, labelMessage);
            }

        }

        /// <summary>
        /// Moves the selected available entries into the allow list. The items are copied first,
        /// then collected, then removed by text, because removing by index while iterating would
        /// shift later indices. With indices 1 and 3 selected, removing 1 first would turn the old
        /// 3 into 2.
        /// </summary>
        protected void btAddAllowEntry_OnClick(object o, EventArgs e) {
            ReRegisterHiddenFields();
            int[] indices = lbACL.GetSelectedIndices();
            if (indices != null) {
                ListItemCollection c = lbACL.Items;
                ListItem item;
                foreach (int index in indices) {
                    item = c[index];
                    lbAllowACL.Items.Add(item);
                }

                ListItemCollection newColl = new ListItemCollection();
                foreach (int index in indices) {
                    newColl.Add(c[index]);
                }
                ListItem delItem;
                foreach (ListItem item2 in newColl) {
                    delItem = lbACL.Items.FindByText(item2.Text);
                    lbACL.Items.Remove(delItem);
                }

                // The moved item objects still carry Selected = true, so both lists are cleared to
                // avoid preselected entries.
                lbACL.ClearSelection();
                lbAllowACL.ClearSelection();
            }
        }

        /// <summary>
        /// Moves the selected allow entries back to the available list, using the same copy,
        /// collect and remove-by-text order as btAddAllowEntry_OnClick.
        /// </summary>
        protected void btRemoveAllowEntry_OnClick(object o, EventArgs e) {
            ReRegisterHiddenFields();
            int[] indices = lbAllowACL.GetSelectedIndices();
            if (indices != null) {
                ListItemCollection c = lbAllowACL.Items;
                ListItem item;
                foreach (int index in indices) {
                    item = c[index];
                    lbACL.Items.Add(item);
                }

                ListItemCollection newColl = new ListItemCollection();
                foreach (int index in indices) {
                    newColl.Add(c[index]);
                }
                ListItem delItem;
                foreach (ListItem item2 in newColl) {
                    delItem = lbAllowACL.Items.FindByText(item2.Text);
                    lbAllowACL.Items.Remove(delItem);
                }

                lbAllowACL.ClearSelection();
                lbACL.ClearSelection();
            }
        }

        /// <summary>
        /// Moves the selected available entries into the deny list, mirroring
        /// btAddAllowEntry_OnClick with lbDenyACL as the target.
        /// </summary>
        protected void btAddDenyEntry_OnClick(object o, EventArgs e) {
            ReRegisterHiddenFields();
            int[] indices = lbACL.GetSelectedIndices();
            if (indices != null) {
                ListItemCollection c = lbACL.Items;
                ListItem item;
                foreach (int index in indices) {
                    item = c[index];
                    lbDenyACL.Items.Add(item);
                }

                ListItemCollection newColl = new ListItemCollection();
                foreach (int index in indices) {
                    newColl.Add(c[index]);
                }
                ListItem delItem;
                foreach (ListItem item2 in newColl) {
                    delItem = lbACL.Items.FindByText(item2.Text);
                    lbACL.Items.Remove(delItem);
                }

                lbACL.ClearSelection();
                lbDenyACL.ClearSelection();
            }
        }

        /// <summary>
        /// Moves the selected deny entries back to the available list, using the same steps as the
        /// other move handlers.
        /// </summary>
        protected void btRemoveDenyEntry_OnClick(object o, EventArgs e) {
            ReRegisterHiddenFields();
            int[] indices = lbDenyACL.GetSelectedIndices();
            if (indices != null) {
                ListItemCollection c = lbDenyACL.Items;
                ListItem item;
                foreach (int index in indices) {
                    item = c[index];
                    lbACL.Items.Add(item);
                }

                ListItemCollection newColl = new ListItemCollection();
                foreach (int index in indices) {
                    newColl.Add(c[index]);
                }
                ListItem delItem;
                foreach (ListItem item2 in newColl) {
                    delItem = lbDenyACL.Items.FindByText(item2.Text);
                    lbDenyACL.Items.Remove(delItem);
                }

                lbDenyACL.ClearSelection();
                lbACL.ClearSelection();
            }
        }

        #endregion


        #region Helper Code
        /// <summary>
        /// A missing or empty posted GUID means the form is creating a new question.
        /// </summary>
        private bool IsCreatingNewQuestion() {
            string guid = Request.Form.Get( HIDDEN_GUID );
            return ( guid == null || guid == "" ) ? true : false;
        }

        /// <summary>
        /// RegisterHiddenField writes a field only into the current response, so every postback
        /// that re-renders the details form must copy the posted values forward. Otherwise the next
        /// submit would lose the GUID and be treated as a create.
        /// </summary>
        private void ReRegisterHiddenFields() {
            InternalRegisterHiddenField( HIDDEN_GUID );
            InternalRegisterHiddenField( HIDDEN_STATUS );
            InternalRegisterHiddenField( HIDDEN_CLONE );
            InternalRegisterHiddenField( HIDDEN_OLD_CORRECT_WEIGHT );
            InternalRegisterHiddenField( HIDDEN_OLD_WRONG_WEIGHT );
        }

        private void InternalRegisterHiddenField( string name ) {
            string szValues = Request.Form.Get( name );
            // Empty or missing values are not re-registered, so a field that was absent stays
            // absent.
            if ( szValues != null && szValues != string.Empty )
                Page.RegisterHiddenField( name, szValues );
        }

        /// <summary>
        /// Prefixes "*" to each language item that has at least one enabled question without its
        /// own text in that language. This is detected by GetLocalizedQuestions returning an entry
        /// whose Language is empty. For example, item "X" with one such question becomes "*X". The
        /// item with an empty value is skipped, and nothing is marked if the request fails.
        /// </summary>
        private void MarkLanguages() {
            QuestionsInfoRequest i = new QuestionsInfoRequest();
            i.Item = new QuestionSearchForAll();
            RequestResult result = AdminFrame.WebService.ExecuteRequest( i );
            if ( !result.Succeeded ) {
                return;
            }

            SystemQuestionHelper helper = new SystemQuestionHelper( ( SystemQuestion[] ) result.Item );
            foreach ( ListItem item in cbLanguages.Items ) {
                if ( item.Value == string.Empty ) continue;

                bool bFound = false;
                foreach ( SystemQuestion q in helper.GetLocalizedQuestions( item.Value ) ) {
                    if ( ( q.Language == string.Empty ) && ( q.Status == QuestionStatus.Enabled ) ) {
                        bFound = true;
                        break;
                    }
                }

                if ( bFound ) item.Text = "*" + item.Text;
            }
        }
        #endregion

        /// <summary>
        /// Wires up the page before base initialization, then applies GuiHelper.AnimateButton to
        /// the three main buttons.
        /// </summary>
        protected override void OnInit( EventArgs e ) {
            InitializeComponent();
            base.OnInit( e );

            GuiHelper.AnimateButton( btNewQuestion );
            GuiHelper.AnimateButton( btSubmit );
            GuiHelper.AnimateButton( btCancel );
        }
        
        private void InitializeComponent() {

        }

        /// <summary>
        /// Created at the start of each request in Page_Load. ShowQuestionList sorts through it and
        /// a header click changes its SortBy.
        /// </summary>
        private SystemQuestionSorter m_oSorter;

        /// <summary>
        /// Control fields bound by ID to the page markup. Their names must match the control IDs
        /// declared there.
        /// </summary>
        protected Label labelMessage;
        protected DropDownList cbLanguages;
        protected Table tblQuestions;
        protected Button btNewQuestion;
        protected HtmlForm formQuestionList;
        protected Panel panelQuestionList;

        protected Label labelDefaultLanguage;
        protected TextBox txtQuestionText;
        protected Label labelLanguage;
        protected TextBox txtLocalizedText;
        protected HtmlTableRow htmlLocalizedLanguageRow;
        protected TextBox txtCorrectWeight;
        protected TextBox txtWrongWeight;
        protected CheckBox ckRequired;
        protected CheckBox ckEnabled;
        protected DropDownList cbAnswerSource;
        protected TextBox txtAnswerAttribute;
        protected Panel panelAnswerAttribute;
        protected TextBox txtAnswerText;
        protected Panel panelAnswerText;
        protected TextBox txtMinLength;
        protected TextBox txtRegExp;
        protected CheckBox ckCaseSensitive;

        protected ListBox lbACL;
        protected CheckBox ckShowUsers;
        protected Button btAddAllowEntry;
        protected Button btRemoveAllowEntry;
        protected Button btAddDenyEntry;
        protected Button btRemoveDenyEntry;
        protected ListBox lbAllowACL;
        protected ListBox lbDenyACL;

        protected Button btSubmit;
        protected Button btCancel;
        protected RequiredFieldValidator requireQuestionText;
        protected RequiredFieldValidator requireLocalizedText;
        protected RequiredFieldValidator requireAnswerAttribute;
        protected RequiredFieldValidator requireAnswerText;
        protected RequiredFieldValidator requireCorrectWeight;
        protected RequiredFieldValidator requireWrongWeight;
        protected RequiredFieldValidator requireMinLength;
        protected CompareValidator validateNoZeroWeights;
        protected CompareValidator validateCorrectWeight;
        protected CompareValidator validateWrongWeight;
        protected CompareValidator validateMinLengthGreaterThan;
        protected CompareValidator validateMinLengthLessThan;
        protected HtmlForm formDetails;
        protected Panel panelQuestionDetails;
    }
}
