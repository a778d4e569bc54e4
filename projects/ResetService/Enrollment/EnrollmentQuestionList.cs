/*
 * An ordered, enumerable list of SystemQuestion items backed by an ArrayList. Items can be read by
 * position or by question Guid, and a random item can be picked.
 */
using System;
using System.Collections;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
  public class EnrollmentQuestionList : IEnumerable
  {
    #region Constructor

    public EnrollmentQuestionList()
    {
      m_oQuestions = new ArrayList();
      m_oRandom = new Random();
    }

    #endregion

    #region Public Properties

    public Int32 Count
    {
      get
      {
        return m_oQuestions.Count;
      }
    }

    public SystemQuestion this[Int32 nIndex]
    {
      get
      {
        return (SystemQuestion) (m_oQuestions[nIndex]);
      }
      set
      {
        m_oQuestions[nIndex] = value;
      }
    }

    /// <summary>
    /// Scans in order and returns the first question whose GUID matches, or null when none does.
    /// </summary>
    public SystemQuestion this[Guid oGUID]
    {
      get
      {
        foreach (SystemQuestion oQuestion in m_oQuestions)
        {
          if (oQuestion.GUID == oGUID)
            return oQuestion;
        }
        return null;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns the index at which ArrayList.Add placed the question, which is the count before the
    /// add.
    /// </summary>
    public Int32 Add(SystemQuestion oQuestion)
    {
      return m_oQuestions.Add(oQuestion);
    }

    /// <summary>
    /// Each element is cast to SystemQuestion, so any element of another type throws
    /// InvalidCastException, and the elements before it stay added.
    /// </summary>
    public void AddRange(IList oQuestions)
    {
      foreach (SystemQuestion oQuestion in oQuestions)
      {
        Add(oQuestion);
      }
    }

    /// <summary>
    /// ArrayList.Remove drops only the first item equal to the argument and does nothing when there
    /// is no match.
    /// </summary>
    public void Remove(SystemQuestion oQuestion)
    {
      m_oQuestions.Remove(oQuestion);
    }

    public void RemoveAll()
    {
      m_oQuestions.Clear();
    }

    /// <summary>
    /// Next(Count) yields 0 to Count-1. On an empty list Next(0) returns 0, and indexing then
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public SystemQuestion RandomPick()
    {
      return (SystemQuestion)(m_oQuestions[m_oRandom.Next(m_oQuestions.Count)]);
    }

    public IEnumerator GetEnumerator()
    {
      return m_oQuestions.GetEnumerator();
    }

    #endregion

    #region Private Members

    private ArrayList m_oQuestions;
    private Random m_oRandom;

    #endregion
  }
}
