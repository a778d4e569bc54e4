using System;
using System.Collections.Generic;

using Dorvinor.PasswordReset; 

namespace Dorvinor.vgoSSR.Connectors
{
    /// <summary>
    /// An instance of a ISSPREnrollment interface is used for the enrollment session of a user. The
    /// enrollment object is responsible for managing the intiial state of the challenge session as well.
    /// At minimum, the enrollment session should inform the user of identification mechanisms that are available
    /// in the backend system.
    /// <para>
    /// An optional implementation of this interface is a method of managing the user's password. For example,
    /// an implementation of a proxy or directory SSR may create a unique proxy or directory-specific password for
    /// the user. An implementation of an ISSPREnrollment interface needs to manage the process of syncronizing
    /// the passwords to the backend system in an all-or-nothing way.
    /// </para>
    /// </summary>
    public interface ISSPREnrollment
    {
        /// <summary>
        /// Receives the values gathered by the client, keyed by InitialParameters; an entry is
        /// present only where the client supplied it, so implementations should not assume every
        /// key exists.
        /// </summary>
        void Initialize(Dictionary<InitialParameters, string> parameters);

        /// <summary>
        /// This method will be called when VGO SSR is unloaded
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Return a list of available questions. Questions are based on a word or phrase to be used for identification
        /// with a corresponding instruction to the user. For example, the word "Response" and the instruction "The answer to
        /// your favorite foo is:" is semantically valid. The default "about us" question of "Where was your mother"'s 
        /// maiden name" is also semantically valid for this implementation.
        /// </summary>
        List<Question> GetQuestions();

        /// <summary>
        /// A response to a predefined question from the backend system. The number of questions that are accepted 
        /// by the back-end system is defined by the limit parameter OR implied by the accepter of this method.
        /// </summary>
        /// <param name="questionID"></param>
        /// <param name="answer"></param>
        void AnswerQuestion(String questionID, String answer);

		/// <summary>
		/// The fewest answered questions the connector will accept before CommitEnrollment; a value
		/// of zero places no lower bound on the count.
		/// </summary>
		int MinRequiredQuestions { get; }

        /// <summary>
        /// This method is called to complete the enrollment session.
        /// The enrollment handler should parse the parameters retrieved from the connector and the ISSPRSystem implementation
        /// in order to determine if password syncronization needs to be performed. The enrollment handler should install
        /// the new password if required.
        /// </summary>
        void CommitEnrollment();
    }
}
