/*
 * Defines the exceptions for invalid enrollment state, user state and responses. Every one derives
 * from InvalidOperationException, and the skip exception derives from the response exception. Most
 * constructors take a state, stage, flag or user and use its text as the message.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
	public class InvalidEnrollmentStateException : InvalidOperationException
	{
		public InvalidEnrollmentStateException()
			: base()
		{
		}

		public InvalidEnrollmentStateException(string message)
			: base(message)
		{
		}

		public InvalidEnrollmentStateException(EnrollmentState state)
			: base(state.ToString())
		{
		}

		/// <summary>
		/// The message carries the flag's text, for example "Interview question pending True".
		/// </summary>
		public InvalidEnrollmentStateException(bool pending)
			: base("Interview question pending " + pending.ToString())
		{
		}

		public InvalidEnrollmentStateException(EnrollmentStage stage)
			: base(stage.ToString())
		{
		}
	}

	public class InvalidUserStateException : InvalidOperationException
	{
		public InvalidUserStateException()
			: base()
		{
		}

		public InvalidUserStateException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// The message is the user's Label, so a null user throws NullReferenceException while the
		/// base call is being evaluated.
		/// </summary>
		public InvalidUserStateException(User user)
			: base(user.Label)
		{
		}
	}

	public class InvalidEnrollmentResponseException : InvalidOperationException
	{
		public InvalidEnrollmentResponseException()
			: base()
		{
		}

		public InvalidEnrollmentResponseException(string message)
			: base(message)
		{
		}

		public InvalidEnrollmentResponseException(EnrollmentState state)
			: base(state.ToString())
		{
		}
	}

	/// <summary>
	/// Because this derives from InvalidEnrollmentResponseException, a catch for that type also
	/// catches skip failures.
	/// </summary>
	public class InvalidSkipResponseException : InvalidEnrollmentResponseException
	{
		public InvalidSkipResponseException()
			: base()
		{
		}

		public InvalidSkipResponseException(string message)
			: base(message)
		{
		}

		public InvalidSkipResponseException(bool skip)
			: base(skip.ToString())
		{
		}
	}
}
