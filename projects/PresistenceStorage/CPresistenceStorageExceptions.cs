/*
 * An application exception for the persistence storage layer that can carry a result code,
 * building its message from that code and the caller's text and optionally appending a native
 * error number.
 */
using System;
using DataSets;

namespace PresistenceStorage
{
	public class CPresistenceStorageExceptions: System.ApplicationException
	{
		/// <summary>
		/// Set only by the two constructors that take a result code; the other constructors leave
		/// it at its default value.
		/// </summary>
		public PersistenceStorageResults theErrorCode;

		public CPresistenceStorageExceptions()
		{
		}

		public CPresistenceStorageExceptions(string message) : base(message)
		{
		}

		public CPresistenceStorageExceptions(string message, Exception inner) : base(message, inner)
		{
		}

		public CPresistenceStorageExceptions(string message, PersistenceStorageResults nErrorCode)
			: base(CPersistenceStorageResultsMap.GetResultsString(nErrorCode, message))
		{
            theErrorCode = nErrorCode;
		}

        /// <summary>
        /// With a native code of 5, the message is the mapped result text followed by " (5)".
        /// </summary>
        public CPresistenceStorageExceptions(string message, PersistenceStorageResults nErrorCode, int nNativeErrorCode)
            : base(CPersistenceStorageResultsMap.GetResultsString(nErrorCode, message) + " (" + nNativeErrorCode.ToString() + ")")
		{
            theErrorCode = nErrorCode;
		}
	}
}
