namespace Dorvinor.vgoSSR.PasswordResetService
{
    using System.Xml.Serialization;
    using System.Web.Services;
    using ResetService;
    using ResetService.Management;
    using WebServices;

    /// <summary>
    /// XmlSerializer maps this type by this name. Data can be serialized only when it holds one of
    /// the types listed on it, or null.
    /// </summary>
    [XmlType(TypeName="ResetOperationResult")]
    public class ResetOperationResult : Dorvinor.vgoSSR.WebServices.OperationResult
    {
        /// <summary>
        /// Stays 0 on success and for message-only failures.
        /// </summary>
        protected int m_ErrorCode;
        /// <summary>
        /// Null for every failure constructor unless set later.
        /// </summary>
        protected object m_Data;

        /// <summary>
        /// Default empty result constructor.
        /// </summary>
        public ResetOperationResult() : base()
        {
            // base() leaves succeeded false, so a result built with no arguments counts as
            // success, and so does one built with data.
            succeeded = true;
        }

        /// <summary>
        /// Construct a result with a successful status code.
        /// </summary>
        /// <param name="data"></param>
        public ResetOperationResult(object data) : this()
        {
            m_Data = data;
        }

        /// <summary>
        /// Construct a result with a failed status code.
        /// </summary>
        /// <param name="errorCode"></param>
        public ResetOperationResult(int errorCode) : this()
        {
            // this() has already set success, so this line must come after it to mark the failure.
            succeeded = false;
            m_ErrorCode = errorCode;
        }

        /// <summary>
        /// Construct a result with a failed status code.
        /// </summary>
        /// <param name="message"></param>
        public ResetOperationResult(string message) : base(message)
        {
        }

        /// <summary>
        /// Return the numeric error description, if any.
        /// </summary>
        public int ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }

        /// <summary>
        /// Data to be returned to the caller.
        /// </summary>
        [XmlElementAttribute(typeof(string))]
        [XmlElementAttribute(typeof(SystemQuestion))]
        [XmlElementAttribute(typeof(ServiceResult))]
        [XmlElementAttribute(typeof(ResetSessionData))]
        public object Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

}
