/*
 * Steps through one question list, treating the item at an index as the current question. It adds
 * up the CorrectResponseWeight of answered questions and stops the session after MaxQuestions
 * answers. Answered questions are removed from the list, and skips only move the index, wrapping
 * to the start. Min, max and total are reset whenever a list is assigned.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
  public class QuestionManager
  {
    public QuestionManager()
    { }

    public QuestionManager(EnrollmentQuestionList questions)
    {
      SetQuestionList(questions);
    }

    /// <summary>
    /// Min and max are both set to the given minimum, so the remaining questions are dropped once
    /// that many answers have been given.
    /// </summary>
    public QuestionManager(EnrollmentQuestionList questions, int minimum)
      : this(questions)
    {
      m_MinQuestions = minimum;
      m_MaxQuestions = minimum;
    }

    #region Enrollment Results

    public EnrollmentQuestionList Questions
    {
      get { return m_Questions; }
      set { SetQuestionList(value); }
    }

    public int AnsweredWeight
    {
      get { return m_Weight; }
      set { m_Weight = value; }
    }

    #endregion

    #region Interview Parameters

    public int TotalQuestions
    {
      get { return m_TotalQuestions; }
      set { m_TotalQuestions = value; }
    }
    public int MinQuestions
    {
      get { return m_MinQuestions; }
      set { m_MinQuestions = value; }
    }
    public int MaxQuestions
    {
      get { return m_MaxQuestions; }
      set { m_MaxQuestions = value; }
    }

    /// <summary>
    /// Returns null when the index is past the end, which includes an empty list.
    /// </summary>
    public SystemQuestion CurrentQuestion
    {
      get
      {
        if (m_CurrentIndex >= m_Questions.Count)
          return null;
        return m_Questions[m_CurrentIndex];
      }
    }

    #endregion

    #region Interview Methods

    /// <summary>
    /// TotalQuestions is set to the list count after every add.
    /// </summary>
    public void Add(SystemQuestion q)
    {
      m_Questions.Add(q);
      m_TotalQuestions = m_Questions.Count;
    }
    /// <summary>
    /// Looks the question up by Guid, so another instance with the same Guid removes the stored
    /// one. It does nothing when no question matches.
    /// </summary>
    public void Remove(SystemQuestion q)
    {
      SystemQuestion temp = m_Questions[q.GUID];
      if (temp != null)
        m_Questions.Remove(temp);
    }

    /// <summary>
    /// Answers the current question.
    /// </summary>
    public void Answer()
    {

      // Nothing happens when there is no current question. Removing the answered item moves the
      // next one into the same index, so the index only wraps. Example: with three questions and
      // index 2, answering leaves two questions, and 2 >= 2 resets the index to 0. With
      // MaxQuestions left at 0 by the parameterless constructor, the first answer clears the list.
      SystemQuestion q = CurrentQuestion;
      if (q != null)
      {
        // Example: a weight of Int32.MaxValue - 1 plus 5 wraps to a negative value in unchecked
        // arithmetic and is then clamped to Int32.MaxValue.
        m_Weight += q.CorrectResponseWeight;
        //Assert: if we've overflown, set weight to max value.
        if (m_Weight < 0)
          m_Weight = Int32.MaxValue;
        //Remove it from the list.
        m_Questions.Remove(q);

        //Next question.
        if (m_CurrentIndex >= m_Questions.Count)
          m_CurrentIndex = 0;
        //Increment the answered count.
        ++m_AnsweredCount;
        //Assert: if the user answered too many questions, remove all remaining.
        if (m_AnsweredCount >= m_MaxQuestions)
          m_Questions.RemoveAll();
      }
    }

    /// <summary>
    /// Skips the current question.
    /// </summary>
    public void Skip()
    {
      // Moves to the next question and wraps to 0 past the end. With one question, or none, the
      // index stays at 0.
      m_CurrentIndex++;
      if (m_CurrentIndex >= m_Questions.Count)
        m_CurrentIndex = 0;
    }

    /// <summary>
    /// A null list becomes an empty one. Min and max are both reset to the new count, but the
    /// weight, index and answered count carry over.
    /// </summary>
    protected void SetQuestionList(EnrollmentQuestionList questions)
    {
      if (questions == null)
      {
        questions = new EnrollmentQuestionList();
      }
      m_Questions = questions;
      m_TotalQuestions = questions.Count;
      m_MinQuestions = m_TotalQuestions;
      m_MaxQuestions = m_TotalQuestions;
    }
    #endregion

    #region Private Attributes
    protected int m_Weight;
    protected int m_TotalQuestions;
    protected int m_MinQuestions;
    protected int m_MaxQuestions;
    protected EnrollmentQuestionList m_Questions = new EnrollmentQuestionList();
    /// <summary>
    /// Position of the current question in m_Questions. Answer and Skip keep it below the count by
    /// wrapping it to 0.
    /// </summary>
    protected int m_CurrentIndex;
    /// <summary>
    /// Number of answers given, compared with m_MaxQuestions. Assigning a new list does not reset
    /// it.
    /// </summary>
    protected int m_AnsweredCount;
    #endregion
  }
}
