/*
 * Exposes user enrollment as ASP.NET web methods that keep one EnrollmentInterview per caller in
 * session state under SESSION_KEY. A client calls StartEnrollment to find or create the user and
 * store a started interview. It then drives the interview with AuthenticateToConnector,
 * GetNextQuestion, AnswerQuestion and RemoveQuestionForSecurity, and ends it with FinishEnrollment
 * or CancelEnrollment, which abandon the whole ASP.NET session. Session-bound methods return a
 * failed EnrollmentOperationResponse when no interview is stored. Methods marked
 * EnableSession=false (languages, enrollment check, parameter and question searches) work only
 * from the shared reset service, the settings or the request object they are given.
 */
using System;
using Dorvinor.vgoSSR.ResetService;


namespace Dorvinor.vgoSSR.EnrollmentService
{
    using System.Web.Services;
    using System.ComponentModel;
    using Dorvinor.vgoSSR.ResetService.Enrollment;
    using Dorvinor.vgoSSR.ResetService.Management;
    using SSPRResources;
    using Connectors;
    using System.Collections.Generic;

    /// <summary>
    /// Manages user enrollment for v-GO Self Service Password Reset
    /// </summary>
    [WebService(Namespace="http://www.dorvinor.com/", Description="The v-GO Self Service User Enrollment Service Interface.")]
    public class Enrollment : System.Web.Services.WebService
    {
        /// <summary>
        /// Session key under which the caller's EnrollmentInterview is stored between web method
        /// calls; every session-bound method reads it through getEnrollmentSession.
        /// </summary>
        private const string SESSION_KEY = "ENROLLMENT_SESSION";
        
        #region Component Designer generated code
        
        //Required by the Web Services Designer 
        private IContainer components = null;

        #endregion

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

        /// <summary>
        /// Shared reset service, fetched once per web service instance in the constructor and used
        /// for user lookup and creation.
        /// </summary>
        Service m_oService;

        private void InitializeComponent()
        {
        }

        public Enrollment()
        {
            InitializeComponent();
            // Each request builds a new Enrollment instance, so this runs per call; per-caller
            // state lives only in the session, not in fields.
            m_oService = Service.getResetService();
        }

        /// <summary>
        /// Returns null both when nothing is stored under SESSION_KEY and when the stored object is
        /// not an EnrollmentInterview, because of the "as" cast.
        /// </summary>
        private EnrollmentInterview getEnrollmentSession() {
            return (Session[SESSION_KEY] as EnrollmentInterview);
        }

        /// <summary>
        /// Cancels any stored interview first, then abandons the ASP.NET session, which drops every
        /// session value for the caller and not just SESSION_KEY.
        /// </summary>
        private void endEnrollmentSession() {
            EnrollmentInterview interview = getEnrollmentSession();
            if (interview != null) {
                interview.Cancel();
            }
            Session.Abandon();
        }

        /// <summary>
        /// Start an enrollment session.
        /// </summary>
        [WebMethod(Description="Start a enrollment session for the specified user", MessageName="StartEnrollment", EnableSession=true)]
        public EnrollmentOperationResponse StartEnrollment(string szUsername, 
                                                            EnrollmentActivity nActivity, 
                                                            String szEmail, 
                                                            String langCode)
        {
            // A second StartEnrollment in the same session is refused rather than replacing the
            // running interview; the caller must finish or cancel first.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview != null) return new EnrollmentOperationResponse("Enrollment already started.");

            try
            {
                // Enrollment works for users the service does not know yet: an unknown name
                // creates a new user instead of failing.
                User aUser = m_oService.findUser(szUsername);
                if (aUser==null)
                {
                    aUser = m_oService.createUser(szUsername);
                }

                // Email is set after construction but before Start, and the interview is stored in
                // the session only after Start returns, so a Start that throws never leaves a
                // half-started interview under SESSION_KEY.
                theInterview = new EnrollmentInterview(aUser, nActivity, langCode);
				theInterview.Email = szEmail;
                theInterview.Start();
                Session[SESSION_KEY] = theInterview;
            }
            catch (InvalidEnrollmentStateException stateExc)
            {
                // On failure the session is abandoned as well, so a retry starts from a clean
                // session.
                endEnrollmentSession();
                return new EnrollmentOperationResponse("Caught an InvalidEnrollmentStateException: " + stateExc.Message);
            }
            catch (Exception unexpectedExc)
            {
                endEnrollmentSession();
                return new EnrollmentOperationResponse("Unexpected Failure: " + unexpectedExc.Message);
            }

            // Success carries no data; the caller fetches questions with GetNextQuestion next.
            return new EnrollmentOperationResponse(true);
        }
        
        [WebMethod(Description="Authenticates a user to a connector", EnableSession=true)]
        public EnrollmentOperationResponse AuthenticateToConnector(string username, string password) {
            // Requires an interview created by StartEnrollment in this session.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview == null) {
                return new EnrollmentOperationResponse("Enrollment session has expired.");
            }
                        
            try {
                // After connector authentication the interview's Start is run again, so later
                // questions reflect the authenticated connector.
                theInterview.AuthenticateToConnector(username, password);
                theInterview.Start();
                return new EnrollmentOperationResponse(true);
            }
            catch (Exception e) {
                // Any failure is reported by message only; the interview stays in the session so
                // the caller can retry authentication.
                return new EnrollmentOperationResponse(e.Message);
            }
        }

        /// <summary>
        /// Obtains the next interviewer directed question (if any) in the current enrollment session.
        /// </summary>
        /// <returns>Null if this is the last question, or else the next question to ask. </returns>
        [WebMethod(Description="Get the next (which may be the first) question in a user enrollment session.", MessageName="GetNextQuestion", EnableSession=true)]
        public EnrollmentOperationResponse GetNextQuestion()
        {
            // Each session-bound method repeats this check and reports a failed response instead
            // of throwing when no interview exists.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview==null)
            {
                return new EnrollmentOperationResponse("No Enrollment Session Active");
            }

            try
            {
                // The question, or null, is wrapped as response data; a null question still yields
                // a successful response.
                SystemQuestion response = theInterview.GetNextQuestion();
                return new EnrollmentOperationResponse(response);
            }
            catch (InvalidEnrollmentStateException stateExc)
            {
                return new EnrollmentOperationResponse("Caught an InvalidEnrollmentStateException: " + stateExc.Message);
            }
            catch (Exception unexpectedExc)
            {
                return new EnrollmentOperationResponse("Unexpected Failure: " + unexpectedExc.Message);
            }
        }

        /// <summary>
        /// Answer or skip an interview question
        /// </summary>
        /// <param name="oAnswer">User answer for a question.</param>
        [WebMethod(Description="Answer (or skip) a question", MessageName="AnswerQuestion", EnableSession=true)]
        public EnrollmentOperationResponse AnswerQuestion(EnrollmentAnswer oAnswer)
        {
            // Requires an active interview; skipping a question is expressed through the
            // EnrollmentAnswer itself, not a separate method.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview==null)
            {
                return new EnrollmentOperationResponse("No Enrollment Session Active");
            }

            // This call has no try/catch here, so an exception from the interview reaches the web
            // services framework instead of becoming a failed response.
            theInterview.AnswerQuestion(oAnswer);
            return new EnrollmentOperationResponse(true);
        }
        

        /// <summary>
        /// End the enrollment session.
        /// </summary>
        [WebMethod(Description="Ends the user enrollment session.", MessageName="FinishEnrollment", EnableSession=true)]
        public EnrollmentOperationResponse FinishEnrollment()
        {
            // Finishing needs a stored interview; with none, nothing is ended.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview==null)
            {
                return new EnrollmentOperationResponse("No Enrollment Session Active");
            }

            try
            {
                // Finish runs before the session is ended, so if Finish throws, the interview
                // remains stored and the caller can retry or cancel.
                theInterview.Finish();
                endEnrollmentSession();
            }
            catch (InvalidEnrollmentStateException stateExc)
            {
                // Failure text here uses ToString, which includes the exception type and stack
                // trace, unlike StartEnrollment, which reports only Message.
                return new EnrollmentOperationResponse("Caught an InvalidEnrollmentStateException: " + stateExc.ToString());
            }
            catch (Exception unexpectedExc)
            {
                return new EnrollmentOperationResponse("Unexpected Failure: " + unexpectedExc.ToString());
            }

            return new EnrollmentOperationResponse(true);
        }

        /// <summary>
        /// End the enrollment session.
        /// </summary>
        [WebMethod(Description="Cancel the current user enrollment session.", MessageName="CancelEnrollment", EnableSession=true)]
        public EnrollmentOperationResponse CancelEnrollment()
        {
            // Succeeds even when no interview exists, because endEnrollmentSession tolerates a
            // missing interview and still abandons the session.
            endEnrollmentSession();
            return new EnrollmentOperationResponse(true);
        }

        /// <summary>
        /// Returns the available languages for the enrollment questions.
        /// </summary>
        /// <returns>Operation result.</returns>
        [WebMethod(Description="Returns the available languages for the enrollment questions.", EnableSession=false)]
        public EnrollmentOperationResponse GetAvailableLanguages() 
        {
            // Runs without session state, so it reflects service-wide configuration rather than
            // any caller's interview.
            List<Language> availableLanguages = new List<Language>();
            
            // if the connector is fully implemented
            ISSPRConnector connector = Service.getResetService().Connector;
            // With a connector, the connector's language codes decide availability; each code is
            // resolved through the settings loaded from the application base directory.
            if (connector != null)
            {
                string currentDir = System.AppDomain.CurrentDomain.BaseDirectory;
                Settings s = Settings.GetInstance(currentDir);
                foreach(string lang in connector.AvailableLanguages)
                {
                    // Codes the connector reports but the settings do not define give null and are
                    // skipped rather than returned.
                    Language languageToAdd = s.Languages[lang];
                    if (languageToAdd != null)
                    {
                        availableLanguages.Add(languageToAdd);
                    }
                }
            }
    
            // if the connector is not fully implemented, all languages for which
            // question prompts exist are considered available.
            else
            {
                // Without a connector, a language counts as available only if it has as many
                // available localized questions as there are available neutral questions.
                SystemQuestionList questions = Service.getResetService().questionList;
                int neutralCount = 0;
                // Only questions whose Status is Available are counted; other neutral questions do
                // not raise the bar a language must meet.
                foreach(SystemQuestion sq in questions.NeutralQuestions)
                {
                    if (sq.Status == QuestionStatus.Available) {
                        neutralCount++;
                    }
                }

                // get language list
                string currentDir = System.AppDomain.CurrentDomain.BaseDirectory;
                // Every language defined in the settings is checked, not just those a connector
                // names.
                Settings s = Settings.GetInstance(currentDir);
                foreach(Language language in s.Languages)
                {
                    int count = 0;
                    // The false argument is passed through to GetLocalizedQuestions unchanged;
                    // only the returned list's Available questions are counted below.
                    IList<SystemQuestion> localized = questions.GetLocalizedQuestions(language.LanguageCode, false);

                    foreach(SystemQuestion question in localized)
                    {
                        if (question.Status == QuestionStatus.Available) {
                            count++;
                        }
                    }

                    // Exact equality is required: with 5 available neutral questions, a language
                    // with 5 available localized ones is added, while one with 4 or 6 is left out.
                    if( count == neutralCount)
                    {
                        availableLanguages.Add(language);
                    }
                }
            }

            // An empty array is returned, still as success, when no language qualifies.
            return new EnrollmentOperationResponse(availableLanguages.ToArray());
        }

        [WebMethod(Description="Obtain the status of the current user enrollment session.", MessageName="GetEnrollmentSessionStatus", EnableSession=true)]
        public EnrollmentOperationResponse GetEnrollmentSessionStatus()
        {
            // Requires an interview; the status is a snapshot built from it at call time.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview==null)
            {
                return new EnrollmentOperationResponse("No Enrollment Session Active");
            }

            try
            {
                // Failures while building the snapshot are reported with the full exception text
                // from ToString.
                EnrollmentSessionData status = new EnrollmentSessionData(theInterview);
                return new EnrollmentOperationResponse(status);
            }
            catch (Exception unexpectedExc)
            {
                return new EnrollmentOperationResponse("Unexpected Failure: " + unexpectedExc.ToString());
            }
        }

        /// <summary>
        /// Returns a set of information about the current interview 
        /// such as how many questions are required, how many are optional
        /// and whether connector is in degredation mode.
        /// </summary>
        /// <returns>Parameters for the current interview.</returns>
        [WebMethod(Description="Returns interview parameters such as how many questions there are and the connector used.", EnableSession=true)]
        public EnrollmentOperationResponse GetInterviewParameters()
        {
            // Counts are read from the stored interview, so this is only meaningful after
            // StartEnrollment.
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview == null)
            {
                return new EnrollmentOperationResponse("No enrollment session active.");
            }
            // User-supplied counts start equal to the totals and are lowered once per question
            // answered externally; for example, 4 required questions with 1 External give
            // UserSuppliedRequiredQuestions 3.
            EnrollmentInterviewParameters ret = new EnrollmentInterviewParameters();
            ret.TotalRequiredQuestions = theInterview.RequiredQuestions.Count;
            ret.TotalOptionalQuestions = theInterview.OptionalQuestions.Count;
            ret.MinRequiredQuestions = theInterview.MinRequiredQuestions;
            ret.UserSuppliedRequiredQuestions = ret.TotalRequiredQuestions;
            ret.UserSuppliedOptionalQuestions = ret.TotalOptionalQuestions;

            // Questions whose AnswerSource is External are left out of the user-supplied counts;
            // every other source counts as user-supplied.
            foreach(SystemQuestion sq in theInterview.RequiredQuestions)
            {
                if (sq.AnswerSource == AnswerSource.External)
                {
                    ret.UserSuppliedRequiredQuestions--;
                }
            }

            foreach(SystemQuestion sq in theInterview.OptionalQuestions)
            {
                if (sq.AnswerSource == AnswerSource.External)
                {
                    ret.UserSuppliedOptionalQuestions--;
                }
            }
            // ConnectorName stays at its default when the service has no connector, which tells
            // the caller no connector is in use.
            ISSPRConnector connector = Service.getResetService().Connector;
            if (connector != null)
            {
                ret.ConnectorName = connector.DisplayName;
            }

            return new EnrollmentOperationResponse(ret);
        }

        /// <summary>
        /// Checks to see if a user is enrolled.
        /// </summary>
        /// <param name="szUsername">The LDAP username.</param>
        /// <returns>true if the user is enrolled</returns>
        [WebMethod(Description="Returns whether a user is enrolled.", MessageName="IsUserEnrolled", EnableSession=false)]
        public bool IsUserEnrolled(string szUsername)
        {
            // An unknown user reports false; a known user is enrolled only if Provisioned is set,
            // so a user created by StartEnrollment but never provisioned also reports false.
            User u = m_oService.findUser(szUsername);
            if (u == null)
                return false;
            else
                return u.Provisioned;
        }

        /// <summary>
        /// Obtain parameters for the service
        /// </summary>
        [WebMethod(Description="Obtain Reset Service Parameters.", EnableSession=false)]
        public RequestResult GetServiceParameters(ParametersInfoRequest request)
        {
            try
            {
                // The request object performs its own lookup; any exception becomes a failed
                // RequestResult carrying only the exception message.
                return request.Execute();
            }
            catch (Exception excep)
            {
                return new RequestResult(excep.Message);
            }
        }

        /// <summary>
        /// Request a list of available questions that match
        /// specified search criteria.
        /// </summary>
        [WebMethod(Description="Returns the questions that match the search request.", EnableSession=false)]
        public RequestResult SearchForQuestions(QuestionsInfoRequest request)
        {
            try
            {
                // Same pattern as GetServiceParameters: the search runs in the request's Execute
                // and exceptions are turned into a failed result.
                return request.Execute();
            }
            catch (Exception excep)
            {
                return new RequestResult(excep.Message);
            }
        }
        
        [WebMethod(Description="Get the Acl for a question ", EnableSession=false)]
        public List<SSPRAcl> SearchForQuestionAcl(AclInfoRequest theRequest)
        {
            // Unlike the other query methods, an exception thrown by Execute is not caught here.
            RequestResult ret = theRequest.Execute();
            // On success, Item is cast to List<SSPRAcl>, so Execute must put exactly that type
            // there or the cast throws.
            if (ret.Succeeded == true)
                return (List<SSPRAcl>)ret.Item;

            // A failed request gives an empty list, so callers cannot tell a failure from a
            // question with no ACL entries.
            return new List<SSPRAcl>();
        }
        
        /// <summary>
        /// Speed user enrollment by allowing the
        /// caller to request alterations to the quetions list.
        /// </summary>
        [WebMethod(Description="Remove a question from user list for security", EnableSession=true)]
        public EnrollmentOperationResponse RemoveQuestionForSecurity( SystemQuestion theQuestion)
        {
            EnrollmentInterview theInterview = getEnrollmentSession();
            if (theInterview==null)
            {
                return new EnrollmentOperationResponse("No Enrollment Session Active");
            }
            
            // Delegates to the interview, which decides how the question list changes; no error
            // handling wraps this call.
            theInterview.RemoveQuestionForSecurity(theQuestion);
            return new EnrollmentOperationResponse(true);
        }
    }
}
