using System;
using System.Net;
using System.Web;
using System.Web.SessionState;

namespace ResetClient
{
    /// <summary>
    /// The reset page's way to the reset interview: each call goes to the PasswordReset service
    /// through the ResetSvc proxy, with the proxy's session cookie kept in the user's session.
    /// </summary>
    public class Ssprops
    {
        private const string SESSION_COOKIES = "Ssprops.Cookies";
        private const string SESSION_USER = "Ssprops.User";
        private const string SESSION_QUESTION = "Ssprops.Question";

        private static readonly Ssprops s_oInstance = new Ssprops();

        private Ssprops()
        {
        }

        public static Ssprops Instance
        {
            get { return s_oInstance; }
        }

        private static HttpSessionState Session
        {
            get { return HttpContext.Current.Session; }
        }

        /// <summary>
        /// The proxy of the user's session, which carries the service's session cookie.
        /// </summary>
        private static ResetSvc.PasswordReset Service()
        {
            CookieContainer oCookies = Session[SESSION_COOKIES] as CookieContainer;
            if (oCookies == null)
            {
                oCookies = new CookieContainer();
                Session[SESSION_COOKIES] = oCookies;
            }
            ResetSvc.PasswordReset oService = new ResetSvc.PasswordReset();
            oService.CookieContainer = oCookies;
            return oService;
        }

        /// <summary>
        /// The user whose interview runs in this session.
        /// </summary>
        public string CurrentUser
        {
            get { return Session[SESSION_USER] as string; }
        }

        /// <summary>
        /// How many questions the user has been asked in this interview.
        /// </summary>
        public int QuestionNumber
        {
            get { return Session[SESSION_QUESTION] == null ? 0 : (int)Session[SESSION_QUESTION]; }
        }

        /// <summary>
        /// The next question for the user, starting the interview when none runs for the user;
        /// null when there is no question left.
        /// </summary>
        public string GetQuestionForUser(string strUsername)
        {
            ResetSvc.PasswordReset oService = Service();
            if (oService.IsLockedOut(strUsername))
                throw new SSPRUserLockoutException(strUsername);

            // A new interview starts for another user, and after one that ended (as a failed one
            // does).
            ResetSvc.ResetSessionData oRunning = oService.resetUserStatus().Item as ResetSvc.ResetSessionData;
            if (CurrentUser != strUsername || oRunning == null || oRunning.ResetInterviewState != ResetSvc.ResetState.Started)
            {
                ResetSvc.ResetStartRequest oStart = new ResetSvc.ResetStartRequest();
                oStart.Label = strUsername;
                oStart.IPAddress = HttpContext.Current.Request.UserHostAddress;
                oStart.Language = string.Empty;
                ResetSvc.ResetOperationResult oStarted = oService.resetPasswordStart(oStart);
                if (!oStarted.Succeeded)
                    throw new SSPRDataException(oStarted.ResultInfo);
                Session[SESSION_USER] = strUsername;
                Session[SESSION_QUESTION] = 0;
            }

            ResetSvc.ResetOperationResult oNext = oService.resetUserQuestion(new ResetSvc.ResetNextQuestionRequest());
            ResetSvc.SystemQuestion oQuestion = oNext.Item as ResetSvc.SystemQuestion;
            if (!oNext.Succeeded || oQuestion == null)
                return null;
            Session[SESSION_QUESTION] = QuestionNumber + 1;
            return oQuestion.QuestionText;
        }

        /// <summary>
        /// Answers the question asked; true once the answers given prove who the user is.
        /// </summary>
        public bool VerifyUserAnswer(string strUsername, int nQuestionNumber, string strAnswer)
        {
            ResetSvc.PasswordReset oService = Service();
            ResetSvc.ResetAnswerQuestionRequest oAnswer = new ResetSvc.ResetAnswerQuestionRequest();
            oAnswer.Answer = strAnswer;
            if (!oService.resetUserAnswer(oAnswer).Succeeded)
                throw new SSPRDataException("The answer was not taken.");

            ResetSvc.ResetOperationResult oStatus = oService.resetUserStatus();
            ResetSvc.ResetSessionData oSession = oStatus.Item as ResetSvc.ResetSessionData;
            // An interview that failed is ended by the service; the next question starts a new one.
            return oStatus.Succeeded && oSession != null && oSession.ResetInterviewState == ResetSvc.ResetState.Completed_Granted;
        }

        /// <summary>
        /// Counts a failed attempt: the service counts them in its interviews, and this reports a
        /// user whom they have locked out.
        /// </summary>
        public void IncrementAttemptsOnUser(string strUsername)
        {
            if (Service().IsLockedOut(strUsername))
                throw new SSPRUserLockoutException(strUsername);
        }

        /// <summary>
        /// Sets the new password of a user whose interview has not verified every answer.
        /// </summary>
        public bool ChangePassword(string strUsername, string strNewPassword)
        {
            return Finish(strUsername, strNewPassword, false);
        }

        /// <summary>
        /// Sets the new password of a user whose answers were verified.
        /// </summary>
        public bool ChangePasswordForAuthUser(string strUsername, string strNewPassword)
        {
            return Finish(strUsername, strNewPassword, false);
        }

        /// <summary>
        /// Unlocks the account of a user whose answers were verified, leaving the password.
        /// </summary>
        public bool UnlockAccount(string strUsername)
        {
            return Finish(strUsername, null, true);
        }

        private bool Finish(string strUsername, string strNewPassword, bool bUnlockOnly)
        {
            if (CurrentUser != strUsername)
                throw new SSPRDataException("No reset runs for " + strUsername + ".");
            ResetSvc.ResetFinishRequest oFinish = new ResetSvc.ResetFinishRequest();
            oFinish.NewPassword = strNewPassword;
            oFinish.UnlockAccountOnly = bUnlockOnly;
            ResetSvc.ResetOperationResult oResult = Service().resetUserFinish(oFinish);
            ResetSvc.ServiceResult oStatus = oResult.Item as ResetSvc.ServiceResult;
            if (!oResult.Succeeded || oStatus == null || oStatus.Status != 0)
                return false;
            Session[SESSION_USER] = null;
            return true;
        }
    }
}
