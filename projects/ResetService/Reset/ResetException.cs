/*
 * Exceptions for the password reset flow that match the enrollment ones. All derive from
 * InvalidOperationException except UserNotEnrolledException, which derives from Exception.
 * InvalidSkipResponseException and InvalidUserStateException are separate types from the
 * same-named enrollment ones, so a catch must name the right namespace.
 */
using System;

namespace Dorvinor.vgoSSR.ResetService.Reset
{
	public class InvalidResetResponseException : InvalidOperationException
	{
		public InvalidResetResponseException()
			: base()
		{
		}

		public InvalidResetResponseException(string message)
			: base(message)
		{
		}

		public InvalidResetResponseException(ResetState state)
			: base(state.ToString())
		{
		}
	}

	/// <summary>
	/// Derives from InvalidResetResponseException, so a catch for that type also catches it.
	/// </summary>
	public class InvalidSkipResponseException : InvalidResetResponseException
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

	public class InvalidResetStateException : InvalidOperationException
	{
		public InvalidResetStateException()
			: base()
		{
		}

		public InvalidResetStateException(string message)
			: base(message)
		{
		}

		public InvalidResetStateException(ResetState state)
			: base(state.ToString())
		{
		}

		/// <summary>
		/// The message carries the flag's text, for example "Interview question pending True".
		/// </summary>
		public InvalidResetStateException(bool pending)
			: base("Interview question pending " + pending.ToString())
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
		/// A null user throws NullReferenceException while Label is read for the message.
		/// </summary>
		public InvalidUserStateException(User user)
			: base(user.Label)
		{
		}
	}

	/// <summary>
	/// Has only the parameterless constructor, so it carries the default Exception message.
	/// </summary>
	public class UserNotEnrolledException : Exception
	{
		public UserNotEnrolledException()
			: base()
		{
		}
	}
}
