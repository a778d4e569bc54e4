/*
 * Administers the security questions: it lists every question in the default language, followed by
 * its translations, and offers a details panel for editing one question. The question being edited
 * lives in Session through editQuestion, so it survives postbacks and is shared by every handler.
 * The new-question, answer-source, language and ACL handlers change controls and then call
 * UpdateData, which sets the answer-source controls from that question's stored source.
 * btSubmit_Click checks the weights and the answer source, copies the controls and the ACL rows
 * read from ViewState["acls"] into the question, and commits it. It then switches back to the list
 * and rebuilds it with LoadQuestions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using SSPRHelper;
using Utils;

namespace ManagementClient
{
	public partial class questions : System.Web.UI.Page
	{
		/// <summary>
		/// The table is built only on the first request; later rebuilds come from the LoadQuestions
		/// call after a successful submit.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				LoadQuestions();
			}
		}

		/// <summary>
		/// Shows the details panel, resets both weights to 1 and puts a freshly created question
		/// into Session, replacing any question being edited before.
		/// </summary>
		protected void btNewQuestion_Click(object sender, EventArgs e)
		{
			// show question panel
			panelQuestionList.Visible = false;
			panelQuestionDetails.Visible = true;

			// set default values
			txtCorrectWeight.Text = "1";
			txtWrongWeight.Text   = "1";
			labelLanguage.Text    = SSPR.DefaultLanguage;
			txtLocalizedText.Text = null;

			// set edit region
			this.editQuestion			= SSPR.QuestionF.Create();
			// Seeding the default-language key means btSubmit_Click later takes its ContainsKey
			// branch and overwrites this empty text.
			this.editQuestion.LocalizedText.Add(SSPR.DefaultLanguage, string.Empty);

			// populate data section
			UpdateData();
		}

		/// <summary>
		/// Loads the available questions.
		/// </summary>
		void LoadQuestions()
		{
			// show the default language
			labelDefaultLanguage.Text = SSPR.DefaultLanguage;

			// fill the languages combo box
			cbLanguages.Items.Clear();
			// Item values are XmlConvert.EncodeLocalName of the language name, and
			// cbLanguages_SelectedIndexChanged and btSubmit_Click compare against the same
			// encoding, so all three must agree. For example, "en-US" encodes unchanged because
			// hyphens are legal in XML names.
			cbLanguages.Items.Add(new ListItem(SSPR.DefaultLanguage, XmlConvert.EncodeLocalName(SSPR.DefaultLanguage)));

			// The default language was already added first, so it is skipped here. In the
			// selection that follows, a current culture missing from SupportedLanguages gives
			// IndexOf -1, which Math.Max turns into 0, the default-language item.
			foreach (string sLanguage in SSPR.SupportedLanguages)
				if (sLanguage != SSPR.DefaultLanguage)
					cbLanguages.Items.Add(new ListItem(sLanguage, XmlConvert.EncodeLocalName(sLanguage)));

			// select the current gui language
			cbLanguages.SelectedIndex = Math.Max(0, Array.IndexOf(SSPR.SupportedLanguages, CultureInfo.CurrentCulture.Name));

			// fill the questions
			tblQuestions.Rows.Clear();     

			// add first line for default language
			TableRow trTitle = new TableRow();
			// Header row with two bold grey cells: the question text and the order weight.
			tblQuestions.Rows.Add(trTitle);

			TableCell tdTitle = new TableCell();
			tdTitle.HorizontalAlign = HorizontalAlign.Center;
			tdTitle.VerticalAlign = VerticalAlign.Middle;
			tdTitle.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
			tdTitle.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
			tdTitle.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
			tdTitle.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
			tdTitle.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
			tdTitle.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
			tdTitle.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
			tdTitle.Style.Add(HtmlTextWriterStyle.BackgroundColor, "#BFBFBF");
			tdTitle.Text = GuiHelper.GetString("Admin.Questions~QuestionText");
			trTitle.Cells.Add(tdTitle);
			
			TableCell tdWeightTitle = new TableCell();
			tdWeightTitle.HorizontalAlign = HorizontalAlign.Center;
			tdWeightTitle.VerticalAlign = VerticalAlign.Middle;
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
			tdWeightTitle.Style.Add(HtmlTextWriterStyle.BackgroundColor, "#BFBFBF");
			tdWeightTitle.Wrap = false;
			// A tab is appended to the weight header text.
			tdWeightTitle.Text = GuiHelper.GetString("Admin.Questions~OrderWeight")+"\t";
			trTitle.Cells.Add(tdWeightTitle);
			
			// add all questions with default language
			SSPRDataSet.QuestionsDataTable dtQuestion = SSPR.GetAllQuestions();
			// Numbers the default-language rows from 1. The number is {0} and the HTML-encoded
			// text is {1} in the QuestionListLine format string.
			int index = 0;
			foreach (SSPRDataSet.QuestionsRow drQuestion in dtQuestion)
			{
				// Any exception while building a row is swallowed and the loop continues; the row
				// was already added at that point, so it may stay partly filled.
				try
				{
					TableRow tr = new TableRow();
					tblQuestions.Rows.Add(tr);

					TableCell tdQuestionText = new TableCell();
					tdQuestionText.HorizontalAlign = HorizontalAlign.Left;
					tdQuestionText.VerticalAlign = VerticalAlign.Middle;
					tdQuestionText.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					// Incremented before formatting, so the first question shows 1.
					index++;
					tdQuestionText.Text = String.Format(GuiHelper.GetString("Admin.Questions~QuestionListLine"), index, HttpUtility.HtmlEncode(drQuestion.Text));
					tr.Cells.Add(tdQuestionText);
					
					TableCell tdQuestionWeight = new TableCell();
					tdQuestionWeight.HorizontalAlign = HorizontalAlign.Left;
					tdQuestionWeight.VerticalAlign = VerticalAlign.Middle;
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					// Only the correct-answer weight is listed; the wrong-answer weight is not
					// shown.
					tdQuestionWeight.Text = drQuestion.CorrectAnswerWeight.ToString();
					tr.Cells.Add(tdQuestionWeight);
				}
				catch(Exception)
				{}
			}

			// add all questions in all other languages
			foreach (SSPRDataSet.LocalizedQuestionsRow drLocalizedQuestion in SSPR.GetAllLocalizedQuestions())
			{
				// Translations are appended after all default rows rather than under their own
				// question, each marked with its language.
				try
				{
					TableRow tr = new TableRow();
					tblQuestions.Rows.Add(tr);

					TableCell tdQuestionText = new TableCell();
					tdQuestionText.HorizontalAlign = HorizontalAlign.Left;
					tdQuestionText.VerticalAlign = VerticalAlign.Middle;
					tdQuestionText.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionText.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					// The stored language is XML-encoded, so it is decoded for display; the text
					// and the language are both HTML-encoded.
					tdQuestionText.Text = "\t" + HttpUtility.HtmlEncode(drLocalizedQuestion.Text) + "   (" + HttpUtility.HtmlEncode(XmlConvert.DecodeName(drLocalizedQuestion.Language)) + ")";
					tr.Cells.Add(tdQuestionText);
					
					TableCell tdQuestionWeight = new TableCell();
					tdQuestionWeight.HorizontalAlign = HorizontalAlign.Left;
					tdQuestionWeight.VerticalAlign = VerticalAlign.Middle;
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.Padding, "5px 5px 5px 5px");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderStyle, "solid");
					tdQuestionWeight.Style.Add(HtmlTextWriterStyle.BorderWidth, "1px");
					// The weight cell stays empty but is still added, so each row has as many
					// columns as the header.
					tr.Cells.Add(tdQuestionWeight);
				}
				catch (Exception)
				{}
			}

			// refresh the questiondetails panel
			if (this.editQuestion != null)
				UpdateData();
		}

		/// <summary>
		/// Loads all available ACLs.
		/// </summary>
		void LoadACLs()
		{
			// Both ACL list boxes are filled by the same call, honouring the show-users checkbox.
			SSPR.LoadLists(lbAllowACL, ckShowUsers.Checked);
			SSPR.LoadLists(lbDenyACL, ckShowUsers.Checked);
		}		

		/// <summary>
		/// Updates the gui to the data in the member variables
		/// </summary>
		void UpdateData()
		{
			// Parses the session question's AnswerSource string case-insensitively. Enum.Parse
			// throws if the string is not a member name, and a null editQuestion throws, which is
			// why LoadQuestions calls this only when a question exists.
			SetAnswerSource((SSPRDataSet.AnswerSources)Enum.Parse(typeof(SSPRDataSet.AnswerSources), this.editQuestion.AnswerSource, true), this.editQuestion.AnswerSourceAttribute);
		}

		/// <summary>
		/// Configures the gui controls for selected answer source.
		/// </summary>
		protected void SetAnswerSource(SSPRDataSet.AnswerSources answerSource, string sParameter)
		{
			// Password enables only the answer text and its validator, and any other source
			// enables only the attribute field and its validator. A disabled validator cannot make
			// Page.IsValid fail in btSubmit_Click.
			txtAnswerAttribute.Enabled = requireAnswerAttribute.Enabled = answerSource != SSPRDataSet.AnswerSources.Password;
			txtAnswerText.Enabled = requireAnswerText.Enabled = answerSource == SSPRDataSet.AnswerSources.Password;

			// A source without a case here enables the controls as above but leaves both text
			// boxes unchanged.
			switch (answerSource)
			{
				case SSPRDataSet.AnswerSources.Password:
					txtAnswerText.Text = sParameter;
					break;
				case SSPRDataSet.AnswerSources.ActiveDirectory:
					txtAnswerAttribute.Text = sParameter;
					break;
				case SSPRDataSet.AnswerSources.LDAP:
					txtAnswerAttribute.Text = sParameter;
					break;
			}
		}
		
		/// <summary>
		/// Switching the source passes an empty parameter, so the newly enabled field is cleared.
		/// </summary>
		protected void cbAnswerSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetAnswerSource((SSPRDataSet.AnswerSources)Enum.Parse(typeof(SSPRDataSet.AnswerSources), cbAnswerSource.SelectedValue, true), String.Empty);
		}

		protected void cbLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Compared in encoded form because the item values are encoded.
			if (cbLanguages.SelectedValue == XmlConvert.EncodeLocalName(SSPR.DefaultLanguage))
			{
				htmlLocalizedLanguageRow.Visible = false;
				labelLanguage.Text = SSPR.DefaultLanguage;
				// For the default language the localized box mirrors the main question text, and
				// saving takes the default text from the main question box.
				txtLocalizedText.Text = txtQuestionText.Text;
			}
			else
			{
				htmlLocalizedLanguageRow.Visible = true;
				labelLanguage.Text = XmlConvert.DecodeName(cbLanguages.SelectedValue);
				// Loads the stored text for this question in the chosen language, fetching both
				// question tables on every change.
				txtLocalizedText.Text = SSPR.GetLocalizedQuestionText(editQuestion.ID, XmlConvert.DecodeName(cbLanguages.SelectedValue), SSPR.GetAllQuestions(), SSPR.GetAllLocalizedQuestions());
			}

			UpdateData();
		}

		protected void btSubmit_Click(object sender, EventArgs e)
		{
			// Validity depends on the required-field validators that SetAnswerSource switched on
			// or off.
			if (Page.IsValid)
			{
				// validate correct weight
				UInt16 correctWeight;
				try
				{
					// Blank input means 1. Non-numeric, negative or too-large input makes Parse
					// throw; for example, "70000" exceeds UInt16's limit of 65535. It then shows a
					// message and returns before anything is committed.
					correctWeight = UInt16.Parse(txtCorrectWeight.Text.Trim() == "" ? "1" : txtCorrectWeight.Text.Trim());
				}
				catch (Exception)
				{
					correctWeight = 1;
					szMessage = GuiHelper.GetString("Admin.Questions~InvalidWeightInput");
					return;
				}

				// validate wrong weight
				UInt16 wrongWeight;
				try
				{
					wrongWeight = UInt16.Parse(txtWrongWeight.Text.Trim() == "" ? "1" : txtWrongWeight.Text.Trim());
				}
				catch (Exception)
				{
					wrongWeight = 1;
					szMessage = GuiHelper.GetString("Admin.Questions~InvalidWeightInput");
					return;
				}

				// weight both zero?
				if (correctWeight == 0 && wrongWeight == 0)
				{
					// Only both weights being zero is rejected; a single zero weight is accepted.
					szMessage = GuiHelper.GetString("Admin.Questions~BothWeightsZero");
					return;
				}			

				// commit values
				this.editQuestion.CorrectAnswerWeight = correctWeight;
				this.editQuestion.WrongAnswerWeight	= wrongWeight;
				this.editQuestion.IsRequired = ckRequired.Checked;
				this.editQuestion.IsEnabled = ckEnabled.Checked;

				// answer soruces
				SSPRDataSet.AnswerSources answerSource = (SSPRDataSet.AnswerSources)Enum.Parse(typeof(SSPRDataSet.AnswerSources), cbAnswerSource.SelectedValue, true);
				string answerParameter = String.Empty;

				switch (answerSource)
				{
					case SSPRDataSet.AnswerSources.Password:
						// Only a password source requires non-empty text here; the attribute
						// sources accept whatever the box holds.
						if (txtAnswerText.Text == String.Empty)
						{
							szMessage = GuiHelper.GetString("Admin.Questions~AnswerTextEmpty");
							return;
						}
						else
							answerParameter = txtAnswerText.Text;
						break;
					case SSPRDataSet.AnswerSources.ActiveDirectory:
						answerParameter = txtAnswerAttribute.Text;
						break;
					case SSPRDataSet.AnswerSources.LDAP:
						answerParameter = txtAnswerAttribute.Text;
						break;
				}
				
				// commit values
				if (!this.editQuestion.SetAnswerSource(answerSource, answerParameter))
				{
					// The question's own SetAnswerSource reports failure by returning false; the
					// page then stays on the details panel with a message.
					szMessage = GuiHelper.GetString("Admin.Questions~FailSetAnswerSource");
					return;
				}
				
				// store the questions
				this.editQuestion.AnswerMinLength = UInt32.Parse(txtMinLength.Text);
				this.editQuestion.AnswerRegExp = txtRegExp.Text;
				this.editQuestion.IsCaseSensitive = ckCaseSensitive.Checked;

				// retrieve acls
				SSPRDataSet.ACLsDataTable dtACLs = (SSPRDataSet.ACLsDataTable)ViewState["acls"];
				SSPRDataSet.ACLsRow[] rows;

				// write acls
				this.editQuestion.Allow = new Dictionary<string, string>();
				// Allow and Deny are rebuilt from scratch from the ACL table's Type column, so
				// entries removed from the table drop out. Two rows with the same Name and Type
				// would make Dictionary.Add throw.
				rows = (SSPRDataSet.ACLsRow[])dtACLs.Select("Type = 'Allow'");
				foreach (SSPRDataSet.ACLsRow row in rows)
				{
					this.editQuestion.Allow.Add(row.Name, row.Value);
				}

				// write acls
				this.editQuestion.Deny = new Dictionary<string, string>();
				// Same filtering as for Allow, using the Deny rows.
				rows = (SSPRDataSet.ACLsRow[])dtACLs.Select("Type = 'Deny'");
				foreach (SSPRDataSet.ACLsRow row in rows)
				{
					this.editQuestion.Deny.Add(row.Name, row.Value);
				}

				// set default text
				if (this.editQuestion.LocalizedText.ContainsKey(SSPR.DefaultLanguage))
					this.editQuestion.LocalizedText[SSPR.DefaultLanguage] = txtQuestionText.Text.Trim();
				else
					this.editQuestion.LocalizedText.Add(SSPR.DefaultLanguage, txtQuestionText.Text.Trim());

				// set other languages
				foreach (string sLanguage in SSPR.SupportedLanguages)
					if (sLanguage != SSPR.DefaultLanguage && XmlConvert.EncodeLocalName(sLanguage) == cbLanguages.SelectedValue) // add localized text
						this.editQuestion.LocalizedText[sLanguage] = txtLocalizedText.Text.Trim();

				// commit all changes
				try
				{
					// Before this call, the default text was taken from the main question box.
					// Only the language currently selected in cbLanguages received the localized
					// box text; other languages keep their stored text. If Commit throws, a
					// failure message is shown and the details panel stays open.
					this.editQuestion.Commit(true);
				}
				catch (Exception)
				{
					szMessage = GuiHelper.GetString("Admin.Questions~FailInsertQuestion");
					return;
				}

				// back to question overview
				panelQuestionDetails.Visible = false;
				panelQuestionList.Visible = true;
				szMessage = GuiHelper.GetString("Admin.Questions~SuccessInsertQuestion");
				// Rebuilds the list so the saved question appears.
				LoadQuestions();
			}
		}

		/// <summary>
		/// Returns to the list without committing; the session question is left in place.
		/// </summary>
		protected void btCancel_Click(object sender, EventArgs e)
		{
			// back to overview panel
			panelQuestionDetails.Visible = false;
			panelQuestionList.Visible = true;
			szMessage = null;
		}

		protected void ckShowUsers_OnCheckedChanged(object sender, EventArgs e)
		{
			// refetch and update
			LoadACLs();
		}
		/// <summary>
		/// Adds only the single SelectedValue, while the remove handlers process every selected
		/// item.
		/// </summary>
		protected void btAddAllowEntry_OnClick(object sender, EventArgs e)
		{
			SSPRDataSet.EntityType entityType = SSPR.Selection2Entity(lbAllowACL.SelectedValue);
			SSPR.InsertACL(ref lbAllowACL, "Allow", lbAllowACL.SelectedValue, SSPR.GetEntityName(lbAllowACL.SelectedValue), entityType);
			UpdateData();
		}

		protected void btRemoveAllowEntry_OnClick(object sender, EventArgs e)
		{
			SSPRDataSet.EntityType entityType;
			// Every selected entry is removed in turn, each with the entity type derived from its
			// value.
			foreach (ListItem li in lbAllowACL.Items)
				if (li.Selected)
				{
					entityType = SSPR.Selection2Entity(li.Value);
					SSPR.RemoveACL(ref lbAllowACL, "Allow", li.Value, SSPR.GetEntityName(li.Value), entityType);
				}

			UpdateData();
		}

		protected void btAddDenyEntry_OnClick(object sender, EventArgs e)
		{
			// Same as the allow case, using the deny list box and the "Deny" type.
			SSPRDataSet.EntityType entityType = SSPR.Selection2Entity(lbDenyACL.SelectedValue);
			SSPR.InsertACL(ref lbDenyACL, "Deny", lbDenyACL.SelectedValue, SSPR.GetEntityName(lbDenyACL.SelectedValue), entityType);
			UpdateData();
		}

		protected void btRemoveDenyEntry_OnClick(object sender, EventArgs e)
		{
			SSPRDataSet.EntityType entityType;
			foreach (ListItem li in lbDenyACL.Items)
				if (li.Selected)
				{
					entityType = SSPR.Selection2Entity(li.Value);
					SSPR.RemoveACL(ref lbDenyACL, "Deny", li.Value, SSPR.GetEntityName(li.Value), entityType);
				}

			UpdateData();
		}

		/// <summary>
		/// Backed by Session, so the question persists across postbacks for this user. It is null
		/// until New Question creates one.
		/// </summary>
		protected SSPR.QuestionF editQuestion
		{
			get { return (SSPR.QuestionF)Session["editQuestion"]; }
			set { Session["editQuestion"] = value; }
		}

		/// <summary>
		/// Messages go straight into labelMessage, so setting null clears the shown text.
		/// </summary>
		protected string szMessage
		{
			get { return labelMessage.Text; }
			set { labelMessage.Text = value; }
		}
	}
}
