using System;
using System.Collections.Generic;

using Dorvinor.PasswordReset; 

namespace Dorvinor.vgoSSR.Connectors
{
    /// <summary>
    /// An instance of a ISSPRPasswordReset is used to determine if a user is valid. The identity
    /// is verified through the answers to the questions returned by GetNextQuestion.
    /// </summary>
    public interface ISSPRPasswordReset
    {
        void Initialize(Dictionary<InitialParameters, string> parameters);
        void CleanUp();

        /// <summary>
        /// Returns the next question to be answered by the user
        /// </summary>
        Question GetNextQuestion();

        /// <summary>
        /// Passes the Question object itself, so the implementation can use its weights and
        /// constraints when scoring the answer.
        /// </summary>
        void AnswerQuestion(Question question, String answer);

        /// <summary>
        /// Gives the running total of response weights so far; the caller would compare it against
        /// the SuccessThreshold and FailureThreshold of ISSPRSystem.
        /// </summary>
        int GetCurrentScore();
    }
}
