/*
 * Wraps the outcome of an enrollment operation for XML web service responses by pairing an
 * OperationResult with a payload object. Each constructor chains through the parameterless or bool
 * form and then replaces result, so the stored result is the one built by the most specific
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;
using System.Xml;
using Dorvinor.vgoSSR.WebServices;
using Dorvinor.vgoSSR.SSPRResources;
using Dorvinor.vgoSSR.ResetService.Enrollment;
using Dorvinor.vgoSSR.ResetService;
using Dorvinor.vgoSSR.ResetService.Management;



namespace Dorvinor.vgoSSR.EnrollmentService
{
    [Serializable, XmlType("EnrollmentOperation")]
    public class EnrollmentOperationResponse : OperationResult
    {
        protected Object data;
        protected OperationResult result = new OperationResult();

        public EnrollmentOperationResponse()
        { }

        // Constructor and accessors for other types of results:
        public EnrollmentOperationResponse(bool success)
            : this()
        {
            result = new OperationResult(success);
            // Also sets the inherited succeeded flag so the outer object matches the nested
            // result; the string constructor never reaches this line.
            succeeded = success;
        }
        public EnrollmentOperationResponse(bool success, string result, Object data)
            : this(success)
        {
            // For example, (false, "msg", null) first gets OperationResult(false) from
            // this(false), and this line then replaces it with OperationResult(false, "msg").
            this.result = new OperationResult(success, result);
            this.data = data;
        }
        public EnrollmentOperationResponse(Object data)
            : this(true)
        {
            this.data = data;
            result = new OperationResult(true);
        }
        public EnrollmentOperationResponse(string szErrorMessage)
            : this()
        {
            result = new OperationResult(szErrorMessage);
        }

        // Typed property for the operation result:
        public OperationResult Result
        {
            get
            { return result; }
            // XmlSerializer writes only public properties that have both get and set, so this
            // empty setter lets Result be serialized; values assigned to it are ignored.
            set
            { }
        }

        // Property for the operation data organized as an xml element so it can be serialized by the web service mechanism:
        [XmlElement(typeof(string))]
        [XmlElement(typeof(EnrollmentSessionData))]
        [XmlElement(typeof(SystemQuestion))]
        [XmlElement(typeof(UserQuestion))]
        [XmlElement(typeof(Language[]))]
        [XmlElement(typeof(ResetServiceParameters))]
        [XmlElement(typeof(List<SystemQuestion>))]
        [XmlElement(typeof(EnrollmentInterviewParameters))]
        public Object Data
        {
            // The serializer picks the element name by matching the runtime type of data against
            // the XmlElement list; a value of any other type cannot be serialized.
            get
            { return data; }
            set
            { }
        }
    }
}
