using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ResetClient
{
    /// <summary>
    /// The steps of the reset page: which panel shows, the messages, and the values the page
    /// keeps in the user's session.
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// Session key set on the page's first visit; a second first visit in one session is
        /// reported as an invalid session.
        /// </summary>
        protected const string InitPage = "ResetClient.InitPage";

        private const string HIDDEN_PANELS = "HiddenPanels";
        private static readonly string[] s_arrSteps = { "panelUsername", "panelQuestionAnswer", "panelResetOrUnlock", "panelNewPassword", "panelMessage", "panelClose" };

        /// <summary>
        /// Session key of the number of answers that did not verify the user.
        /// </summary>
        protected string CantVerifyCount
        {
            get { return "ResetClient.CantVerifyCount"; }
        }

        /// <summary>
        /// The number of the question the user is answering.
        /// </summary>
        protected int QuestionNumber
        {
            get { return Ssprops.Instance.QuestionNumber; }
        }

        /// <summary>
        /// The user whose reset runs in this session.
        /// </summary>
        protected string Username
        {
            get { return Ssprops.Instance.CurrentUser ?? Request.QueryString["user"]; }
        }

        /// <summary>
        /// Height and width, in pixels, of the window the page is shown in.
        /// </summary>
        public string PopupPageHeight
        {
            get { return (string)ViewState["PopupPageHeight"] ?? "480"; }
            set { ViewState["PopupPageHeight"] = CheckSize("PopupPageHeight", value); }
        }

        public string PopupPageWidth
        {
            get { return (string)ViewState["PopupPageWidth"] ?? "640"; }
            set { ViewState["PopupPageWidth"] = CheckSize("PopupPageWidth", value); }
        }

        private static string CheckSize(string strSetting, string strValue)
        {
            int nSize;
            if (!int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nSize) || nSize <= 0)
                throw new SSPRConfigException(strSetting);
            return strValue;
        }

        #region Steps

        private List<string> HiddenPanels
        {
            get
            {
                List<string> oHidden = ViewState[HIDDEN_PANELS] as List<string>;
                if (oHidden == null)
                {
                    oHidden = new List<string>();
                    ViewState[HIDDEN_PANELS] = oHidden;
                }
                return oHidden;
            }
        }

        /// <summary>
        /// Leaves a step out of the page.
        /// </summary>
        protected void HideInPanel(Panel oPanel)
        {
            oPanel.Visible = false;
            if (!HiddenPanels.Contains(oPanel.ID))
                HiddenPanels.Add(oPanel.ID);
        }

        /// <summary>
        /// Shows the one step named.
        /// </summary>
        private void ShowStep(string strPanel)
        {
            foreach (string strStep in s_arrSteps)
            {
                Control oStep = FindControl(strStep);
                if (oStep != null)
                    oStep.Visible = (strStep == strPanel);
            }
            Control oError = FindControl("rowInlineError");
            if (oError != null)
                oError.Visible = false;
        }

        /// <summary>
        /// Goes to a step: 0 the new password, 1 the choice between reset and unlock, 2 the
        /// question, 3 the unlock of the account.
        /// </summary>
        protected void GoToTab(int nTab)
        {
            switch (nTab)
            {
                case 0:
                    ShowStep("panelNewPassword");
                    break;
                case 1:
                    if (HiddenPanels.Contains("panelResetOrUnlock"))
                        GoToTab(0);
                    else
                        ShowStep("panelResetOrUnlock");
                    break;
                case 2:
                    ShowStep("panelQuestionAnswer");
                    break;
                case 3:
                    if (Ssprops.Instance.UnlockAccount(Username))
                        ShowMessage("imgSuccess", Resource("UnlockAccountSuccess"));
                    else
                        ShowMessage("imgError", Resource("UnlockAccountFailed"));
                    break;
            }
        }

        /// <summary>
        /// Shows the question and, when a message key is given, that message above it.
        /// </summary>
        protected void DisplayNextStep(string strQuestion, string strMessageKey)
        {
            if (strQuestion == null)
            {
                ShowErrorDialog(Resource("NoMoreQuestions"));
                return;
            }
            ShowStep("panelQuestionAnswer");
            ((Label)FindControl("labelQuestion")).Text = Server.HtmlEncode(strQuestion);
            ((TextBox)FindControl("txtAnswer")).Text = string.Empty;
            if (strMessageKey != null)
                ShowInlineError(Resource(strMessageKey));
        }

        #endregion

        #region Messages

        protected string Resource(string strKey)
        {
            return Convert.ToString(GetLocalResourceObject(strKey), CultureInfo.CurrentCulture);
        }

        protected void ShowInlineError(string strMessage)
        {
            FindControl("rowInlineError").Visible = true;
            ((Label)FindControl("labelError")).Text = strMessage;
        }

        private void ShowMessage(string strImage, string strMessage)
        {
            ShowStep("panelMessage");
            foreach (string strId in new string[] { "imgError", "imgWarning", "imgSuccess" })
                FindControl(strId).Visible = (strId == strImage);
            ((Label)FindControl("labelMessage")).Text = strMessage;
            FindControl("btTryAgain").Visible = (strImage != "imgSuccess");
        }

        protected void ShowErrorDialog(string strMessage)
        {
            ShowMessage("imgError", strMessage);
        }

        protected void ShowErrorDialog(string strMessage, string strTitle)
        {
            ShowMessage("imgError", strTitle + ": " + strMessage);
        }

        protected void ShowSuccess(string strMessage)
        {
            ShowMessage("imgSuccess", strMessage);
        }

        protected void ShowLockedAccountError(SSPRUserLockoutException oException)
        {
            ShowMessage("imgWarning", string.Format(CultureInfo.CurrentCulture, Resource("AccountLockedOut"), oException.Username));
            FindControl("btTryAgain").Visible = false;
        }

        /// <summary>
        /// Ends the page: the close step, which closes the window it runs in.
        /// </summary>
        protected void ShowClosePopup()
        {
            ShowStep("panelClose");
        }

        protected void LogException(Exception oException)
        {
            Trace.Warn("ResetClient", oException.ToString());
            Console.Error.WriteLine(oException);
        }

        #endregion

        #region Session values

        protected int GetSessionVariable(string strKey)
        {
            return Session[strKey] == null ? 0 : (int)Session[strKey];
        }

        protected void IncrementSessionVariable(string strKey)
        {
            Session[strKey] = GetSessionVariable(strKey) + 1;
        }

        protected void ClearSessionVariable(string strKey)
        {
            Session.Remove(strKey);
        }

        #endregion
    }
}
