/*
 * Drives one user's enrolment through a series of panels on a single page. Each postback calls the
 * enrollment web service through a new proxy, but every proxy shares a cookie container kept in
 * the ASP.NET session, so the service sees one continuous session. The start step checks the
 * e-mail against the service parameters, starts the enrolment and removes the questions the user's
 * SIDs are barred from. It then either asks for connector credentials or goes to the questions.
 * ShowNextQuestion fetches each question and keeps its GUID, required flag, text and minimum
 * length in view state, and ShowQuestion and Answer read them back on later postbacks, so
 * ShowNextQuestion must run before either. When no question is left, Finish closes the enrolment,
 * and Cancel abandons it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorvinor.vgoSSR.SSPRResources;

namespace EnrollmentClient
{
    /// <summary>
    /// The enrolment page, whose markup is compiled into ASP.enrolluser_aspx (ASP/): the user
    /// chooses a language, gives an e-mail address, authenticates to the connector when one needs
    /// it, and answers the required and then the optional questions, through the Enrollment
    /// service. The user is the one the web server authenticated, or the "user" of the query.
    /// </summary>
    public class EnrollUser : Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Session key of the cookie container that every proxy built for this user's session
        /// shares.
        /// </summary>
        private const string SESSION_COOKIES = "EnrollUser.Cookies";
        /// <summary>
        /// View-state keys under which ShowNextQuestion keeps the current question until a later
        /// postback.
        /// </summary>
        private const string VIEW_QUESTION = "Question";
        private const string VIEW_REQUIRED = "Required";
        private const string VIEW_TEXT = "QuestionText";
        private const string VIEW_MIN_LENGTH = "MinLength";

        protected Label labelCurrentStep;
        protected HtmlAnchor btHelp;
        protected Localize strStepsHeader;
        protected Localize Literal_Language;
        protected Label labelSteps;
        protected Label labelMessage;
        protected Button btFinish;
        protected Panel panelMessage;
        protected Label labelGreeting;
        protected Label labelUserEmailOptional;
        protected TextBox txtEmail;
        protected DropDownList lbLanguages;
        protected Button btStart;
        protected Label labelStartError;
        protected Panel panelEmail;
        protected Panel panelStart;
        protected HtmlImage imgInlineError;
        protected Label labelCredentialsError;
        protected HtmlTable inlineError;
        protected Label labelConnector;
        protected Literal literalUsername;
        protected TextBox txtUsername;
        protected Literal literalPassword;
        protected TextBox txtPassword;
        protected Button btAuthenticate;
        protected Panel panelCredentials;
        protected Label labelInstruction;
        protected Label labelQuestion;
        protected Label labelMinAnswerLength;
        protected TextBox txtAnswer;
        protected TextBox txtConfirm;
        protected Button btNext;
        protected Button btSkip;
        protected Button btSkipAll;
        protected Button btCancel;
        protected Panel panelMain;
        protected Button btOptionalNext;
        protected Button btOptionalFinish;
        protected Panel panelOptionalQuestionsPrelude;
        protected Panel panelClose;
        protected Label labelStatus;
        protected HtmlForm formEnrollUser;

        /// <summary>
        /// A string of the page's local resources.
        /// </summary>
        protected string GetString(string strKey)
        {
            // Convert.ToString turns a null resource into an empty string, so a missing key shows
            // blank text instead of throwing.
            return Convert.ToString(GetLocalResourceObject(strKey), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The folder of the help pages in the user's language.
        /// </summary>
        protected string LocalizedHelpFolder
        {
            // For example, a UI culture of fr-FR gives "help/fr/".
            get { return "help/" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "/"; }
        }

        /// <summary>
        /// The user who enrols.
        /// </summary>
        protected string Username
        {
            get
            {
                // The authenticated name wins; the query string's "user" is used only when there
                // is no user or the name is empty, and it may be null.
                if (Context.User != null && !string.IsNullOrEmpty(Context.User.Identity.Name))
                    return Context.User.Identity.Name;
                return Request.QueryString["user"];
            }
        }

        /// <summary>
        /// The proxy of the user's session, which carries the service's session cookie.
        /// </summary>
        private EnrollSvc.Enrollment Service()
        {
            // A fresh proxy is built on every call, but each one gets this same container, so the
            // session cookie the service set at StartEnrollment goes back on every later call.
            CookieContainer oCookies = Session[SESSION_COOKIES] as CookieContainer;
            if (oCookies == null)
            {
                oCookies = new CookieContainer();
                Session[SESSION_COOKIES] = oCookies;
            }
            EnrollSvc.Enrollment oService = new EnrollSvc.Enrollment();
            oService.CookieContainer = oCookies;
            return oService;
        }

        /// <summary>
        /// The service parameters (the e-mail settings among them), or null when they can't be read.
        /// </summary>
        private EnrollSvc.ResetServiceParameters ServiceParameters()
        {
            // A failed call or an item of another type gives null, which callers treat as having
            // no e-mail rules.
            EnrollSvc.RequestResult oResult = Service().GetServiceParameters(new EnrollSvc.ParametersInfoRequest());
            return oResult.Succeeded ? oResult.Item as EnrollSvc.ResetServiceParameters : null;
        }

        /// <summary>
        /// The directory SIDs that stand for the user: the user's own, found by name in the
        /// domain's list, and those of the groups of the Windows identity the web server
        /// authenticated, where there is one.
        /// </summary>
        private List<string> UserSids(EnrollSvc.Enrollment oService)
        {
            List<string> oSids = new List<string>();
            // A Windows login (DOMAIN\name) is found by its name alone.
            string strName = Username ?? string.Empty;
            strName = strName.Substring(strName.LastIndexOf('\\') + 1);
            EnrollSvc.AclInfoRequest oRequest = new EnrollSvc.AclInfoRequest();
            oRequest.Item = new EnrollSvc.AclSearchForAllDomain();
            // Every user entry whose description equals the short name, ignoring case, adds its
            // SID, so several matching entries all count.
            foreach (EnrollSvc.SSPRAcl oAcl in oService.SearchForQuestionAcl(oRequest))
            {
                if (oAcl.SecurityType == EnrollSvc.SecurityType.User && string.Equals(oAcl.Description, strName, StringComparison.OrdinalIgnoreCase))
                    oSids.Add(oAcl.SID);
            }
            // Only a Windows identity contributes group SIDs; with any other identity type, only
            // the name match above counts.
            WindowsIdentity oIdentity = Context.User == null ? null : Context.User.Identity as WindowsIdentity;
            if (oIdentity != null && oIdentity.Groups != null)
            {
                foreach (IdentityReference oGroup in oIdentity.Groups)
                    oSids.Add(oGroup.Value);
            }
            return oSids;
        }

        /// <summary>
        /// Removes from the interview each question the user may not have: one whose deny list
        /// holds the user or one of the user's groups, and one whose allow list is not empty and
        /// holds neither.
        /// </summary>
        private void RemoveBarredQuestions(EnrollSvc.Enrollment oService)
        {
            // The SID list is built once and then checked against the ACL of every question.
            List<string> oSids = UserSids(oService);
            EnrollSvc.QuestionsInfoRequest oRequest = new EnrollSvc.QuestionsInfoRequest();
            oRequest.Item = new EnrollSvc.QuestionSearchForAll();
            EnrollSvc.RequestResult oQuestions = oService.SearchForQuestions(oRequest);
            // If the question search fails, nothing is removed and every question stays in the
            // interview.
            if (!oQuestions.Succeeded || !(oQuestions.Item is EnrollSvc.SystemQuestion[]))
                return;
            foreach (EnrollSvc.SystemQuestion oQuestion in (EnrollSvc.SystemQuestion[])oQuestions.Item)
            {
                EnrollSvc.AclSearchByGuid oSearch = new EnrollSvc.AclSearchByGuid();
                oSearch.GUID = oQuestion.GUID;
                EnrollSvc.AclInfoRequest oAclRequest = new EnrollSvc.AclInfoRequest();
                oAclRequest.Item = oSearch;
                // Deny wins over allow. A question that allows group G but denies the user is
                // removed even when G holds the user. A question with only non-matching deny
                // entries stays, because an empty allow list bars no one.
                bool bDenied = false, bAllowList = false, bAllowed = false;
                foreach (EnrollSvc.SSPRAcl oAcl in oService.SearchForQuestionAcl(oAclRequest))
                {
                    bool bHolds = oSids.Contains(oAcl.SID);
                    if (oAcl.AceType == EnrollSvc.AceType.Deny)
                        bDenied |= bHolds;
                    else
                    {
                        // Any entry that is not a deny counts as an allow entry, so a single one
                        // is enough to make the allow list restrictive.
                        bAllowList = true;
                        bAllowed |= bHolds;
                    }
                }
                // The removal goes through the same proxy, and so the same service session, that
                // StartEnrollment opened just before this call.
                if (bDenied || (bAllowList && !bAllowed))
                    oService.RemoveQuestionForSecurity(oQuestion);
            }
        }

        #region Static HTML of the compiled page

        // The compiled page reads its static HTML from a string resource of its assembly; here
        // that HTML is plain text, given by the offsets the compiled page asks for.

        protected new object ReadStringResource()
        {
            // No resource pointer is needed, because the static markup comes from StaticHtml.
            return null;
        }

        /// <summary>
        /// Nothing is kept, since StaticHtml needs no pointer.
        /// </summary>
        protected new void SetStringResourcePointer(object stringResourcePointer, int maxResourceOffset)
        {
        }

        /// <summary>
        /// The size and fAsciiOnly arguments are ignored; the offset alone picks the text.
        /// </summary>
        protected new LiteralControl CreateResourceBasedLiteralControl(int offset, int size, bool fAsciiOnly)
        {
            return new LiteralControl(StaticHtml(offset));
        }

        protected new void WriteUTF8ResourceString(HtmlTextWriter output, int offset, int size, bool fAsciiOnly)
        {
            output.Write(StaticHtml(offset));
        }

        /// <summary>
        /// An offset that is not in the switch yields an empty string, so that fragment writes
        /// nothing.
        /// </summary>
        private static string StaticHtml(int nOffset)
        {
            switch (nOffset)
            {
                case 0:
                    return "\r\n\t\t<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\"><tr><td align=\"center\">" +
                        "\r\n\t\t\t<table class=\"frame\" cellspacing=\"0\" cellpadding=\"0\" width=\"640\">" +
                        "\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"4\" class=\"header\">" +
                        "\r\n\t\t\t\t\t\t<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t\t\t\t\t\t\t<tr>" +
                        "\r\n\t\t\t\t\t\t\t\t<td><div class=\"logo\"></div>";
                case 728:
                    return "\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"4\" class=\"status\">";
                // This fragment stops inside the helpFolder string literal and the next fragment
                // closes it, so whatever the page writes between the two becomes the value of
                // helpFolder.
                case 998:
                    return "\r\n\t\t</title>\r\n\t\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" +
                        "\r\n\t\t<link rel=\"stylesheet\" type=\"text/css\" href=\"enrollment.css\" />" +
                        "\r\n\t\t<script type=\"text/javascript\">\r\n\t\t\tvar helpFolder = '";
                // This fragment leaves the argument of confirm() open, so the text written before
                // the next fragment becomes the prompt that confirmCancel shows.
                case 1776:
                    return "';\r\n\t\t\tfunction goHelp(section) {\r\n\t\t\t\twindow.open(helpFolder + section + '.htm', 'help');\r\n\t\t\t}" +
                        "\r\n\t\t\tfunction confirmCancel() {\r\n\t\t\t\treturn confirm('";
                case 4995:
                    return "');\r\n\t\t\t}\r\n\t\t</script>\r\n\t</head>\r\n\t<body>";
            }
            return string.Empty;
        }

        #endregion

        #region Steps

        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set on every request, postbacks included, so Cancel always asks first; a
            // false answer from confirm stops the postback.
            btCancel.OnClientClick = "return confirmCancel();";
            // Control state comes back from view state on postback, so only the first request
            // builds the start step.
            if (IsPostBack)
                return;

            ShowPanel(panelStart);
            labelCurrentStep.Text = GetString("Text_StepStart");
            labelSteps.Text = GetString("Text_Steps");
            // The trailing slash is trimmed so that GetDirectoryName returns the parent folder:
            // C:\site\Enroll\ becomes C:\site, and then C:\site\WebServices.
            UserText oText = UserText.GetInstance(Path.Combine(Path.GetDirectoryName(Request.PhysicalApplicationPath.TrimEnd('/', '\\')), "WebServices"));
            // When no texts or no enrolment texts are found, the greeting keeps the text the
            // markup gives it.
            if (oText != null && oText.Enrollment != null)
                labelGreeting.Text = Server.HtmlEncode(oText.Enrollment.Greeting);
            // When the parameters can't be read, the e-mail is shown as optional, which matches
            // btStart_Click, since that method then skips both e-mail checks.
            EnrollSvc.ResetServiceParameters oParameters = ServiceParameters();
            if (oParameters == null || !oParameters.UserEmailRequired)
                labelUserEmailOptional.Text = GetString("Text_UserEmailOptional");

            // Each item shows the language's display text and posts its code, which btStart_Click
            // passes to StartEnrollment; if the call fails, the list stays empty.
            EnrollSvc.EnrollmentOperation oLanguages = Service().GetAvailableLanguages();
            lbLanguages.Items.Clear();
            if (oLanguages.Succeeded && oLanguages.Item is EnrollSvc.Language[])
            {
                foreach (EnrollSvc.Language oLanguage in (EnrollSvc.Language[])oLanguages.Item)
                    lbLanguages.Items.Add(new ListItem(oLanguage.DisplayText, oLanguage.LanguageCode));
            }
            // Without a user, the message panel replaces the start panel, so enrolment can't
            // begin.
            if (string.IsNullOrEmpty(Username))
                ShowMessage(GetString("Text_NoUser"));
        }

        private void ShowPanel(Panel oPanel)
        {
            // At most one of the six step panels is left visible. The inline credentials error is
            // also hidden, so a caller that wants it shown must set it after this call.
            foreach (Panel oStep in new Panel[] { panelMessage, panelStart, panelCredentials, panelMain, panelOptionalQuestionsPrelude, panelClose })
                oStep.Visible = (oStep == oPanel);
            inlineError.Visible = false;
        }

        private void ShowMessage(string strMessage)
        {
            ShowPanel(panelMessage);
            labelMessage.Text = strMessage;
        }

        protected void btStart_Click(object sender, EventArgs e)
        {
            // The address is trimmed, so one made only of spaces counts as empty.
            string strEmail = txtEmail.Text.Trim();
            EnrollSvc.ResetServiceParameters oServiceParameters = ServiceParameters();
            // The required check applies only when the parameters could be read.
            if (oServiceParameters != null && oServiceParameters.UserEmailRequired && strEmail.Length == 0)
            {
                labelStartError.Text = GetString("Text_EmailRequired");
                return;
            }
            // The format is anchored at both ends, as the settings page checks it.
            if (oServiceParameters != null && strEmail.Length > 0 && !string.IsNullOrEmpty(oServiceParameters.UserEmailFormat) &&
                !Regex.IsMatch(strEmail, "^" + oServiceParameters.UserEmailFormat.Trim() + "$"))
            {
                labelStartError.Text = GetString("Text_EmailFormat");
                return;
            }
            EnrollSvc.Enrollment oService = Service();
            // On failure, the service's text is shown HTML-encoded and the user stays on the start
            // step.
            EnrollSvc.EnrollmentOperation oStart = oService.StartEnrollment(Username, EnrollSvc.EnrollmentActivity.enroll, strEmail, lbLanguages.SelectedValue);
            if (!oStart.Succeeded)
            {
                labelStartError.Text = Server.HtmlEncode(oStart.Result.ResultInfo);
                return;
            }
            // Barred questions are removed before the status is read, so neither the credentials
            // step nor the question loop sees them.
            RemoveBarredQuestions(oService);
            EnrollSvc.EnrollmentOperation oStatus = oService.GetEnrollmentSessionStatus();
            EnrollSvc.EnrollmentSessionData oSession = oStatus.Item as EnrollSvc.EnrollmentSessionData;
            // A stage that asks for credentials or only a username leads to the credentials panel;
            // any other stage, or missing session data, goes straight to the questions.
            if (oSession != null && (oSession.SessionStage == EnrollSvc.EnrollmentStage.QueryForCredentials || oSession.SessionStage == EnrollSvc.EnrollmentStage.QueryForUsername))
            {
                ShowPanel(panelCredentials);
                labelCurrentStep.Text = GetString("Text_StepCredentials");
                EnrollSvc.EnrollmentOperation oParameters = oService.GetInterviewParameters();
                EnrollSvc.EnrollmentInterviewParameters oInterview = oParameters.Item as EnrollSvc.EnrollmentInterviewParameters;
                labelConnector.Text = oInterview == null ? string.Empty : Server.HtmlEncode(oInterview.ConnectorName);
                // The password box is shown only for QueryForCredentials; QueryForUsername asks
                // for the username alone.
                txtPassword.Visible = literalPassword.Visible = oSession.SessionStage == EnrollSvc.EnrollmentStage.QueryForCredentials;
                return;
            }
            ShowNextQuestion(oService);
        }

        protected void btAuthenticate_Click(object sender, EventArgs e)
        {
            EnrollSvc.Enrollment oService = Service();
            // The password is passed untrimmed, unlike the username, so spaces in it are kept.
            EnrollSvc.EnrollmentOperation oResult = oService.AuthenticateToConnector(txtUsername.Text.Trim(), txtPassword.Text);
            if (!oResult.Succeeded)
            {
                // ShowPanel hides the inline error, so it is made visible after that call.
                ShowPanel(panelCredentials);
                inlineError.Visible = true;
                labelCredentialsError.Text = Server.HtmlEncode(oResult.Result.ResultInfo);
                return;
            }
            ShowNextQuestion(oService);
        }

        /// <summary>
        /// Asks the next question; before the first optional question, says that the rest are
        /// optional. With no question left, the enrolment is finished.
        /// </summary>
        private void ShowNextQuestion(EnrollSvc.Enrollment oService)
        {
            EnrollSvc.EnrollmentOperation oNext = oService.GetNextQuestion();
            EnrollSvc.SystemQuestion oQuestion = oNext.Item as EnrollSvc.SystemQuestion;
            // A failed call and a missing question are treated alike: both end the enrolment
            // through Finish.
            if (!oNext.Succeeded || oQuestion == null)
            {
                Finish(oService);
                return;
            }
            // This is the previous question's required flag, read before it is overwritten. With
            // no previous question it counts as required, so an optional first question also gets
            // the prelude.
            bool bWasRequired = ViewState[VIEW_REQUIRED] == null || (bool)ViewState[VIEW_REQUIRED];
            // The GUID is kept as a string and parsed back in Answer.
            ViewState[VIEW_QUESTION] = oQuestion.GUID.ToString();
            ViewState[VIEW_REQUIRED] = oQuestion.Required;
            ViewState[VIEW_TEXT] = oQuestion.QuestionText;
            ViewState[VIEW_MIN_LENGTH] = oQuestion.MinLength;
            // For questions R, R, O, O, the prelude appears once, between the second and the
            // third, because only for the third was the previous question required.
            // btOptionalNext_Click then shows the question already stored.
            if (!oQuestion.Required && bWasRequired)
            {
                ShowPanel(panelOptionalQuestionsPrelude);
                labelCurrentStep.Text = GetString("Text_StepOptional");
                return;
            }
            ShowQuestion();
        }

        /// <summary>
        /// Shows the question asked last.
        /// </summary>
        private void ShowQuestion()
        {
            // Reads only view state, so ShowNextQuestion must have run on this postback or an
            // earlier one.
            bool bRequired = (bool)ViewState[VIEW_REQUIRED];
            ShowPanel(panelMain);
            labelCurrentStep.Text = GetString(bRequired ? "Text_StepRequired" : "Text_StepOptional");
            labelQuestion.Text = Server.HtmlEncode((string)ViewState[VIEW_TEXT]);
            // The minimum length fills the resource text's single format item.
            labelMinAnswerLength.Text = string.Format(CultureInfo.CurrentCulture, GetString("Text_MinAnswerLength"), ViewState[VIEW_MIN_LENGTH]);
            // Clears any instruction left over from the previous check.
            labelInstruction.Text = string.Empty;
            // Both skip buttons appear only for optional questions.
            btSkip.Visible = btSkipAll.Visible = !bRequired;
        }

        protected void btNext_Click(object sender, EventArgs e)
        {
            // The comparison is untrimmed and case-sensitive, so the confirmation must match
            // exactly.
            if (txtAnswer.Text != txtConfirm.Text)
            {
                labelInstruction.Text = GetString("Text_AnswersDoNotMatch");
                return;
            }
            // An answer of only spaces is refused, but a non-blank answer is sent untrimmed; no
            // length check is made here.
            if (txtAnswer.Text.Trim().Length == 0)
            {
                labelInstruction.Text = GetString("Text_AnswerRequired");
                return;
            }
            Answer(false, txtAnswer.Text);
        }

        protected void btSkip_Click(object sender, EventArgs e)
        {
            Answer(true, string.Empty);
        }

        private void Answer(bool bSkip, string strAnswer)
        {
            EnrollSvc.Enrollment oService = Service();
            EnrollSvc.EnrollmentAnswer oAnswer = new EnrollSvc.EnrollmentAnswer();
            // The GUID comes from view state, so the answer goes with the question shown last,
            // even after several postbacks.
            oAnswer.GUID = new Guid((string)ViewState[VIEW_QUESTION]);
            oAnswer.Answer = strAnswer;
            // A skip sends an empty answer with Skip set.
            oAnswer.Skip = bSkip;
            oAnswer.IsSystemQuestion = true;
            EnrollSvc.EnrollmentOperation oResult = oService.AnswerQuestion(oAnswer);
            // On failure, the question stays on screen with the service's message and the next
            // question is not fetched.
            if (!oResult.Succeeded)
            {
                labelInstruction.Text = Server.HtmlEncode(oResult.Result.ResultInfo);
                return;
            }
            ShowNextQuestion(oService);
        }

        protected void btOptionalNext_Click(object sender, EventArgs e)
        {
            // The question fetched before the prelude is still in view state, so it is shown
            // without calling the service again.
            ShowQuestion();
        }

        protected void btOptionalFinish_Click(object sender, EventArgs e)
        {
            // Ends the enrolment without asking the remaining optional questions.
            Finish(Service());
        }

        protected void btFinish_Click(object sender, EventArgs e)
        {
            Finish(Service());
        }

        private void Finish(EnrollSvc.Enrollment oService)
        {
            // Either outcome replaces the current panel; on failure only a generic message is
            // shown, not the service's text.
            EnrollSvc.EnrollmentOperation oResult = oService.FinishEnrollment();
            if (oResult.Succeeded)
            {
                ShowPanel(panelClose);
                labelCurrentStep.Text = GetString("Text_StepDone");
                labelStatus.Text = GetString("Text_EnrollmentComplete");
            }
            else
            {
                ShowMessage(GetString("Text_EnrollmentFailed"));
            }
        }

        protected void btCancel_Click(object sender, EventArgs e)
        {
            // The service's result is not checked, so the cancelled message is shown either way.
            Service().CancelEnrollment();
            ShowMessage(GetString("Text_EnrollmentCanceled"));
        }

        #endregion
    }
}
