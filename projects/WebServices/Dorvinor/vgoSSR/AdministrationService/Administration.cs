/*
 * Exposes a SOAP web method that accepts any one of a fixed set of management request types, runs
 * it, and returns its result. The constructor obtains the shared reset service through
 * getResetService. If that lookup fails, the error is ignored, so construction still succeeds and
 * the field stays null. ExecuteRequest leaves the actual work to each request object's Execute.
 * Any exception it throws becomes a RequestResult holding the exception message, so callers get a
 * result object instead of a SOAP fault.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Net.Mail;

using Dorvinor.vgoSSR.ResetService;
using Dorvinor.vgoSSR.ResetService.Management;

namespace Dorvinor.vgoSSR.AdministrationService
{
    /// <summary>
    /// Administration interface class.
    /// </summary>
    [WebService(Namespace = "http://www.dorvinor.com", Description = "The v-GO Self Service Reset Administration Interface.")]
    public class Administration : System.Web.Services.WebService
    {
        /// <summary>
        /// Set once in the constructor and stays null if getResetService throws.
        /// </summary>
        private ResetService.Service resetService = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor (for the service), initializes the reset service.
        /// </summary>
        public Administration()
        {
            InitializeComponent();
            try
            {
                // The empty catch swallows any exception here, so the instance is still created
                // and still answers requests even when the reset service cannot be obtained.
                initializeResetService();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Protected method to initialize the ResetService object.
        /// </summary>
        protected void initializeResetService()
        {
            resetService = ResetService.Service.getResetService();
        }

        /// <summary>
        /// Reset service operation ExecuteRequest method.
        /// </summary>
        /// <param name="request">ManagementRequest object (request variables).</param>
        /// <returns>RequestResult result of the operation.</returns>
        [WebMethod(EnableSession = false)]
        public RequestResult ExecuteRequest([XmlElement(typeof(EnrollmentsInfoRequest))]
                                            [XmlElement(typeof(GetConnectorsRequest))]
                                            [XmlElement(typeof(GUIInfoRequest))]
                                            [XmlElement(typeof(GUISchemaInfoRequest))]
                                            [XmlElement(typeof(UsersInfoRequest))]
                                            [XmlElement(typeof(DeleteUsersRequest))]
                                            [XmlElement(typeof(ModifyQuestionRequest))]
                                            [XmlElement(typeof(ModifyServiceParametersRequest))]
                                            [XmlElement(typeof(ModifySystemConfigurationRequest))]
                                            [XmlElement(typeof(ParametersInfoRequest))]
                                            [XmlElement(typeof(QuestionsInfoRequest))]
                                            [XmlElement(typeof(DeleteResetRequest))]
                                            [XmlElement(typeof(SetConnectorRequest))]
                                            [XmlElement(typeof(SystemConfigurationInfoRequest))]
                                            [XmlElement(typeof(UnlockUserRequest))]
                                            [XmlElement(typeof(ModifyGUIRequest))]
                                            [XmlElement(typeof(ValidatorInfoRequest))]
                                            [XmlElement(typeof(LockUserRequest))]
                                            [XmlElement(typeof(ResetsInfoRequest))]
                                            [XmlElement(typeof(AclInfoRequest))]
                                            [XmlElement(typeof(AddQuestionAclRequest))]
                                            [XmlElement(typeof(AddQuestionRequest))]
                                            [XmlElement(typeof(DeleteEnrollmentRequest))]
                                            ManagementRequest request)
        {
            // The XmlElement attributes on the parameter let the XML serializer map each listed
            // element name to its request class, so request arrives as that concrete subclass; an
            // element whose type is not listed cannot be read into the parameter.
            try
            {
                // Execute runs on the runtime type, so what happens depends entirely on which
                // request subclass the client sent.
                return request.Execute();
            }
            catch (Exception e)
            {
                // Only the message text is kept; the exception type and stack trace are not
                // returned to the client.
                return new RequestResult(e.Message);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // and only when a container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base WebService cleanup runs in every case, whatever the value of disposing.
            base.Dispose(disposing);
        }

    }
}
