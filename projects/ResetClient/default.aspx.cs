/*
 * Drives a multi-step self-service page: the user enters a username, answers security questions,
 * chooses between password reset and unlock instructions, then sets a new password. Page_Load
 * reads app settings to hide optional steps and size the popup, and uses the InitPage session flag
 * to detect a repeated first load. The button handlers call the Ssprops singleton, then move
 * between steps with GoToTab or DisplayNextStep. A session counter (CantVerifyCount) records
 * failed answers; btSkip and btResetPassword read it to choose their path. Most handlers rethrow
 * ThreadAbortException, send SSPRUserLockoutException to ShowLockedAccountError where caught, and
 * log and show anything else.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;

using Dorvinor.vgoSSR.SSPRResources;

namespace ResetClient
{
    public partial class _default : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a present value equal to "no" in any letter case hides the step, so "No"
                // hides it while a missing value or "false" leaves it shown.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["ShowUsernameStep"]) == false && ConfigurationManager.AppSettings["ShowUsernameStep"].ToLower() == "no")
                    HideInPanel(panelUsername);
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["ShowUnlockStep"]) == false && ConfigurationManager.AppSettings["ShowUnlockStep"].ToLower() == "no")
                    HideInPanel(panelResetOrUnlock);

                // On a first GET the flag is set; if it is already set, this session has opened
                // the page before, and the user gets InvalidSessionMessage instead of a fresh
                // start. btCancel clears the flag.
                if (IsPostBack == false)
                {
                    if (HttpContext.Current.Session[InitPage] == null)
                        HttpContext.Current.Session[InitPage] = true;
                    else
                    {
                        var resource = GetLocalResourceObject("InvalidSessionMessage");
                        ShowErrorDialog(Convert.ToString(resource, CultureInfo.CurrentCulture));
                    }
                }

                // Popup sizes stay at whatever BasePage holds unless a non-empty setting overrides
                // them.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["PopupPageHeight"]) == false)
                    this.PopupPageHeight = ConfigurationManager.AppSettings["PopupPageHeight"];
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["PopupPageWidth"]) == false)
                    this.PopupPageWidth = ConfigurationManager.AppSettings["PopupPageWidth"];
            }
            catch (SSPRConfigException ex)
            {
                var resource = GetLocalResourceObject("ConfigErrorMessage");
                // The ConfigErrorMessage resource is used as a format string, with the failing
                // setting's name placed in it.
                ShowErrorDialog(String.Format(CultureInfo.CurrentCulture, Convert.ToString(resource, CultureInfo.CurrentCulture), ex.SettingName), "Configuration Error");
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException is raised by Response.Redirect and
                // trying to catch this causes the thread to be aborted
                throw;
            }
            catch (Exception ex)
            {
                // Catch, log, and display all other errors
                LogException(ex);
                ShowErrorDialog(ex.Message, "Unexpected Error");
            }
        }

        protected void btOK_Click(object sender, EventArgs e)
        {
          // The trimmed, filtered value is written back to the textbox, so the lookup and any
          // later postback see the same text.
          txtUsername.Text = WebUtility.FilterInput(txtUsername.Text.Trim());

          // A username that is empty after trimming and filtering does nothing and shows no
          // message.
          if (txtUsername.Text.Length > 0)
          {
            try
            {
               String question;
               
               // The inner try shows a failed question lookup as an inline error so the user can
               // retype the name; other exceptions reach the outer dialog handler.
               try
               {
                  question = Ssprops.Instance.GetQuestionForUser(txtUsername.Text);
                  this.DisplayNextStep(question, null);
               }
               catch (ThreadAbortException)
               {
                  throw;
               }
               catch (SSPRDataException)
               {
                  var resource = GetLocalResourceObject("QuestionLookupFailed");
                  ShowInlineError(Convert.ToString(resource, CultureInfo.CurrentCulture));
               }
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException is raised by Response.Redirect and
                // trying to catch this causes the thread to be aborted
                throw;
            }
            catch (Exception ex)
            {
                // Catch, log, and display all other errors
                LogException(ex);
                ShowErrorDialog(ex.Message, "Unexpected Error");
            }
          }
        }

        /// <summary>
        /// Any state other than the reset radio being checked, including neither being checked,
        /// leads to tab 3.
        /// </summary>
        protected void btNext_Click(object sender, EventArgs e)
        {
          if (rbResetPassword.Checked)
             GoToTab(0);       // resetpass
          else
             GoToTab(3);       // goto unlock instructions
        }

        protected void btAnswer_Click(object sender, EventArgs e)
        {
           try
           {
              // A correct answer resets the failure counter, so a later reset uses
              // ChangePasswordForAuthUser rather than ChangePassword.
              if (Ssprops.Instance.VerifyUserAnswer(this.Username, this.QuestionNumber, txtAnswer.Text))
              {
                 this.ClearSessionVariable(this.CantVerifyCount);
                 this.GoToTab(1);
              }
              else
              {
                 // A wrong answer is counted twice, in the session counter and through Ssprops
                 // against the user.
                 this.IncrementSessionVariable(this.CantVerifyCount);
                 Ssprops.Instance.IncrementAttemptsOnUser(this.Username);

                 // Unlike the Show* settings, this comparison is case-sensitive: "Yes" takes the
                 // same-question branch.
                 if (ConfigurationManager.AppSettings["AskNextQuestion"] == "yes")
                 {
                    // try again with the next question
                    String nextQuestion = Ssprops.Instance.GetQuestionForUser(this.Username);

                    // A null question means none are left, so the flow ends in an error dialog.
                    if (nextQuestion != null)
                       this.DisplayNextStep(nextQuestion, "InvalidAnswerAskForNext");
                    else
                    {
                       var resource = GetLocalResourceObject("NoMoreQuestions");
                       ShowErrorDialog(Convert.ToString(resource, CultureInfo.CurrentCulture));
                    }
                 }
                 else
                 {
                    // try again with the same question
                    var resource = GetLocalResourceObject("IncorrectAnswerTryAgain");
                    ShowInlineError(Dorvinor.vgoSSR.SSPRResources.Branding.Brand(Convert.ToString(resource, CultureInfo.CurrentCulture)));
                 }
              }
           }
           catch (ThreadAbortException)
           {
               // ThreadAbortException is raised by Response.Redirect and
               // trying to catch this causes the thread to be aborted
               throw;
           }
           catch (SSPRUserLockoutException ex)
           {
               ShowLockedAccountError(ex);
           }
           catch (Exception ex)
           {
               // Catch, log, and display all other errors
               LogException(ex);
               ShowErrorDialog(ex.Message, "Unexpected Error");
           }
        }

        protected void btSkip_Click(object sender, EventArgs e)
        {
           try
           {
              // The failure counter picks the path. With 0, skip goes straight to tab 1. With 1,
              // skip asks the next question if there is one, else goes to tab 1. With 2 or more,
              // skip records an attempt on the user and then goes to tab 1.
              int qcount = this.GetSessionVariable(this.CantVerifyCount);
              if (qcount < 1)
                 this.GoToTab(1);
              else if (qcount == 1)
              {
                 String nextQuestion = Ssprops.Instance.GetQuestionForUser(this.Username);

                 if (nextQuestion != null)
                     this.DisplayNextStep(nextQuestion, "AskNextQuestion");
                 else
                   this.GoToTab(1);
              }
              else
              {
                 Ssprops.Instance.IncrementAttemptsOnUser(this.Username);
                 this.GoToTab(1);
              }
           }
           catch (ThreadAbortException)
           {
               // ThreadAbortException is raised by Response.Redirect and
               // trying to catch this causes the thread to be aborted
               throw;
           }
           catch (SSPRUserLockoutException ex)
           {
               ShowLockedAccountError(ex);
           }
           catch (Exception ex)
           {
               // Catch, log, and display all other errors
               LogException(ex);
               ShowErrorDialog(ex.Message, "Unexpected Error");
           }
        }

        protected void btResetPassword_Click(object sender, EventArgs e)
        {
           // When the required-field or compare validators fail, nothing is sent to Ssprops and
           // the page just shows the validator messages.
           if (Page.IsValid)
           {
              try
              {
                 // The initial true is always overwritten, since both branches assign result.
                 bool result = true;

                 // A count of 1 or more, meaning at least one wrong answer since the last correct
                 // one, selects ChangePassword. Otherwise ChangePasswordForAuthUser is used.
                 if (this.GetSessionVariable(this.CantVerifyCount) >= 1)
                    result =  Ssprops.Instance.ChangePassword(this.Username, txtNewPassword.Text);
                 else
                    result = Ssprops.Instance.ChangePasswordForAuthUser(this.Username, txtNewPassword.Text);
                 
                 // A false result, with no exception, is reported inline as a password rules error
                 // so the user can pick another password on the same step.
                 if (result == false)
                 {
                    var resource = GetLocalResourceObject("PasswordRulesValidationError");
                    ShowInlineError(Convert.ToString(resource, CultureInfo.CurrentCulture));
                 }
                 else
                 {
                    var resource = GetLocalResourceObject("ResetPasswordSuccess");
                    // The success resource is a format string that receives the new password text.
                    ShowSuccess(String.Format(CultureInfo.CurrentCulture, Convert.ToString(resource, CultureInfo.CurrentCulture), txtNewPassword.Text));
                 }
              }
              catch (ThreadAbortException)
              {
                  // ThreadAbortException is raised by Response.Redirect and
                  // trying to catch this causes the thread to be aborted
                  throw;
              }
              catch (SSPRUserLockoutException ex)
              {
                  ShowLockedAccountError(ex);
              }
              catch (Exception ex)
              {
                  // Catch, log, and display all other errors
                  LogException(ex);
                  ShowErrorDialog(ex.Message, "Unexpected Error");
              }
           }
        }

        protected void btTryAgain_Click(object sender, EventArgs e)
        {
           try
           {
              // Try again sends the user back to tab 0, the same step btNext uses for reset.
              this.GoToTab(0);
           }
           catch (ThreadAbortException)
           {
               // ThreadAbortException is raised by Response.Redirect and
               // trying to catch this causes the thread to be aborted
               throw;
           }
           catch (Exception ex)
           {
               // Catch, log, and display all other errors
               LogException(ex);
               ShowErrorDialog(ex.Message, "Unexpected Error");
           }
        }

        protected void btCancel_Click(object sender, EventArgs e)
        {
           try
           {
               // Clearing the flag lets the next first load of the page start without the
               // invalid-session message.
               HttpContext.Current.Session[InitPage] = null;
               ShowClosePopup();
           }
           catch (ThreadAbortException)
           {
               // ThreadAbortException is raised by Response.Redirect and
               // trying to catch this causes the thread to be aborted
               throw;
           }
           catch (Exception ex)
           {
               // Catch, log, and display all other errors
               LogException(ex);
               ShowErrorDialog(ex.Message, "Unexpected Error");
           }
        }
    }
}
