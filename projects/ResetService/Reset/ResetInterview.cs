using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Net.Mail;
using System.Security.Principal;
using System.Threading;
using Dorvinor.vgoSSR.Connectors;
using Dorvinor.vgoSSR.ResetService.Management;
using Dorvinor.vgoSSR.SSPRResources;
using UnManagedWindowsSDK;
namespace Dorvinor.vgoSSR.ResetService.Reset {
	/// <summary>
	/// Drives one self-service reset session for a single user. Steps must go in order: firstStep,
	/// then nextQuestionStep and answerStep in turns, then finalStep, or
	/// quitInterview/timeoutInterview to end early. Only one question may be pending at a time.
	/// </summary>
	public class ResetInterview {
		private User											user;
		private DateTime									sessionStart;
		private DateTime									sessionEnd;
		private IList 										questionPool;
		private ISSPRPasswordReset							m_oConnectorReset;
		private bool										m_bPending;
		private int											progressWeight;
		private int											numberWrong;
		private int											numberRight;
		private ResetState									state;
		private bool										exhaustedRequired;
		private int											questionIndex;
		private bool										bInterviewOver;
		private string										m_szHostAddress					= "";
		private SystemQuestion								m_oQuestion;

		public ResetInterview( ) {
		}

		public ResetInterview( User user ) {
			this.user			= user;
			this.sessionStart	= DateTime.Now;

			if( false == this.user.Provisioned ) {
				// The user is not provisioned for any questions
				throw new InvalidUserStateException( this.user );
			}

			this.state	= ResetState.Initialized;
		}

		public User User {
			get { return  this.user;}
			set { this.user = value;}
		}

		public DateTime SessionStart {
			get { return this.sessionStart;}
			set { this.sessionStart = value;}
		}

		public DateTime SessionEnd {
			get { return this.sessionEnd;}
			set { this.sessionEnd = value;}
		}

		public int ProgressWeight {
			get { return this.progressWeight;}
			set { this.progressWeight = value;}
		}

		public ResetState State {
			get { return this.state;}
			set { this.state = value;}
		}

		public string HostAddress{
			get { return this.m_szHostAddress; }
			set { this.m_szHostAddress = value; } 
		}

		public bool IsUsingConnector{
			get { return m_oConnectorReset != null; }
		}

		/// <summary>
		/// Initiates a new request to start the reset interview process.
		/// </summary>
		/// <param name="start">The ResetStartRequest instance.</param>
		public void firstStep( ResetStartRequest start ) {

			// Check that the reset session is in the correct state for this step.
			if( (this.state != ResetState.Initialized) ) {
				throw new InvalidResetStateException(this.state);
			}

			string evt = string.Format( "User '{0}' started a reset session.", user.Label );
			Syslog.SendInfo( evt, ResetService.Management.LogFilter.ResetStart );

			if(Service.getResetService().Connector != null) //IF USING CONNECTOR
			{
				Dictionary<InitialParameters, string> oArgumentsList = new Dictionary<InitialParameters,string>();

				if(user.ConnectorUsername!=null)
					oArgumentsList.Add(InitialParameters.Username, user.ConnectorUsername);

				if(start.Language!=null)
					oArgumentsList.Add(InitialParameters.Locale, start.Language);

				// The connector session is created once and reused if firstStep is entered again.
				if (m_oConnectorReset == null)
					m_oConnectorReset = Service.getResetService().Connector.CreatePasswordResetSession();

				m_oConnectorReset.Initialize(oArgumentsList);
			}

			setupQuestionLists(start.Language);
			// A user with no answered questions, or no connector question, cannot be interviewed.
			if (this.questionPool.Count == 0)
				throw new UserNotEnrolledException();

            // Copy IP address
			m_szHostAddress = start.IPAddress;

			// Update the session state.
			this.state = ResetState.Started;
		}

		/// <summary>
		/// Initiates a new request to get the next question to ask the user.
		/// </summary>
		/// <returns>An instance of the SystemQuestion class representing the target question.</returns>
		public SystemQuestion nextQuestionStep( ) {

			if (m_bPending)
			{
				//can't pull another question if there is one pending to be answered
				throw new InvalidResetStateException("Cannot request next question while there is a question pending an answer.");
			}


			// Check that the reset session is in the correct state for this step.
			switch( this.state ) {
			case ResetState.Unknown:
			case ResetState.Initialized:
				throw new InvalidResetStateException(this.state);
			case ResetState.Started:
				m_bPending = true;
				m_oQuestion = getNextQuestion();
				return m_oQuestion;
			case ResetState.Unlock_Account_Done:
			case ResetState.Completed_Granted:
			case ResetState.Completed_Failed:
			case ResetState.Password_Change_Done:
			case ResetState.Password_Change_Fail:
			case ResetState.Request_Canceled:
			case ResetState.TimedOut:
			default:
				throw new InvalidResetStateException(this.state);
			}
		}

		/// <summary>
		/// Initiates a new request to answer the current question.
		/// </summary>
		/// <param name="answer">The ResetAnswerQuestionRequest instance.</param>
		public void answerStep( ResetAnswerQuestionRequest answer ) {

			if (!m_bPending)
			{
				//can't answer a question if none is pending
				throw new InvalidResetStateException("Cannot answer question when there is no question pending.");
			}

			// Make sure we're being "answered" with the right thing here.
			if( false == answer.Skip ) {

                //NO CONNECTOR CASE
				if(IsUsingConnector == false)
				{
					// Send the answer to the user object.
					int nWeight = user.AnswerQuestion(m_oQuestion, answer.Answer);
					incrementWeight(nWeight);
				}
                // CONNECTOR CASE
				else
				{
					m_oConnectorReset.AnswerQuestion(ConvertToQuestion(m_oQuestion), answer.Answer);
					progressWeight = m_oConnectorReset.GetCurrentScore();
				}


				//just answered, remove quesstion from set
				questionPool.Remove(m_oQuestion);

                // With a connector, questions arrive one at a time. The next one is fetched only
                // after an answer has been given.
                if (IsUsingConnector)
                {
                    //get next question to see if there are any
                    Question oNewQuestion = m_oConnectorReset.GetNextQuestion();

                    if (null != oNewQuestion)
                    {
                        questionPool.Add(new SystemQuestion(oNewQuestion));
                    }
                }
			}
            //user skipped question:
			else {
				this.questionIndex++;
			}

			//we have run out of questions, so let's go back to the beginning again
			if (this.questionIndex >= this.questionPool.Count) 
				this.questionIndex = 0;

			// Evaluate state.
			updateInterviewState();

			// Pending is cleared last. If anything above throws, the question stays pending, and
			// neither nextQuestionStep nor finalStep can go on.
			m_bPending = false;
		}

		/// <summary>
		/// Initiates a new request to finish a session.
		/// </summary>
		/// <param name="end">The ResetFinishRequest instance.</param>
		/// <returns>An instance of the ServiceResult class representing the success/failure state of the password reset request.</returns>
		public ServiceResult finalStep( ResetFinishRequest end ) {
			// On a repeat call after a previous finalStep marked the interview over, any connector
			// session left open is released before trying again.
			if (this.bInterviewOver && IsUsingConnector)
			{
				//clean up if we are still here
				m_oConnectorReset.CleanUp();
				m_oConnectorReset = null;
			}

			this.bInterviewOver	= true;

			if (m_bPending)
			{
				// The request to set, reset, or change the password cannot complete because of a pending question.	
				throw new InvalidResetStateException("Cannot finalize interview because there is a question pending.");
			}

			switch( this.state ) {
			case ResetState.Unknown:
			case ResetState.Initialized:
			case ResetState.Started:
				// The request to set, reset, or change the password cannot complete because the question interview is not complete.
				throw new InvalidResetStateException(this.state);
			case ResetState.Unlock_Account_Done:
			case ResetState.Completed_Declined:
			case ResetState.Completed_Failed:
			case ResetState.Password_Change_Done:
				// The request to change or reset the password cannot complete because they have finished their session.
				throw new InvalidResetStateException(this.state);
			case ResetState.Completed_Granted:
			case ResetState.Password_Change_Fail:
				Service service = Service.getResetService();
				ServiceResult result = null;
			try {
					// Set or reset the password.
					result	= service.ResetPassword(user, end.NewPassword, end.UnlockAccountOnly);

					if ( result.Status == 0) {
						if (end.UnlockAccountOnly) {
							this.state = ResetState.Unlock_Account_Done;
						
							string evtU = string.Format( "User '{0}' successfully unlocked his/her account.", user.Label );
							Syslog.SendInfo(evtU, ResetService.Management.LogFilter.ResetSuccess);
							this.AlertAdmin_UnlockSuccess();
							this.AlertUser_UnlockSuccess();

						} else {
							this.state = ResetState.Password_Change_Done;

							string evtP = string.Format( "User '{0}' successfully reset his/her password.", user.Label );
							Syslog.SendInfo( evtP, ResetService.Management.LogFilter.ResetSuccess);
							this.AlertAdmin_ResetSuccess();
							this.AlertUser_ResetSuccess();
						}

					} else {
						// A nonzero status clears the over flag. quitInterview or a timeout will
						// then still log the session and remove the user. State stays
						// Completed_Granted or Password_Change_Fail, so finalStep can be retried.
						this.bInterviewOver = false;
					} 
				} catch (Exception e) {
					// A thrown reset moves the state to Password_Change_Fail. That state is
					// accepted by a later finalStep, so the reset can be retried.
					state	= ResetState.Password_Change_Fail;
					throw e;
				}

				if (this.state == ResetState.Unlock_Account_Done ||
					this.state == ResetState.Password_Change_Done ||
					this.state == ResetState.Password_Change_Fail || 
					this.state == ResetState.Request_Canceled) {

					// Only a successful reset writes the event and removes the user from the
					// active set. A failed one keeps the session so it can be retried.
					if (result.Status == 0) {
						user.WriteResetEvent(this);
						service.Users.Remove(this.User);

						//CONNECTOR CLEANUP
						if (IsUsingConnector)
						{
							m_oConnectorReset.CleanUp();
							m_oConnectorReset = null;
						}
					}

				}
				return result;
			default:
				// The request to change or reset the password cannot complete because the question interview is not in a recognized state.
				throw new InvalidResetStateException(this.state);
			}
		}

		public void quitInterview() {
			// Once finalStep or a timeout has run, the session is already recorded. Running again
			// would log and remove the user twice.
			if (this.bInterviewOver == true) {
				return;
			}


			switch (this.State) {
			case ResetState.Unknown:
			case ResetState.Initialized:
			case ResetState.Started:
			case ResetState.Completed_Granted:
				// Only sessions that have not reached a final outcome are marked cancelled. A
				// declined session keeps its state, so it is logged as a failed quiz.
				this.state = ResetState.Request_Canceled;
				break;
			}

			this.timeoutInterview();
		}

		public void timeoutInterview() {
			this.bInterviewOver		= true;
			this.sessionEnd			= DateTime.Now;
			// The pool is dropped, so any later nextQuestionStep or answerStep on this instance
			// fails.
			this.questionPool		= null;

			user.WriteResetEvent(this);

			Service service			= Service.getResetService();
			service.Users.Remove(this.User);

            //CONNECTOR CLEANUP
        	if (IsUsingConnector)
			{
				m_oConnectorReset.CleanUp();
				m_oConnectorReset = null;
			}

			string evt					= String.Empty;
			LogFilter evtType			= ResetService.Management.LogFilter.ResetCancel;

			if (state == ResetState.Completed_Declined || state == ResetState.Completed_Failed) {
				evt						= string.Format( "User '{0}' failed the reset quiz.", user.Label );
				evtType					= ResetService.Management.LogFilter.ResetFail;
			} else if (state == ResetState.Request_Canceled) {
				evt						= string.Format( "User '{0}' cancelled the reset session.", user.Label );
			} else {
				evt						= string.Format( "User '{0}' timed out the reset session.", user.Label );
			}

			if (evtType == ResetService.Management.LogFilter.ResetFail) {
				Syslog.SendWarning( evt, evtType );
			} else {
				Syslog.SendInfo( evt, evtType );
			}

			if (user.UserLockoutTime > DateTime.Now) {
				evt						= string.Format( "User '{0}' has been locked out!", user.Label );
				Syslog.SendWarning( evt, ResetService.Management.LogFilter.ResetLockedOut);
			}
		}

		/// <summary>
		/// Set up the user's pools of questions for their reset session.
		/// </summary>
		private void setupQuestionLists(string langCode)
		{
			this.questionPool		= new ArrayList();
			string userLang			= user.Language;

			if (IsUsingConnector == false)
			{
				// System questions
				SystemQuestionList systemQuestionList = Service.getResetService().questionList;
				
				ArrayList systemReqQuestions	= new ArrayList();
				ArrayList systemNonReqQuestions = new ArrayList();

				foreach (InterviewAnswer userAnswer in user.AnswerList) {
					SystemQuestion q = userAnswer.GetSystemQuestionObj();

					// When the user has a language, the localized copy of each question is used if
					// one exists. It is cloned before being updated so the shared system question
					// list is not changed.
					if (userLang != String.Empty) {
						SystemQuestion lq = systemQuestionList.find(userAnswer.SystemQuestionGUID, userLang);
						if (lq != null) {
							lq = (SystemQuestion)lq.Clone();
							lq.UpdateFromNeutralQuestion(q);
							q = lq;
						}
					}

					if (q.Required) {
						systemReqQuestions.Add(q);
					} else {
						systemNonReqQuestions.Add(q);
					}
				}

				// Required questions are added before non-required ones. Each group is shuffled
				// within itself, so every required question comes before any optional one.
				RandomlyAddQuestionsToPool(systemReqQuestions);
				RandomlyAddQuestionsToPool(systemNonReqQuestions);
			}
            else //CONNECTOR
			{
				//find out what is the first (available) question
				Dorvinor.vgoSSR.Connectors.Question oRecievedQuestion = m_oConnectorReset.GetNextQuestion();

				//there should be at least one question
                if (null == oRecievedQuestion)
                    throw new Exception("Could not get first question.");

				//save it for later
				questionPool.Add(new SystemQuestion(oRecievedQuestion));

				//all the rest of the questions should be gathered after submitting answers
			}
			
		}

		/// <summary>
		/// Adds the given questions (in arraylist) to the questionpool in the "extended" RandomlyOrdered fashion
		/// </summary>
		/// <param name="oQuestionList"></param>
		private void RandomlyAddQuestionsToPool(ArrayList oQuestionList)
		{
			// A new Random is created for each call and seeded from the clock. The two calls in
			// quick succession may get the same seed, but the two groups are still kept apart.
			Random oGenerator = new Random();

			while (0 < oQuestionList.Count)
			{
				int nIndex = oGenerator.Next(oQuestionList.Count);
				SystemQuestion oSingleQuestion = (SystemQuestion)oQuestionList[nIndex];
				this.questionPool.Add(oSingleQuestion);
				oQuestionList.RemoveAt(nIndex);			
			}

		}

		/// <summary>
		/// Increment the user's score as a result of the most recent answer.
		/// </summary>
		/// internal to be accessible for unit tests
		internal void incrementWeight(int weight) {

			if (weight > 0) {
				numberRight++;

				// Overflow is caught only when both signs agree. A positive weight added to a
				// positive score that wraps negative is clamped to Int32.MaxValue. A score of zero
				// or below can take a positive weight without any risk of overflow.
				if (this.progressWeight > 0) {
					// Add positive weight to positive score.
					this.progressWeight += weight;
					
					if (this.progressWeight < 0) {
						// Wraparound
						this.progressWeight = Int32.MaxValue;
					}
				} else {
					// Add positive weight to negative score.
					this.progressWeight += weight;
				}

			} else if (weight < 0) {
				numberWrong++;
				// The mirror case clamps to -Int32.MaxValue, not MinValue. The floor then stays
				// symmetric with the ceiling, and later negation cannot overflow.
				if (this.progressWeight < 0) {
					// Add negative weight to negative score.
					this.progressWeight += weight;
					
					if (this.progressWeight > 0) {
						// Wraparound
						this.progressWeight = -Int32.MaxValue;
					}
				} else {
					// Add negative weight to positive score.
					this.progressWeight += weight;
				}
			}
		}

		/// <summary>
		/// Get the next question to ask the user.
		/// </summary>
		/// <returns>The SystemQuestion instance of the next question.</returns>
		private SystemQuestion getNextQuestion() {

			SystemQuestion question = null;


			if (this.questionPool.Count > 0) {
				// The index is ignored once exhaustedRequired is set; the last pool entry is
				// returned instead. The result is null when the pool is empty.
				if (this.exhaustedRequired) {
					// We've been through all of the "required" questions, 
					// and some of the "normal" ones, and we need to ask the
					// user questions again from the remaining "normal" questions.
					question = (SystemQuestion)this.questionPool[this.questionPool.Count - 1];
				} else {
					// Get the next question.
					question = (SystemQuestion)this.questionPool[this.questionIndex];
				}
			}

			// returns null if there are not
			// enough questions in question pool
			return question;
		}


		/// <summary>
		/// Evaluate the state of the question interview.
		/// </summary>
		private void updateInterviewState() {

			// While the question at the current index is marked Required, no verdict is reached,
			// whatever the score. Required questions go into the pool before the others, so they
			// come up first.
			if (this.questionPool.Count > 0 && ((SystemQuestion)this.questionPool[this.questionIndex]).Required) {
				// The user is being asked to answer "required" questions.
				return;
			}


			// The user is out of "required" questions to answer.
			Service service	= Service.getResetService();

			if (this.progressWeight >= service.ServiceParameters.AuthenticationSuccessLevel) {
				// The user has surpassed the minimum score!
				this.state	= ResetState.Completed_Granted;

				// Reset their lockout count.
				user.UserLockoutTime = DateTime.Now;
				user.UserLockoutCount= 0;
				user.StoreUser();
				
			} else if (this.progressWeight <= service.ServiceParameters.AuthenticationFailureLevel || this.questionPool.Count == 0) {
				// The user has missed the maximum score!
				this.state	= ResetState.Completed_Declined;

				// Increment their lockout count.
				user.UserLockoutCount++;

				this.AlertAdmin_ResetFail();
				this.AlertUser_ResetFail();

				// The lockout applies once the count reaches the configured limit. For example,
				// with a limit of 3 and 2 prior failures, this failure locks the user for
				// UserLockoutHours. The count then goes back to 0 for the next window.
				if (user.UserLockoutCount >= service.ServiceParameters.UserLockoutCount) {
					try {
						user.UserLockoutTime = DateTime.Now.AddHours(service.ServiceParameters.UserLockoutHours);
					} catch (ArgumentOutOfRangeException) {
						// AddHours throws when the result would pass DateTime.MaxValue. The
						// lockout is then treated as indefinite.
						user.UserLockoutTime = DateTime.MaxValue;
					}
					this.AlertAdmin_Lockout();
					user.UserLockoutCount = 0;
				}
				user.StoreUser();

			}

		}

		protected Question ConvertToQuestion(SystemQuestion question)
		{
			Question oQuestion = new Question(question.Tag,question.QuestionText);
			oQuestion.CorrectResponseWeight	= question.CorrectResponseWeight;
			oQuestion.WrongResponseWeight		= question.WrongResponseWeight;
			oQuestion.MinLength				= question.MinLength;
			oQuestion.RegularExpression		= question.RegExp;
			return oQuestion;
		}

		private void AlertAdmin_Lockout() {
			EmailAlerts	it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.AdminTriggers, ResetService.Management.EmailAlertTriggers.UserLockedOut, it) == true) {
				UserText ut	= this.GetUserTextObject(String.Empty);
				if(ut == null) return;

				String szSubject	= this.GetAlertMessage(ut.AdminEmail.LockedOutSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.AdminEmail.LockedOut, it.AdminName);

                SendAlert(it.FromAddress, it.ToAddress, szSubject, szMessage);
			}
		}

		private void AlertAdmin_ResetSuccess() {
			EmailAlerts it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.AdminTriggers, ResetService.Management.EmailAlertTriggers.UserResetSuccess, it) == true) {
				UserText ut	= this.GetUserTextObject(String.Empty);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.AdminEmail.ResetSuccessSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.AdminEmail.ResetSuccess, it.AdminName);

                SendAlert(it.FromAddress, it.ToAddress, szSubject, szMessage);
			}
		}

		private void AlertAdmin_UnlockSuccess() {
			EmailAlerts it	= this.GetAlertSettings();
			// The unlock alerts use the UserResetSuccess trigger; there is no separate unlock
			// flag.
			if (IsAlertEnabled(it.AdminTriggers, ResetService.Management.EmailAlertTriggers.UserResetSuccess, it) == true) {
				UserText ut	= this.GetUserTextObject(String.Empty);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.AdminEmail.UnlockSuccessSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.AdminEmail.UnlockSuccess, it.AdminName);

                SendAlert(it.FromAddress, it.ToAddress, szSubject, szMessage);
			}
		}

		private void AlertAdmin_ResetFail() {
			EmailAlerts it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.AdminTriggers, ResetService.Management.EmailAlertTriggers.UserResetFail, it) == true) {
				UserText ut	= this.GetUserTextObject(String.Empty);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.AdminEmail.ResetFailSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.AdminEmail.ResetFail, it.AdminName);

                SendAlert(it.FromAddress, it.ToAddress, szSubject, szMessage);
			}
		}

		private void AlertUser_ResetSuccess() {
			if(String.IsNullOrEmpty(this.user.Email)) return;

			EmailAlerts it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.UserTriggers, ResetService.Management.EmailAlertTriggers.UserResetSuccess, it) == true) {
				UserText ut	= this.GetUserTextObject(this.user.Language);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.UserEmail.ResetSuccessSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.UserEmail.ResetSuccess, it.AdminName);

                SendAlert(it.FromAddress, this.user.Email, szSubject, szMessage);
			}
		}

		private void AlertUser_UnlockSuccess() {
			if(String.IsNullOrEmpty(this.user.Email)) return;

			EmailAlerts it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.UserTriggers, ResetService.Management.EmailAlertTriggers.UserResetSuccess, it) == true) {
				UserText ut	= this.GetUserTextObject(this.user.Language);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.UserEmail.UnlockSuccessSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.UserEmail.UnlockSuccess, it.AdminName);

                SendAlert(it.FromAddress, this.user.Email, szSubject, szMessage);
			}
		}

		private void AlertUser_ResetFail() {
			if(String.IsNullOrEmpty(this.user.Email)) return;

			EmailAlerts it	= this.GetAlertSettings();
			if (IsAlertEnabled(it.UserTriggers, ResetService.Management.EmailAlertTriggers.UserResetFail, it) == true) {
				UserText ut	= this.GetUserTextObject(this.user.Language);
				if(ut == null) return;


				String szSubject	= this.GetAlertMessage(ut.UserEmail.ResetFailSubject, it.AdminName);
				String szMessage	= this.GetAlertMessage(ut.UserEmail.ResetFail, it.AdminName);

                SendAlert(it.FromAddress, this.user.Email, szSubject, szMessage);
			}
		}

		private void SendAlert(string szFrom, string szTo, string szSubject, string szMessage) {
			AlertEmailer it = new AlertEmailer(this.GetAlertSettings().MailServer, szFrom, szTo, szSubject, szMessage);

			// Mail is sent on its own thread so the reset request does not wait on SMTP. Send
			// swallows all errors, so a failed alert never reaches the caller.
			Thread t = new Thread(new ThreadStart(it.Send));
			t.Start();
		}

		private EmailAlerts GetAlertSettings() {
			SystemConfigurationInfoRequest	it	= new SystemConfigurationInfoRequest();
			it.LoadAlerts		= true;

			RequestResult rr = it.Execute();			
			SystemConfiguration sc = (SystemConfiguration)rr.Item;

			return sc.EmailAlerts;
		}

		private bool IsAlertEnabled(EmailAlertTriggers nTriggers, EmailAlertTriggers nFlag, EmailAlerts oAlert) {
			if (oAlert.Enabled == false) return false;
			// Every bit of the flag must be set in the trigger mask. A master Enabled of false
			// overrides all triggers.
			return (nTriggers & nFlag) == nFlag;
		}

		private string GetAlertMessage(string szMessage, string szAdminName) {
			string it = szMessage;
			it = it.Replace("$USER", this.GetFullUserName());
			it = it.Replace("$ACCOUNT", user.Label);
			it = it.Replace("$ADMIN", szAdminName);
			it = it.Replace("$ATTEMPTS", user.UserLockoutCount.ToString());
			it = it.Replace("$DATETIME", System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
			return it;
		}

		private string GetFullUserName() {
			try {
				// If the account or full-name lookup fails for any reason, the user label is used
				// instead.
				string szAccountName	= UnManagedWindowsFunctions.GetAccountName(this.user.SID);
				string s				= UnManagedWindowsFunctions.GetFullUserName(szAccountName);
				return s;
			} catch { }
			return user.Label;
		}

		private UserText GetUserTextObject(string langCode) {
			// The resource root is the WebServices folder under the service's base folder.
			string szPath	= System.IO.Path.Combine(Service.BaseDirectory, "WebServices");
			try {
				return SSPRResources.UserText.GetInstance(szPath, langCode); 
			} catch {
			}
			return null;
		}

		protected class AlertEmailer {
#region class members and constructor

			private string m_server;
			private string m_from;
			private string m_to;
			private string m_subject;
			private string m_body;

			public AlertEmailer(string server, string from, string to, string subject, string body) {
				this.m_server	= server;
				this.m_from		= from;
				this.m_to		= to;
				this.m_subject	= subject;
				this.m_body		= body;
			}
#endregion
			public void Send() {
				try {
					System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(this.m_server);
					smtpClient.Send(this.m_from, this.m_to, Branding.Brand(this.m_subject), Branding.Brand(this.m_body));
				} catch {
					// Appears to have "failed."
				}
			}
		}
	}
}
