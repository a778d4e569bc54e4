using System;
using System.Collections;
using System.Collections.Generic;
using Dorvinor.vgoSSR.Connectors;
using Dorvinor.vgoSSR.ResetService.Management;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
  /// <summary>
  /// Drives one user's enrollment: Start, then alternating GetNextQuestion and AnswerQuestion, then
  /// Finish or Cancel. Required questions are always exhausted before optional ones.
  /// </summary>
  public class EnrollmentInterview
  {
    #region Constructors

    public EnrollmentInterview()
    {
    }

    public EnrollmentInterview(User user, EnrollmentActivity activity, string language)
      : this()
    {
      this.user = user;
      this.sessionStart = DateTime.Now;
      this.state = EnrollmentState.Initialized;
      this.stage = EnrollmentStage.Unknown;
      this.activity = activity;
      // Language is never null so later comparisons with string.Empty hold.
      m_strLanguage = (language == null ? string.Empty : language);

      // Starts on the required manager; Start or AnswerQuestion_Answer switches to the optional one
      // once it is empty.
      currentQM = requiredQM;
    }

    #endregion

    #region Public Properties

    public User User
    {
      get { return this.user; }
      set { this.user = value; }
    }

    public EnrollmentActivity Activity
    {
      get { return this.activity; }
      set { this.activity = value; }
    }

    public DateTime SessionStart
    {
      get { return this.sessionStart; }
      set { this.sessionStart = value; }
    }

    public DateTime SessionEnd
    {
      get { return this.sessionEnd; }
      set { this.sessionEnd = value; }
    }

    public EnrollmentState State
    {
      get { return this.state; }
      set { this.state = value; }
    }

    public EnrollmentStage Stage
    {
      get { return this.stage; }
      set { this.stage = value; }
    }

    /// <summary>
    /// A nonzero explicit value wins; zero falls back to the sum of answered weights, so a stored
    /// zero cannot be kept.
    /// </summary>
    public int ProgressWeight
    {
      get
      {
        if (m_ProgressWeight != 0)
          return m_ProgressWeight;
        else
          return requiredQM.AnsweredWeight + optionalQM.AnsweredWeight;
      }
      set
      {
        m_ProgressWeight = value;
      }
    }

    public Guid GUID
    {
      get
      {
        return m_oGUID;
      }
      set
      {
        m_oGUID = value;
      }
    }

    public ArrayList QuestionsAnswered
    {
      get
      {
        return m_oAnswersToQuestions;
      }
    }

    public string Email
    {
      get
      {
        return m_szEmail;
      }
      set
      {
        m_szEmail = value;
      }
    }

    public string Language
    {
      get { return m_strLanguage; }
      set { m_strLanguage = (value == null ? string.Empty : value); }
    }

    public string ConnectorUsername
    {
      get { return m_ConnectorUsername; }
      set { m_ConnectorUsername = value; }
    }

    /// <summary>
    /// True only after AuthenticateToConnector has created a connector session.
    /// </summary>
    public bool IsUsingConnector
    {
      get { return m_ConnectorEnroll != null; }

    }
      #endregion
    
    public EnrollmentQuestionList RequiredQuestions
    {
      get { return requiredQM.Questions; }
    }

    public EnrollmentQuestionList OptionalQuestions
    {
      get { return optionalQM.Questions; }
    }

    /// <summary>
    /// Reflects whichever manager is current, so the value changes after required questions are
    /// done.
    /// </summary>
    public int MinRequiredQuestions
    {
      get { return currentQM.MinQuestions; }
    }

    #region Public Methods

    /// <summary>
    /// Only valid from Initialized. With a connector needing credentials it returns early with only
    /// the stage set, and state stays Initialized so Start can be called again after
    /// AuthenticateToConnector.
    /// </summary>
    public void Start()
    {
      //Throw exception if not within the right state.
      if (state != EnrollmentState.Initialized)
        throw new InvalidEnrollmentStateException(state);

      //Log that the user started the enrollment session.
      string strInfo =
        string.Format("User '{0}' started an enrollment session.", user.Label);
      Syslog.SendInfo(strInfo, LogFilter.EnrollStart);

        ISSPRConnector connector = Service.getResetService().Connector;
        //If we're using a connector, query for credentials if needed.
      if (connector != null && m_ConnectorEnroll == null)
      {
        if (connector.RequiresUsername && connector.RequiresPassword)
        {
          stage = EnrollmentStage.QueryForCredentials;
          return;
        }
        if (connector.RequiresUsername)
        {
          stage = EnrollmentStage.QueryForUsername;
          return;
        }
      }

      //Answering back to SSPR.
      if (!IsUsingConnector)
      {
        SystemQuestionList questions = Service.getResetService().questionList;

        foreach (SystemQuestion baseQuestion in questions)
        {
          // Only language-neutral, available questions seed the list; localized copies are looked
          // up from them.
          if (baseQuestion.Language != string.Empty || baseQuestion.Status != QuestionStatus.Available)
            continue;
          //update the question, with the appropriate language
          SystemQuestion question = baseQuestion;
          if (m_strLanguage != string.Empty)
          {
            question = questions.find(baseQuestion.GUID, m_strLanguage);
            if (question != null)
            {
              // Cloned so updating from the neutral question does not alter the shared service
              // list.
              question = (SystemQuestion)question.Clone();
              question.UpdateFromNeutralQuestion(baseQuestion);
            }
            else
            {
              question = baseQuestion;
            }
          }
          //add it to the appropriate question manager
          if (baseQuestion.Required)
            requiredQM.Add(question);
          else
            optionalQM.Add(question);
        }
        // All local required questions must be answered; optional ones have no minimum.
        requiredQM.MinQuestions = requiredQM.Questions.Count;
        requiredQM.MaxQuestions = requiredQM.Questions.Count;
        optionalQM.MinQuestions = 0;
        optionalQM.MaxQuestions = optionalQM.Questions.Count;
      }
      //Get the questions from the connector.
      else
      {
        List<Question> cQuestions = m_ConnectorEnroll.GetQuestions();
        foreach (Question question in cQuestions)
        {
          SystemQuestion tmp = new SystemQuestion(question);
          requiredQM.Add(tmp);
        }
        // Min and max are equal, so answering that many connector questions clears the rest of the
        // list.
        requiredQM.MinQuestions = m_ConnectorEnroll.MinRequiredQuestions;
        requiredQM.MaxQuestions = m_ConnectorEnroll.MinRequiredQuestions;
      }
      //If there are no required questions, answer the optional ones right away.
      if (requiredQM.Questions.Count == 0)
        currentQM = optionalQM;
      //Change the enrollment state to started.
      state = EnrollmentState.Started;
      // Stage is derived from what is left; with no questions at all it is Finished immediately.
      stage = GetCurrentStage();

      //Log user just started enrolling.
      user.StoreUser();
      user.WriteEnrollmentEvent(this);
    }

    /// <summary>
    /// Authenticates to the connector.
    /// </summary>
    /// <param name="username">The username.</param>
    /// <param name="password">The password.</param>
    public void AuthenticateToConnector(string username, string password)
    {
      // Does nothing when no connector is loaded. Reuses an existing session, re-initializing it
      // with the new parameters.
      ISSPRConnector connector = Service.getResetService().Connector;
      if (connector != null)
      {
        Dictionary<InitialParameters, string> initialParams = new Dictionary<InitialParameters, string>();
        if (username != null)
          initialParams.Add(InitialParameters.Username, username);
        if (password != null)
          initialParams.Add(InitialParameters.Password, password);
        if (m_strLanguage != null)
          initialParams.Add(InitialParameters.Locale, m_strLanguage);
        if (m_ConnectorEnroll == null)
          m_ConnectorEnroll = connector.CreateEnrollmentSession();
        m_ConnectorEnroll.Initialize(initialParams);
        m_ConnectorUsername = username;
      }
    }

    /// <summary>
    /// Routes by the Required flag, so a question must be removed from the manager it was added to.
    /// </summary>
    public void RemoveQuestionForSecurity(SystemQuestion theQuestion)
    {
      if (theQuestion.Required)
        requiredQM.Remove(theQuestion);
      else 
        optionalQM.Remove(theQuestion);
    }

    /// <summary>
    /// Gets the next question.
    /// </summary>
    /// <returns>The next question.</returns>
    /// <exception cref="InvalidEnrollmentStateException">
    /// -- Thrown if the question is pending or the state of enrollment is invalid.
    /// -- Thrown if there are no questions left.
    /// </exception>
    public SystemQuestion GetNextQuestion()
    {
      //Throw exception if there is already a question pending.
      if (m_bPending)
        throw new InvalidEnrollmentStateException(m_bPending);
      //Throw exception if not within the proper states.
      switch (state)
      {
        // Questions are handed out only while Started or Started_Satisfied; the pending flag
        // blocks a second request until answered.
        case EnrollmentState.Started:
        case EnrollmentState.Started_Satisfied:
          //Throw exception if there are no questions left in the current question manager.
          if (currentQM.Questions.Count == 0)
            throw new InvalidEnrollmentStateException("No more questions left!");
          //Get the question from the question manager.
          SystemQuestion ques = currentQM.CurrentQuestion;
          //Mark the question as pending.
          m_bPending = true;
          return ques;
        default:
          throw new InvalidEnrollmentStateException(state);
      }
    }

    /// <summary>
    /// Answers the question.
    /// </summary>
    /// <param name="oAnswer">The answer to be provided.</param>
    /// <exception cref="InvalidEnrollmentResponseException">
    /// -- Thrown if the answer/skip response is invalid.
    /// -- Thrown if the question is not pending.
    /// </exception>
    public void AnswerQuestion(EnrollmentAnswer oAnswer)
    {
      //Skip the question if the answer contains skip=true.
      if (!oAnswer.Skip)
        AnswerQuestion_Answer(oAnswer);
      else
        AnswerQuestion_Skip(oAnswer);

      //Update the interview state.
      UpdateInterviewState();

      //Mark the question as no longer pending.
      m_bPending = false;
    }

      #endregion
    
    #region Private Methods
    /// <summary>
    /// Answers the question.
    /// </summary>
    /// <param name="oAnswer">The answer to be provided.</param>
    /// <exception cref="InvalidEnrollmentResponseException">
    /// -- Thrown if the answer is invalid because it's a user-created question.
    /// -- Thrown if there's no question currently pending.
    /// -- Thrown if the current question doesn't match the response.
    /// </exception>
    private void AnswerQuestion_Answer(EnrollmentAnswer oAnswer)
    {
      //Throw exception if the answer is for a user-created question.
      if (oAnswer.IsUserQuestion)
        throw new InvalidEnrollmentResponseException("User-created questions are not supported.");
      //Get the current question.
      SystemQuestion ques = currentQM.CurrentQuestion;
      //Throw exception if there is no current question.
      if (ques == null)
        throw new InvalidEnrollmentResponseException("Could not get the current question.");
      //Throw exception if the provided answer doesn't match the current question.
      if (oAnswer.GUID != ques.GUID)
        throw new InvalidEnrollmentResponseException("Answer does not match the question asked.");
      //Apply the answer to the current weight.
      this.currentQM.Answer();

      //Answering back to SSPR.
      if (!IsUsingConnector)
        this.m_oAnswersToQuestions.Add(oAnswer);
      //Answering back to a connector.
      else
        m_ConnectorEnroll.AnswerQuestion(ques.Tag, oAnswer.Answer);

      //If all required questions have been answered, switch to the optional QM.
      if (currentQM.Questions.Count == 0 && currentQM == requiredQM)
        currentQM = optionalQM;
    }

    /// <summary>
    /// Skips the question.
    /// </summary>
    /// <param name="oAnswer">The answer to be provided.</param>
    /// <exception cref="InvalidEnrollmentResponseException">
    /// -- Thrown if the answer is invalid because it's a user-created question.
    /// </exception>
    private void AnswerQuestion_Skip(EnrollmentAnswer oAnswer)
    {
      //Throw exception if the answer is for a user-created question.
      if (oAnswer.IsUserQuestion)
        throw new InvalidEnrollmentResponseException("User-created questions are not supported.");
      //Skip the current question.
      this.currentQM.Skip();
    }

    /// <summary>
    /// Finishes this enrollment session.
    /// </summary>
    /// <exception cref="InvalidEnrollmentStateException">
    /// -- Thrown if the state of the interview is invalid.
    /// </exception>
    public void Finish()
    {
      // Allowed only once enough required weight was reached. Connector commit runs before the
      // user record is updated.
      switch (state)
      {
        case EnrollmentState.Started_Satisfied:
        case EnrollmentState.Completed_Satisfied:
          //Fulfill the transaction on the connector.
          if (IsUsingConnector)
          {
            m_ConnectorEnroll.CommitEnrollment();
            m_ConnectorEnroll.CleanUp();
          }

          this.sessionEnd = DateTime.Now;
          this.user.ApplyEnrollment(this);

          // The user's Provisioned flag after ApplyEnrollment decides between Finished_Enrolled
          // and Finished; success is logged only for the former.
          state =
            (this.user.Provisioned == true ?
            EnrollmentState.Finished_Enrolled : EnrollmentState.Finished_Incomplete);

          if (state == EnrollmentState.Finished_Enrolled)
          {
            //Log that the user successfully completed enrollment.
            string strInfo =
              string.Format("User '{0}' successfully completed enrollment.", user.Label);
            Syslog.SendInfo(strInfo, LogFilter.EnrollSuccess);
          }

          //Set the user's Email
          user.Email = m_szEmail;
          user.ConnectorUsername = m_ConnectorUsername;
          user.Language = m_strLanguage;

          //Log user provisioning.
          user.StoreUser();

          user.WriteEnrollmentEvent(this);

          //Remove user from user list.
          Service rService = Service.getResetService();
          // Removing the user ends the session in the service; later calls on this interview still
          // reference the user.
          rService.Users.Remove(user);

          // Prevents Cancel from writing a second event after a finish.
          this.logWritten = true;
          break;
        default:
          throw new InvalidEnrollmentStateException(state);
      }
    }

    /// <summary>
    /// Cancels this enrollment session.
    /// </summary>
    public void Cancel()
    {
      // State is always set to canceled, even after a finish, but logging and cleanup run only
      // once.
      state = EnrollmentState.Request_Canceled;

      if (!logWritten)
      {
        // Enroll stores the user before logging; update only logs.
        if (this.activity == EnrollmentActivity.enroll)
        {
          user.StoreUser();
          user.WriteEnrollmentEvent(this);
        }
        else if (this.activity == EnrollmentActivity.update)
        {
          user.WriteEnrollmentEvent(this);
        }

        //Remove user from user list.
        Service rService = Service.getResetService();
        rService.Users.Remove(user);

        //Finish any connector session.
        if (IsUsingConnector)
        {
            m_ConnectorEnroll.CleanUp();
        }

        //Log that the user cancelled the enrollment session.
        string strInfo =
          string.Format("User '{0}' cancelled the enrollment session.", user.Label);
        Syslog.SendInfo(strInfo, LogFilter.EnrollCancel);
      }
      logWritten = true;
    }

    /// <summary>
    /// Updates the state of the enrollment interview.
    /// </summary>
    private void UpdateInterviewState()
    {
      // Satisfaction compares only required weight with the success level; optional answers never
      // count toward it.
      ResetServiceParameters rParams = Service.getResetService().ServiceParameters;

      //Get the new stage.
      stage = GetCurrentStage();

      switch (stage)
      {
        case EnrollmentStage.OptionalUserQuestions:
        case EnrollmentStage.OptionalSystemQuestions:
          //Check if enrollment was satisfied.
          if (requiredQM.AnsweredWeight >= rParams.AuthenticationSuccessLevel)
          {
            state = EnrollmentState.Started_Satisfied;
          }
          break;
        case EnrollmentStage.Finished:
          // Running out of questions below the success level yields Request_Canceled rather than an
          // error.
          state =
            (requiredQM.AnsweredWeight < rParams.AuthenticationSuccessLevel) ?
            EnrollmentState.Request_Canceled : EnrollmentState.Completed_Satisfied;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Required first, then optional, then Finished; order matters because required must empty
    /// first.
    /// </summary>
    private EnrollmentStage GetCurrentStage()
    {
      if (requiredQM.Questions.Count > 0)
        return EnrollmentStage.RequiredSystemQuestions;
      if (optionalQM.Questions.Count > 0)
        return EnrollmentStage.OptionalSystemQuestions;
      return EnrollmentStage.Finished;
    }

    #endregion

    #region Data Members

    //User information.
    private User user;
    //Enrollment information.
    private EnrollmentActivity activity;
    private DateTime sessionStart;
    private DateTime sessionEnd;
    //Required are always asked first, then optional.
    private QuestionManager requiredQM = new QuestionManager();
    private QuestionManager optionalQM = new QuestionManager();
    //This is the question manager that is currently being answered.
    private QuestionManager currentQM;

    private ArrayList m_oAnswersToQuestions = new ArrayList();
    //State information.
    private EnrollmentState state;
    private EnrollmentStage stage;
    private int m_ProgressWeight;

    private Guid m_oGUID = Guid.NewGuid();

    //Don't write log more than one time.
    private bool logWritten = false;
    //Question pending information
    private bool m_bPending;

    //Email
    private string m_szEmail;
    private string m_strLanguage;

    //Connector Information
    private ISSPREnrollment m_ConnectorEnroll;
    private string m_ConnectorUsername = string.Empty;

    #endregion
  }
}
