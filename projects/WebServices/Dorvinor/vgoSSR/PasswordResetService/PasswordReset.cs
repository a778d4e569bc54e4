/*
 * Exposes password reset as ASP.NET web methods built around one ResetInterview per caller, stored
 * in session state under SESSION_KEY and driven through the shared reset service taken in the
 * constructor. resetPasswordStart discards any earlier interview, looks up the user and runs
 * firstStep. resetUserQuestion, resetUserAnswer and resetUserFinish then call nextQuestionStep,
 * answerStep and finalStep in turn, while resetUserCancel and resetUserTimeout stop early. After a
 * step, the interview's State decides whether endResetInterview quits it. The interview methods
 * report errors as failed ResetOperationResult messages, and the remaining methods answer
 * session-free questions about a user's enrollment, lockout, bypass count and cache entry.
 */
using System;
using Dorvinor.vgoSSR.PasswordResetService;

namespace Dorvinor.vgoSSR.PasswordResetService
{
    using System.Web.Services;
    using System.ComponentModel;
    using ResetService;
    using ResetService.Reset;
    using ResetService.Management;
    using System.Collections.Generic;

    /// <summary>
    /// Summary description for PasswordReset.
    /// </summary>
    [WebService(Namespace="http://www.dorvinor.com/", Description="The v-GO Self Service Password Reset, Reset Request Service Interface.")]
    public class PasswordReset : System.Web.Services.WebService
    {
        /// <summary>
        /// Session key holding the caller's ResetInterview; only createResetInterview writes it,
        /// and getResetInterview reads it.
        /// </summary>
        private readonly string SESSION_KEY = "RESET_SESSION";
        /// <summary>
        /// Shared reset service used for user lookups; set once per request instance by
        /// initializeResetService.
        /// </summary>
        private Dorvinor.vgoSSR.ResetService.Service resetService;

        public PasswordReset()
        {
            //CODEGEN: This call is required by the ASP.NET Web Services Designer
            InitializeComponent();
            // Runs per request, because ASP.NET creates a new web service instance for each call.
            initializeResetService();
        }

        #region Component Designer generated code

        //Required by the Web Services Designer 
        private IContainer components = null;

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);		
        }
        #endregion

        protected void initializeResetService()
        {
            // All instances share the service returned by getResetService; nothing is stored per
            // caller here.
            resetService = Dorvinor.vgoSSR.ResetService.Service.getResetService();
        }

        /// <summary>
        /// Returns the reset request interview si session exists.
        /// </summary>
        /// <returns>The user's reset interview or null if not found.</returns>
        public ResetInterview getResetInterview()
        {
            // A brand-new session cannot hold an interview yet, so it returns null without reading
            // the session.
            if (Session.IsNewSession) return null;
            // The direct cast returns null for a missing key but throws if some other type was
            // stored under SESSION_KEY.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = (Dorvinor.vgoSSR.ResetService.Reset.ResetInterview)Session[SESSION_KEY];
            return theInterview;
        }

        /// <summary>
        /// Prepare a user reset request interview.
        /// </summary>
        /// <param name="user">User</param>
        /// <returns>The constructed reset interview.</returns>
        public ResetInterview createResetInterview(User user)
        {
            // A new interview replaces whatever was stored under SESSION_KEY; callers end the old
            // one first, as resetPasswordStart does.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = new Dorvinor.vgoSSR.ResetService.Reset.ResetInterview(user);
            Session[SESSION_KEY] = theInterview;
            return theInterview;
        }

        /// <summary>
        /// Ends a reset session that has been cancelled or timed out, but not successfully completed.
        /// This deletes session information, resets the user's status and
        /// clears the current session from the decache.
        /// </summary>
        public ResetInterview endResetInterview()
        {
            // Quits any stored interview and returns it, or null if none exists; the returned
            // object lets callers keep working with the ended interview.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview != null) theInterview.quitInterview();
            return theInterview;
        }


        /// <summary>
        /// Starts the password reset interview for a user.
        /// </summary>
        [WebMethod(Description="Start a password reset session for the specified user", MessageName="StartInterview", EnableSession=true)]
        public ResetOperationResult resetPasswordStart(ResetStartRequest start)
        {
            // result is set on every path below, by the try body or by one of the catch blocks.
            ResetOperationResult result = null;
            // Any interview left from an earlier start in this session is quit before a new one is
            // created.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = endResetInterview();

            try
            {
                // start.Label is the user name looked up in the reset service.
                User aUser = resetService.findUser(start.Label);

                if (aUser == null)
                {
                    // An unknown user is turned into UserNotEnrolledException so it flows through
                    // the matching catch below and ends the interview.
                    throw new UserNotEnrolledException();
                }

                // use stored value from the user object.
                if (aUser.Language != null)
                {
                    // The user's stored language overrides whatever language the caller sent, so
                    // the interview runs in the enrolled language.
                    start.Language = aUser.Language;
                }

                // The interview is stored in the session before firstStep runs, so it remains
                // stored even if firstStep throws.
                theInterview = createResetInterview(aUser);
                theInterview.firstStep(start);
                // The cast to object selects the success constructor; a plain string argument
                // would bind to ResetOperationResult(string), which builds a failed result.
                result = new ResetOperationResult((object)aUser.Language);
            }
            catch (InvalidUserStateException stateExc)
            {
                result = new ResetOperationResult(stateExc.Message);
                // Invalid user state ends the interview; an invalid reset state, caught next,
                // leaves it in place.
                endResetInterview();
            }
            catch (InvalidResetStateException stateExc)
            {
                result = new ResetOperationResult(stateExc.Message);
            }
            catch (UserNotEnrolledException notExc)
            {
                // ToString is used here, so the message includes the exception type and stack
                // trace rather than just its text.
                result = new ResetOperationResult(notExc.ToString());
                endResetInterview();
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult(unexpectedExc.Message);
                endResetInterview();
            }

            return result;
        }

        /// <summary>
        /// Obtains the next interviewer directed question (if any) in the current reset session.
        /// </summary>
        /// <returns>Null if this is the last question, or else the next question to ask. </returns>
        [WebMethod(Description="Get the next (which may be the first) question in a password reset session.", MessageName="GetNextQuestion", EnableSession=true)]
        public ResetOperationResult resetUserQuestion(ResetNextQuestionRequest next)
        {
            // Only works after resetPasswordStart has stored an interview in this session.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview==null)
            {
                return new ResetOperationResult("No Password Reset Session Active");
            }

            ResetOperationResult result = null;

            try
            {
                // The question may be null, and it is still wrapped as a successful result.
                SystemQuestion response = theInterview.nextQuestionStep();
                result = new ResetOperationResult(response);
            }
            catch (InvalidResetStateException stateExc)
            {
                // State errors here leave the interview active so the caller can keep going from a
                // valid step.
                result = new ResetOperationResult("Caught an InvalidResetStateException" + stateExc.ToString());
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult("Unexpected Failure" + unexpectedExc.ToString());
            }

            return result;
        }

        /// <summary>
        /// Submits the user's answer to the current interview question.
        /// </summary>
        /// <param name="response">The user's response to the current question.</param>
        /// <returns>The result of the operation.</returns>
        [WebMethod(Description="Answer the interview question during a password reset session", MessageName="SubmitResponseToQuestion", EnableSession=true)]
        public ResetOperationResult resetUserAnswer(ResetAnswerQuestionRequest response)
        {
            // An answer can be submitted only while an interview is stored for this session.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview == null)
            {
                return new ResetOperationResult("No Reset Session Active");
            }

            ResetOperationResult result = null;

            try
            {
                // answerStep moves the interview's State forward; on success the result carries no
                // data.
                theInterview.answerStep(response);
                result = new ResetOperationResult();
                // The interview is quit only when State ends in Completed_Declined or
                // Completed_Failed; any other state keeps it for the next step.
                switch (theInterview.State)
                {
                    case ResetState.Completed_Declined:
                    case ResetState.Completed_Failed:
                        endResetInterview();
                        break;
                }
            }
            catch (InvalidResetStateException stateExc)
            {
                // State and response errors keep the interview; only unexpected exceptions,
                // handled below, end it.
                result = new ResetOperationResult("Caught an InvalidResetStateException: " + stateExc.ToString());
            }
            catch (InvalidResetResponseException stateExc)
            {
                result = new ResetOperationResult("Caught an InvalidResetResponseException: " + stateExc.ToString());
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult("Unexpected Failure: " + unexpectedExc.ToString());
                endResetInterview();
            }

            return result;
        }

        /// <summary>
        /// Finish the reset questionnaire (if active), and perform the final processing.
        /// </summary>
        /// <param name="end">Information provided by the caller that collects interview results.</param>
        /// <returns>Success indicator, or an error code.</returns>
        [WebMethod(Description="Finish the reset Interview.  Submit a new password value", MessageName="FinishInterview", EnableSession=true)]
        public ResetOperationResult resetUserFinish(ResetFinishRequest end)
        {
            // The final step needs a stored interview from the earlier steps.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview == null)
            {
                return new ResetOperationResult("No Reset Session Active");
            }

            ResetOperationResult result = null;

            try
            {
                // The ServiceResult goes into Data through the object constructor, and its Status
                // is also copied into ErrorCode so callers can branch on a number.
                ServiceResult status = theInterview.finalStep(end);
                result = new ResetOperationResult(status);
                result.ErrorCode = status.Status;
                // Password_Change_Done, Request_Canceled and Password_Change_Fail are final and
                // end the interview; any other state after finalStep keeps it.
                if (theInterview.State == ResetState.Password_Change_Done ||
                    theInterview.State == ResetState.Request_Canceled ||
                    theInterview.State == ResetState.Password_Change_Fail)
                {
                    endResetInterview();
                }
            }
            catch (InvalidResetStateException stateExc)
            {
                // A state error keeps the interview, while any other exception ends it.
                result = new ResetOperationResult("Caught an InvalidResetStateException:" + stateExc.ToString());
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult("Unexpected Failure:" + unexpectedExc.ToString());
                endResetInterview();
            }

            return result;
        }

        /// <summary>
        /// Obtain the status of an interview.
        /// </summary>
        /// <returns>Information about an interview session.</returns>
        [WebMethod(Description="Obtain the status of the (current) password reset session.", MessageName="InterviewStatus", EnableSession=true)]
        public ResetOperationResult resetUserStatus()
        {
            // Reads status from the stored interview without changing it.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview == null)
            {
                return new ResetOperationResult("No Reset Session Active");
            }

            ResetOperationResult result = null;

            try
            {
                // The status snapshot is built from the interview at call time and returned as
                // Data.
                ResetSessionData status = new ResetSessionData(theInterview);
                result = new ResetOperationResult(status);
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult("Unexpected Failure:" + unexpectedExc.ToString());
            }

            return result;
        }

        /// <summary>
        /// Cancel the current interview.
        /// </summary>
        /// <returns>Information about an interview session.</returns>
        [WebMethod(Description="Cancel the (current) password reset session.", MessageName="CancelInterview", EnableSession=true)]
        public ResetOperationResult resetUserCancel()
        {
            // Cancelling needs a stored interview; without one, nothing is quit.
            Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
            if (theInterview == null)
            {
                return new ResetOperationResult("No Reset Session Active");
            }

            ResetOperationResult result = null;

            try
            {
                // The status is built after quitInterview, so it reports the quit interview's
                // state.
                theInterview.quitInterview();

                ResetSessionData status = new ResetSessionData(theInterview);
                result = new ResetOperationResult(status);
            }
            catch (Exception unexpectedExc)
            {
                result = new ResetOperationResult("Unexpected Failure: " + unexpectedExc.ToString());
            }
            finally
            {
                // Runs even when quitInterview or the status snapshot throws; endResetInterview
                // calls quitInterview on the same interview a second time.
                endResetInterview();
            }

            return result;
        }

        /// <summary>
        /// Timeout a session whose caller page has become unresponsive, so that
        /// the session data in the backing store can be cleaned up.
        /// </summary>
        /// <returns>Indicator of operation success.</returns>
        [WebMethod(Description="Logs the current password reset session.", MessageName="TimeoutInterview", EnableSession=true)]
        public ResetOperationResult resetUserTimeout()
        {
            try
            {
                // Both the session lookup and timeoutInterview are inside the try, so any failure
                // comes back as a failed result with the exception message.
                Dorvinor.vgoSSR.ResetService.Reset.ResetInterview theInterview = getResetInterview();
                if (theInterview != null) theInterview.timeoutInterview();
            }
            catch (Exception logExc)
            {
                return new ResetOperationResult(logExc.Message);
            }
            // Success is returned even when no interview existed.
            return new ResetOperationResult();
        }

        /// <summary>
        /// Checks to see if a user is enrolled.
        /// </summary>
        /// <param name="user">The LDAP username.</param>
        /// <returns>bool - true or false</returns>
        [WebMethod(Description="Returns whether a user is enrolled.", MessageName="IsEnrolled", EnableSession=true)]
        public bool IsEnrolled(string user)
        {
            if (user.Contains("\\"))
            {
                string currentmachinedomain = SSPRHelper.BaseDomainObjectEnumerator.GetMachineDomain();
                if (currentmachinedomain.ToUpper() != user.Split('\\')[0].ToUpper())
				{
					return true;
				}
            }

            // Local-domain and unqualified names are looked up; unknown users give false, and
            // known users give their Provisioned flag.
            User u = resetService.findUser(user);
            if (u == null)
                return false;
            else
                return u.Provisioned;
        }

        [WebMethod(Description="Returns whether a user is locked out.", MessageName="IsLockedOut", EnableSession=true)]
        public bool IsLockedOut(string user)
        {
            // A user counts as locked out only while UserLockoutTime is later than the current
            // local time; unknown users give false.
            User u = resetService.findUser(user);
            if (u == null)
                return false;
            else
                return u.UserLockoutTime > DateTime.Now;
        }

        [WebMethod(Description = "Returns whether a user is locked out.", MessageName = "IsNTServiceRunning", EnableSession = true)]
        public bool IsNTServiceRunning()
        {
            // Delegates to the reset service's static check and needs no session or user.
            return Dorvinor.vgoSSR.ResetService.Service.IsNTServiceRunning();
        }

        [WebMethod(Description="Returns the count of user bypassenrollment.", MessageName="GetUserByPassCount", EnableSession=false)]
        public int GetUserByPassCount(string szUsername)
        {
            // Unknown users report 0.
            User u =  Dorvinor.vgoSSR.ResetService.Service.getResetService().findUser(szUsername);
            if (u == null)
                return 0;
            else
                return u.UserEnrollmentByPassCount;
        }

        [WebMethod(Description="Increments the  bypassenrollment.", MessageName="UpdateByPassCount", EnableSession=false)]
        public void UpdateByPassCount(string szUsername)
        {
            // Unknown users are ignored, with no error reported to the caller.
            User u = Dorvinor.vgoSSR.ResetService.Service.getResetService().findUser(szUsername);
            if (u == null)
                return;
            else
            {
                // The count is increased on the cached user and then written back through
                // StoreUser, so the new value persists.
                u.UserEnrollmentByPassCount++;
                u.StoreUser();
            }
        }

        [WebMethod(Description="Remove the user from cache.", MessageName="RemoveUserFromCache", EnableSession=false)]
        public void RemoveUserFromCache(string szUsername)
        {
            // A user that the lookup does not find is silently ignored.
            User u = Dorvinor.vgoSSR.ResetService.Service.getResetService().findUser(szUsername);
            if (u == null)
                return;
            else
            {
                Dorvinor.vgoSSR.ResetService.Service service = Dorvinor.vgoSSR.ResetService.Service.getResetService();

                // Removes the found user object from the service's Users collection; nothing else
                // about the user is changed.
                service.Users.Remove(u);

            }
        }

        [WebMethod(Description="Get allowed force enrollment.", MessageName="GetForceByPassCount", EnableSession=false)]
        public int GetForceByPassCount()
        {
            // Reads the allowed bypass count from the shared service's parameters.
            Dorvinor.vgoSSR.ResetService.Service service = Dorvinor.vgoSSR.ResetService.Service.getResetService();

            // When getResetService yields null, a fixed value of 3 is returned instead.
            if (service == null)
                return 3;
            return service.ServiceParameters.ByPassForceEnrollmentCount;
        }


    }
}
