/*
 * Carries a success flag, a message and a creation time back to web callers; subclasses such as
 * the reset and enrollment results set the protected fields directly. The public properties have
 * empty setters because XmlSerializer only serializes public properties with both accessors, so
 * values sent in by a caller are ignored.
 */
using System;
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.WebServices
{
    /// <summary>
    /// Simple operation status data that can be returned to a Web caller.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="OperationResult")]
    public class OperationResult
    {
        /// <summary>
        /// Defaults to false, so a result built with the parameterless constructor reports failure
        /// until a subclass sets it.
        /// </summary>
        protected bool succeeded;
        protected string message = string.Empty;
        /// <summary>
        /// Set when the object is created; each constructor also sets it again.
        /// </summary>
        protected DateTime timeStamp = DateTime.Now;

        public OperationResult()
        {
        }

        public OperationResult(bool success, string message)
        {
            succeeded = success;
            this.message = message;
            timeStamp = DateTime.Now;
        }

        public OperationResult(bool success)
        {
            succeeded = success;
            message = string.Empty;
            timeStamp = DateTime.Now;
        }

        /// <summary>
        /// Construct a failed result with a message.
        /// </summary>
        public OperationResult(string message)
        {
            // A message alone always means failure; success with text needs OperationResult(bool,
            // string).
            succeeded = false;
            this.message = message;
            timeStamp = DateTime.Now;
        }

        public bool Succeeded
        {
            get { return succeeded; }
            // Writes are discarded; the setter exists only so XML serialization includes the
            // property.
            set { }
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { }
        }

        public string ResultInfo
        {
            get { return message; }
            set { }
        }
    }
}
