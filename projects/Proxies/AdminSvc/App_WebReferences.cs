namespace AdminSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdministrationSoap", Namespace="http://www.dorvinor.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagementRequest))]
    public class Administration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ExecuteRequestOperationCompleted;
        
        /// <remarks/>
        public Administration() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["AdminSvc.administration"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost/vgoselfservicereset/webservices/administration.asmx";
            }
        }
        
        /// <remarks/>
        public event ExecuteRequestCompletedEventHandler ExecuteRequestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/ExecuteRequest", RequestNamespace="http://www.dorvinor.com", ResponseNamespace="http://www.dorvinor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestResult ExecuteRequest([System.Xml.Serialization.XmlElementAttribute("AclInfoRequest", typeof(AclInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("AddQuestionAclRequest", typeof(AddQuestionAclRequest))] [System.Xml.Serialization.XmlElementAttribute("AddQuestionRequest", typeof(AddQuestionRequest))] [System.Xml.Serialization.XmlElementAttribute("DeleteEnrollmentRequest", typeof(DeleteEnrollmentRequest))] [System.Xml.Serialization.XmlElementAttribute("DeleteResetRequest", typeof(DeleteResetRequest))] [System.Xml.Serialization.XmlElementAttribute("DeleteUsersRequest", typeof(DeleteUsersRequest))] [System.Xml.Serialization.XmlElementAttribute("EnrollmentsInfoRequest", typeof(EnrollmentsInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("GetConnectorsRequest", typeof(GetConnectorsRequest))] [System.Xml.Serialization.XmlElementAttribute("GUIInfoRequest", typeof(GUIInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("GUISchemaInfoRequest", typeof(GUISchemaInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("LockUserRequest", typeof(LockUserRequest))] [System.Xml.Serialization.XmlElementAttribute("ModifyGUIRequest", typeof(ModifyGUIRequest))] [System.Xml.Serialization.XmlElementAttribute("ModifyQuestionRequest", typeof(ModifyQuestionRequest))] [System.Xml.Serialization.XmlElementAttribute("ModifyServiceParametersRequest", typeof(ModifyServiceParametersRequest))] [System.Xml.Serialization.XmlElementAttribute("ModifySystemConfigurationRequest", typeof(ModifySystemConfigurationRequest))] [System.Xml.Serialization.XmlElementAttribute("ParametersInfoRequest", typeof(ParametersInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("QuestionsInfoRequest", typeof(QuestionsInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("ResetsInfoRequest", typeof(ResetsInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("SetConnectorRequest", typeof(SetConnectorRequest))] [System.Xml.Serialization.XmlElementAttribute("SystemConfigurationInfoRequest", typeof(SystemConfigurationInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("UnlockUserRequest", typeof(UnlockUserRequest))] [System.Xml.Serialization.XmlElementAttribute("UsersInfoRequest", typeof(UsersInfoRequest))] [System.Xml.Serialization.XmlElementAttribute("ValidatorInfoRequest", typeof(ValidatorInfoRequest))] ManagementRequest Item) {
            object[] results = this.Invoke("ExecuteRequest", new object[] {
                        Item});
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExecuteRequest(ManagementRequest Item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteRequest", new object[] {
                        Item}, callback, asyncState);
        }
        
        /// <remarks/>
        public RequestResult EndExecuteRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public void ExecuteRequestAsync(ManagementRequest Item) {
            this.ExecuteRequestAsync(Item, null);
        }
        
        /// <remarks/>
        public void ExecuteRequestAsync(ManagementRequest Item, object userState) {
            if ((this.ExecuteRequestOperationCompleted == null)) {
                this.ExecuteRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteRequestOperationCompleted);
            }
            this.InvokeAsync("ExecuteRequest", new object[] {
                        Item}, this.ExecuteRequestOperationCompleted, userState);
        }
        
        private void OnExecuteRequestOperationCompleted(object arg) {
            if ((this.ExecuteRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteRequestCompleted(this, new ExecuteRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddQuestionAclRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyQuestionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteUsersRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetsInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteResetRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifySystemConfigurationRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UsersInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GUIInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentsInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemConfigurationInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyGUIRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyServiceParametersRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetConnectorsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteEnrollmentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetConnectorRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidatorInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GUISchemaInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LockUserRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockUserRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddQuestionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionsInfoRequest))]
    public abstract class ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class AclInfoRequest : ManagementRequest {
        
        
        private AclSearchCriteria itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SearchByGuid", typeof(AclSearchByGuid))]
        [System.Xml.Serialization.XmlElementAttribute("SearchForAllDomain", typeof(AclSearchForAllDomain))]
        public AclSearchCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchByGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchForAllDomain))]
    public class AclSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class AclSearchByGuid : AclSearchCriteria {
        private System.Guid gUIDField;
        
        /// <remarks/>
        public System.Guid GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class Setting {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class SettingCollection {
        
        private Setting[] settingsField;
        
        private string nameField;
        
        /// <remarks/>
        public Setting[] Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class ConnectorInfo {
        
        private string selectedField;
        
        private string[] availableField;
        
        /// <remarks/>
        public string Selected {
            get {
                return this.selectedField;
            }
            set {
                this.selectedField = value;
            }
        }
        
        /// <remarks/>
        public string[] Available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class EnrollmentSessionData {
        
        private string userLabelField;
        
        private System.DateTime sessionStartField;
        
        private System.DateTime sessionEndField;
        
        private int maximumCorrectnessWeightField;
        
        private EnrollmentActivity sessionActivityField;
        
        private EnrollmentState sessionStateField;
        
        private EnrollmentStage sessionStageField;
        
        /// <remarks/>
        public string UserLabel {
            get {
                return this.userLabelField;
            }
            set {
                this.userLabelField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SessionStart {
            get {
                return this.sessionStartField;
            }
            set {
                this.sessionStartField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SessionEnd {
            get {
                return this.sessionEndField;
            }
            set {
                this.sessionEndField = value;
            }
        }
        
        /// <remarks/>
        public int MaximumCorrectnessWeight {
            get {
                return this.maximumCorrectnessWeightField;
            }
            set {
                this.maximumCorrectnessWeightField = value;
            }
        }
        
        /// <remarks/>
        public EnrollmentActivity SessionActivity {
            get {
                return this.sessionActivityField;
            }
            set {
                this.sessionActivityField = value;
            }
        }
        
        /// <remarks/>
        public EnrollmentState SessionState {
            get {
                return this.sessionStateField;
            }
            set {
                this.sessionStateField = value;
            }
        }
        
        /// <remarks/>
        public EnrollmentStage SessionStage {
            get {
                return this.sessionStageField;
            }
            set {
                this.sessionStageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class User {
        
        private string sIDField;
        
        private string emailField;
        
        private string userNameField;
        
        private string fullNameField;
        
        private string connectorUsernameField;
        
        private string languageField;
        
        private System.DateTime enrollDateTimeField;
        
        private System.DateTime userLockoutTimeField;
        
        private int userLockoutCountField;
        
        private int userEnrollmentByPassCountField;
        
        private bool isDeleteableField;
        
        private bool provisionedField;
        
        private int numAnswersField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string ConnectorUsername {
            get {
                return this.connectorUsernameField;
            }
            set {
                this.connectorUsernameField = value;
            }
        }
        
        /// <remarks/>
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EnrollDateTime {
            get {
                return this.enrollDateTimeField;
            }
            set {
                this.enrollDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UserLockoutTime {
            get {
                return this.userLockoutTimeField;
            }
            set {
                this.userLockoutTimeField = value;
            }
        }
        
        /// <remarks/>
        public int UserLockoutCount {
            get {
                return this.userLockoutCountField;
            }
            set {
                this.userLockoutCountField = value;
            }
        }
        
        /// <remarks/>
        public int UserEnrollmentByPassCount {
            get {
                return this.userEnrollmentByPassCountField;
            }
            set {
                this.userEnrollmentByPassCountField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDeleteable {
            get {
                return this.isDeleteableField;
            }
            set {
                this.isDeleteableField = value;
            }
        }
        
        /// <remarks/>
        public bool Provisioned {
            get {
                return this.provisionedField;
            }
            set {
                this.provisionedField = value;
            }
        }
        
        /// <remarks/>
        public int NumAnswers {
            get {
                return this.numAnswersField;
            }
            set {
                this.numAnswersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class ResetSessionData {
        
        private string userLabelField;
        
        private System.DateTime sessionStartField;
        
        private System.DateTime sessionEndField;
        
        private int resetInterviewWeightField;
        
        private ResetState resetInterviewStateField;
        
        private string hostAddressField;
        
        /// <remarks/>
        public string UserLabel {
            get {
                return this.userLabelField;
            }
            set {
                this.userLabelField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SessionStart {
            get {
                return this.sessionStartField;
            }
            set {
                this.sessionStartField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SessionEnd {
            get {
                return this.sessionEndField;
            }
            set {
                this.sessionEndField = value;
            }
        }
        
        /// <remarks/>
        public int ResetInterviewWeight {
            get {
                return this.resetInterviewWeightField;
            }
            set {
                this.resetInterviewWeightField = value;
            }
        }
        
        /// <remarks/>
        public ResetState ResetInterviewState {
            get {
                return this.resetInterviewStateField;
            }
            set {
                this.resetInterviewStateField = value;
            }
        }
        
        /// <remarks/>
        public string HostAddress {
            get {
                return this.hostAddressField;
            }
            set {
                this.hostAddressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class RequestResult {
        
        private bool succeededField;
        
        private int errorCodeField;
        
        private string errorMessageField;
        
        private object itemField;
        
        /// <remarks/>
        public bool Succeeded {
            get {
                return this.succeededField;
            }
            set {
                this.succeededField = value;
            }
        }
        
        /// <remarks/>
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfEnrollmentSessionData", typeof(EnrollmentSessionData[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfResetSessionData", typeof(ResetSessionData[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSettingCollection", typeof(SettingCollection[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSSPRAcl", typeof(SSPRAcl[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfString", typeof(string[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSystemQuestion", typeof(SystemQuestion[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfUser", typeof(User[]))]
        [System.Xml.Serialization.XmlElementAttribute("ConnectorInfo", typeof(ConnectorInfo))]
        [System.Xml.Serialization.XmlElementAttribute("guid", typeof(System.Guid))]
        [System.Xml.Serialization.XmlElementAttribute("ResetServiceParameters", typeof(ResetServiceParameters))]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("SystemConfiguration", typeof(SystemConfiguration))]
        [System.Xml.Serialization.XmlElementAttribute("ValidatorInfoRequest", typeof(ValidatorInfoRequest))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class SSPRAcl {
        
        private string sIDField;
        
        private string descriptionField;
        
        private AceType aceTypeField;
        
        private SecurityType securityTypeField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public AceType AceType {
            get {
                return this.aceTypeField;
            }
            set {
                this.aceTypeField = value;
            }
        }
        
        /// <remarks/>
        public SecurityType SecurityType {
            get {
                return this.securityTypeField;
            }
            set {
                this.securityTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class SystemQuestion {
        
        private AnswerSource answerSourceField;
        
        private string answerAttributeField;
        
        private string asmFullNameField;
        
        private int correctResponseWeightField;
        
        private string externalValidatorField;
        
        private QuestionOptions flagsField;
        
        private System.Guid gUIDField;
        
        private System.Guid instanceGUIDField;
        
        private string languageField;
        
        private int minLengthField;
        
        private QuestionOptions optionsField;
        
        private string questionTextField;
        
        private string regExpField;
        
        private bool requiredField;
        
        private QuestionStatus statusField;
        
        private string tagField;
        
        private int wrongResponseWeightField;
        
        /// <remarks/>
        public AnswerSource AnswerSource {
            get {
                return this.answerSourceField;
            }
            set {
                this.answerSourceField = value;
            }
        }
        
        /// <remarks/>
        public string AnswerAttribute {
            get {
                return this.answerAttributeField;
            }
            set {
                this.answerAttributeField = value;
            }
        }
        
        /// <remarks/>
        public string AsmFullName {
            get {
                return this.asmFullNameField;
            }
            set {
                this.asmFullNameField = value;
            }
        }
        
        /// <remarks/>
        public int CorrectResponseWeight {
            get {
                return this.correctResponseWeightField;
            }
            set {
                this.correctResponseWeightField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalValidator {
            get {
                return this.externalValidatorField;
            }
            set {
                this.externalValidatorField = value;
            }
        }
        
        /// <remarks/>
        public QuestionOptions Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid InstanceGUID {
            get {
                return this.instanceGUIDField;
            }
            set {
                this.instanceGUIDField = value;
            }
        }
        
        /// <remarks/>
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        public int MinLength {
            get {
                return this.minLengthField;
            }
            set {
                this.minLengthField = value;
            }
        }
        
        /// <remarks/>
        public QuestionOptions Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        /// <remarks/>
        public string QuestionText {
            get {
                return this.questionTextField;
            }
            set {
                this.questionTextField = value;
            }
        }
        
        /// <remarks/>
        public string RegExp {
            get {
                return this.regExpField;
            }
            set {
                this.regExpField = value;
            }
        }
        
        /// <remarks/>
        public bool Required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        /// <remarks/>
        public QuestionStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        public int WrongResponseWeight {
            get {
                return this.wrongResponseWeightField;
            }
            set {
                this.wrongResponseWeightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class ResetServiceParameters {
        
        private int userLockoutHoursField;
        
        private int byPassForceEnrollmentCountField;
        
        private int userLockoutCountField;
        
        private int authenticationSuccessLevelField;
        
        private int authenticationFailureLevelField;
        
        private int userQuestionCorrectResponseWeightField;
        
        private int userQuestionWrongResponseWeightField;
        
        private int minUserDefinedQuestionsField;
        
        private int maxUserDefinedQuestionsField;
        
        private ServiceStatus administeredServiceStatusField;
        
        private ServiceStatus operationalServiceStatusField;
        
        private string usersRootDnField;
        
        private string serviceConfigurationDNField;
        
        private bool userEmailRequiredField;
        
        private string userEmailFormatField;
        
        private bool showUnlockOptionField;
        
        private bool enableTempPasswordModeField;
        
        private Logging loggingField;
        
        /// <remarks/>
        public int UserLockoutHours {
            get {
                return this.userLockoutHoursField;
            }
            set {
                this.userLockoutHoursField = value;
            }
        }
        
        /// <remarks/>
        public int ByPassForceEnrollmentCount {
            get {
                return this.byPassForceEnrollmentCountField;
            }
            set {
                this.byPassForceEnrollmentCountField = value;
            }
        }
        
        /// <remarks/>
        public int UserLockoutCount {
            get {
                return this.userLockoutCountField;
            }
            set {
                this.userLockoutCountField = value;
            }
        }
        
        /// <remarks/>
        public int AuthenticationSuccessLevel {
            get {
                return this.authenticationSuccessLevelField;
            }
            set {
                this.authenticationSuccessLevelField = value;
            }
        }
        
        /// <remarks/>
        public int AuthenticationFailureLevel {
            get {
                return this.authenticationFailureLevelField;
            }
            set {
                this.authenticationFailureLevelField = value;
            }
        }
        
        /// <remarks/>
        public int UserQuestionCorrectResponseWeight {
            get {
                return this.userQuestionCorrectResponseWeightField;
            }
            set {
                this.userQuestionCorrectResponseWeightField = value;
            }
        }
        
        /// <remarks/>
        public int UserQuestionWrongResponseWeight {
            get {
                return this.userQuestionWrongResponseWeightField;
            }
            set {
                this.userQuestionWrongResponseWeightField = value;
            }
        }
        
        /// <remarks/>
        public int MinUserDefinedQuestions {
            get {
                return this.minUserDefinedQuestionsField;
            }
            set {
                this.minUserDefinedQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public int MaxUserDefinedQuestions {
            get {
                return this.maxUserDefinedQuestionsField;
            }
            set {
                this.maxUserDefinedQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public ServiceStatus AdministeredServiceStatus {
            get {
                return this.administeredServiceStatusField;
            }
            set {
                this.administeredServiceStatusField = value;
            }
        }
        
        /// <remarks/>
        public ServiceStatus OperationalServiceStatus {
            get {
                return this.operationalServiceStatusField;
            }
            set {
                this.operationalServiceStatusField = value;
            }
        }
        
        /// <remarks/>
        public string UsersRootDn {
            get {
                return this.usersRootDnField;
            }
            set {
                this.usersRootDnField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceConfigurationDN {
            get {
                return this.serviceConfigurationDNField;
            }
            set {
                this.serviceConfigurationDNField = value;
            }
        }
        
        /// <remarks/>
        public bool UserEmailRequired {
            get {
                return this.userEmailRequiredField;
            }
            set {
                this.userEmailRequiredField = value;
            }
        }
        
        /// <remarks/>
        public string UserEmailFormat {
            get {
                return this.userEmailFormatField;
            }
            set {
                this.userEmailFormatField = value;
            }
        }
        
        /// <remarks/>
        public bool ShowUnlockOption {
            get {
                return this.showUnlockOptionField;
            }
            set {
                this.showUnlockOptionField = value;
            }
        }
        
        /// <remarks/>
        public bool EnableTempPasswordMode {
            get {
                return this.enableTempPasswordModeField;
            }
            set {
                this.enableTempPasswordModeField = value;
            }
        }
        
        /// <remarks/>
        public Logging Logging {
            get {
                return this.loggingField;
            }
            set {
                this.loggingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class SystemConfiguration {
        
        private DataStorage storageField;
        
        private PasswordPolicy passwordPolicyField;
        
        private EmailAlerts emailAlertsField;
        
        private NTService nTServiceField;
        
        /// <remarks/>
        public DataStorage Storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
            }
        }
        
        /// <remarks/>
        public PasswordPolicy PasswordPolicy {
            get {
                return this.passwordPolicyField;
            }
            set {
                this.passwordPolicyField = value;
            }
        }
        
        /// <remarks/>
        public EmailAlerts EmailAlerts {
            get {
                return this.emailAlertsField;
            }
            set {
                this.emailAlertsField = value;
            }
        }
        
        /// <remarks/>
        public NTService NTService {
            get {
                return this.nTServiceField;
            }
            set {
                this.nTServiceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    [System.SerializableAttribute()]
    public class DataStorage {
        
        private StorageType storageTypeField;
        
        private string serverAddressField;
        
        private int serverPortField;
        
        private string rootDNField;
        
        private bool useSSLField;
        
        private bool initStorageField;
        
        private string userNameField;
        
        private string passwordField;
        
        private string connectionStringField;
        
        private int timeoutField;
        
        /// <remarks/>
        public StorageType StorageType {
            get {
                return this.storageTypeField;
            }
            set {
                this.storageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ServerAddress {
            get {
                return this.serverAddressField;
            }
            set {
                this.serverAddressField = value;
            }
        }
        
        /// <remarks/>
        public int ServerPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        /// <remarks/>
        public string RootDN {
            get {
                return this.rootDNField;
            }
            set {
                this.rootDNField = value;
            }
        }
        
        /// <remarks/>
        public bool UseSSL {
            get {
                return this.useSSLField;
            }
            set {
                this.useSSLField = value;
            }
        }
        
        /// <remarks/>
        public bool InitStorage {
            get {
                return this.initStorageField;
            }
            set {
                this.initStorageField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string ConnectionString {
            get {
                return this.connectionStringField;
            }
            set {
                this.connectionStringField = value;
            }
        }
        
        /// <remarks/>
        public int Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }
}
