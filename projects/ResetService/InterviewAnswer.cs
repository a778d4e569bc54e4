/*
 * A stored answer that is checked against a user's later response, with XML element names for
 * serialization. For a system question it holds only that question's Guid, and it takes the
 * weights, case rule and answer source from the service's neutral-language question. Otherwise it
 * uses its own question text, hash and weights. SetAnswerText stores the hash of the normalized
 * text, and Answer normalizes a response the same way before comparing it with a stored hash or
 * passing it to an external validator.
 */
using System;
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService
{
  public class InterviewAnswer
  {
    #region Constructors

    public InterviewAnswer()
    {
    }

    /// <summary>
    /// Only the system question's Guid is copied; this answer's own GUID stays Guid.Empty.
    /// </summary>
    public InterviewAnswer(SystemQuestion question)
      : this()
    {
      m_bSystemQuestion = true;
      m_oSystemQuestionGUID = question.GUID;
    }

    #endregion

    #region Properties

    [XmlElement(ElementName = "QuestionAnswer")]
    public string AnswerHash
    {
      get { return m_strAnswerHash; }
      set { m_strAnswerHash = value; }
    }

    [XmlElement(ElementName = "CorrectResponseWeight")]
    public Int32 CorrectResponseWeight
    {
      get
      {
        // For system questions the weight is looked up on every read and the stored field is
        // ignored. The lookup throws InvalidOperationException if the question is no longer in the
        // service's list.
        return (m_bSystemQuestion) ? GetSystemQuestionObj().CorrectResponseWeight
          : m_nCorrectResponseWeight;
      }
      set { m_nCorrectResponseWeight = value; }
    }

    [XmlElement(ElementName = "QUID")]
    public Guid GUID
    {
      get { return m_oGUID; }
      set { m_oGUID = value; }
    }

    [XmlElement(ElementName = "SystemQuestion")]
    public bool IsSystemQuestion
    {
      get { return m_bSystemQuestion; }
      set { m_bSystemQuestion = value; }
    }

    [XmlElement(ElementName = "QuestionText")]
    public string QuestionText
    {
      get { return m_strQuestionText; }
      set { m_strQuestionText = value; }
    }

    [XmlElement(ElementName = "SystemQUID")]
    public Guid SystemQuestionGUID
    {
      get { return m_oSystemQuestionGUID; }
      set { m_oSystemQuestionGUID = value; }
    }

    [XmlElement(ElementName = "WrongResponseWeight")]
    public Int32 WrongResponseWeight
    {
      get
      {
        return (m_bSystemQuestion) ? GetSystemQuestionObj().WrongResponseWeight
          : m_nWrongResponseWeight;
      }
      set { m_nWrongResponseWeight = value; }
    }

    #endregion

    #region Public methopds

    /// <summary>
    /// A null answer throws NullReferenceException at Trim. For system questions the text is
    /// lowercased unless the question has the CaseSensitive flag. A user-supplied answer is
    /// compared with the hash the user stored for that question, and an external answer is passed
    /// to the validator assembly.
    /// </summary>
    public bool Answer(User user, string answer)
    {
      string tmp = answer.Trim();
      if (m_bSystemQuestion)
      {
        SystemQuestion question = GetSystemQuestionObj();
        if ((question.Flags & QuestionOptions.CaseSensitive)== 0) 
        {
          tmp = tmp.ToLower();
        }
        //User supplied validation.
        if (question.AnswerSource.Equals(AnswerSource.UserSupplied))
        {
          string current = user.GetAnswerHash(m_oSystemQuestionGUID);
          // The raw, untrimmed answer is tried first and then the normalized one, so either form
          // passes. Example: "  Blue " is compared as given and then as "blue".
          if (SSPRHelper.Helper.IsSameAnswer(answer, current)) 
          {
            return true;
          }
          return SSPRHelper.Helper.IsSameAnswer(tmp, current);
        }
        //External (Custom) validation.
        if (question.AnswerSource.Equals(AnswerSource.External))
        {
          return IsSameAnswerExt(user, tmp, question.AsmFullName);
        }
        // System questions whose answer source is neither UserSupplied nor External never match.
        return false;
      }
      // Non-system answers are only trimmed, never lowercased, which matches how SetAnswerText
      // hashes them.
      return SSPRHelper.Helper.IsSameAnswer(tmp, m_strAnswerHash);
    }

    /// <summary>
    /// Uses the neutral (empty-language) version of the question. It throws
    /// InvalidOperationException both for a non-system answer and when the Guid is not found.
    /// </summary>
    public SystemQuestion GetSystemQuestionObj()
    {
      SystemQuestion question = null;
      if (m_bSystemQuestion)
      {
        //Empty language, because IsSameAnswer() is not language sensitive.
        question = Service.getResetService().questionList.find(m_oSystemQuestionGUID, string.Empty);
      }
      if (question != null)
        return question;
      throw new InvalidOperationException("Interview Answer is not for a System Question.");
    }

    /// <summary>
    /// Normalizes the text exactly as Answer does, trimmed and lowercased unless case-sensitive, so
    /// later checks hash the same form. Only the hash is kept; a null argument throws at Trim.
    /// </summary>
    public void SetAnswerText(string strAnswer)
    {
      string tmp = strAnswer.Trim();
      //Compute a hash from the cleartext answer if needed.
      if (m_bSystemQuestion)
      {
        SystemQuestion question = this.GetSystemQuestionObj();
        //if the answer is not case-sensitive, make it lower-case first.
        if ( (question.Flags & QuestionOptions.CaseSensitive) == 0)
        {
          tmp = tmp.ToLower();
        }
      }
      m_strAnswerHash = SSPRHelper.Helper.GetAnswerHash(tmp);
    }
    #endregion
    #region Private methods

    /// <summary>
    /// The query sent to the validator pairs the system question Guid with the user's SID. A
    /// missing validator, or any exception from building the query or validating, gives false.
    /// </summary>
    private bool IsSameAnswerExt(User user, string strAnswer, String strAsmFullName)
    {
      PasswordReset.ISSPRValidator val = ValidatorHelper.GetValidator(strAsmFullName);
      if (val != null)
      {
        try
        {
          SSPRQuery query = new SSPRQuery(m_oSystemQuestionGUID, user.SID);
          return val.IsValidAnswer(query, strAnswer);
        }
        catch { }
      }
      return false;
    }

    #endregion
    #region Private members

    protected bool m_bSystemQuestion;

    /// <summary>
    /// The two weight fields are read only when the answer is not for a system question.
    /// </summary>
    protected Int32 m_nCorrectResponseWeight;

    protected Int32 m_nWrongResponseWeight;

    protected Guid m_oGUID = Guid.Empty;

    protected Guid m_oSystemQuestionGUID = Guid.Empty;

    protected String m_strAnswerHash = string.Empty;

    protected string m_strQuestionText = string.Empty;

    #endregion
  }
}
