// The data types, enums and *Completed* delegates and event arguments of the Enrollment proxy that
// EnrollSvc/ lacks, as Mono's wsdl tool writes them from the running service's WSDL.
namespace EnrollSvc {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum EnrollmentActivity {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        enroll,
        
        /// <remarks/>
        update,
        
        /// <remarks/>
        withdraw,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class EnrollmentOperation : OperationResult {
        
        private OperationResult resultField;
        
        private object itemField;
        
        /// <remarks/>
        public OperationResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfLanguage", typeof(Language[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSystemQuestion", typeof(SystemQuestion[]))]
        [System.Xml.Serialization.XmlElementAttribute("EnrollmentInterviewParameters", typeof(EnrollmentInterviewParameters))]
        [System.Xml.Serialization.XmlElementAttribute("EnrollmentSessionData", typeof(EnrollmentSessionData))]
        [System.Xml.Serialization.XmlElementAttribute("ResetServiceParameters", typeof(ResetServiceParameters))]
        [System.Xml.Serialization.XmlElementAttribute("SystemQuestion", typeof(SystemQuestion))]
        [System.Xml.Serialization.XmlElementAttribute("UserQuestion", typeof(UserQuestion))]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentOperation))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class OperationResult {
        
        private bool succeededField;
        
        private System.DateTime timeStampField;
        
        private string resultInfoField;
        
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
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <remarks/>
        public string ResultInfo {
            get {
                return this.resultInfoField;
            }
            set {
                this.resultInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class SSPRAcl {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum AceType {
        
        /// <remarks/>
        Allow,
        
        /// <remarks/>
        Deny,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum SecurityType {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        User,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class Setting {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class SettingCollection {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class ResetSessionData {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum ResetState {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Initialized,
        
        /// <remarks/>
        Started,
        
        /// <remarks/>
        Completed_Granted,
        
        /// <remarks/>
        Completed_Declined,
        
        /// <remarks/>
        Completed_Failed,
        
        /// <remarks/>
        Password_Change_Done,
        
        /// <remarks/>
        Password_Change_Fail,
        
        /// <remarks/>
        Request_Canceled,
        
        /// <remarks/>
        Unlock_Account_Done,
        
        /// <remarks/>
        TimedOut,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class ConnectorInfo {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class User {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class NTService {
        
        private bool isSetField;
        
        private bool isRunningField;
        
        private string userNameField;
        
        private string passwordField;
        
        private int portField;
        
        private string domainField;
        
        /// <remarks/>
        public bool IsSet {
            get {
                return this.isSetField;
            }
            set {
                this.isSetField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRunning {
            get {
                return this.isRunningField;
            }
            set {
                this.isRunningField = value;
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
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class EmailAlerts {
        
        private bool enabledField;
        
        private string fromAddressField;
        
        private string toAddressField;
        
        private string adminNameField;
        
        private string mailServerField;
        
        private EmailAlertTriggers adminTriggersField;
        
        private EmailAlertTriggers userTriggersField;
        
        /// <remarks/>
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        public string FromAddress {
            get {
                return this.fromAddressField;
            }
            set {
                this.fromAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ToAddress {
            get {
                return this.toAddressField;
            }
            set {
                this.toAddressField = value;
            }
        }
        
        /// <remarks/>
        public string AdminName {
            get {
                return this.adminNameField;
            }
            set {
                this.adminNameField = value;
            }
        }
        
        /// <remarks/>
        public string MailServer {
            get {
                return this.mailServerField;
            }
            set {
                this.mailServerField = value;
            }
        }
        
        /// <remarks/>
        public EmailAlertTriggers AdminTriggers {
            get {
                return this.adminTriggersField;
            }
            set {
                this.adminTriggersField = value;
            }
        }
        
        /// <remarks/>
        public EmailAlertTriggers UserTriggers {
            get {
                return this.userTriggersField;
            }
            set {
                this.userTriggersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum EmailAlertTriggers {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        UserLockedOut = 2,
        
        /// <remarks/>
        UserResetFail = 4,
        
        /// <remarks/>
        UserResetSuccess = 8,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class PasswordPolicy {
        
        private bool isInitializedField;
        
        private int minLengthField;
        
        private int maxLengthField;
        
        private int maxRepeatField;
        
        private int maxAdjacentField;
        
        private bool allowUppercaseField;
        
        private bool allowLowercaseField;
        
        private bool allowNumericField;
        
        private int numericMinOccurrenceField;
        
        private int numericMaxOccurrenceField;
        
        private bool numericCanStartField;
        
        private bool numericCanEndField;
        
        private bool allowSpecialField;
        
        private int specialMinOccurrenceField;
        
        private int specialMaxOccurrenceField;
        
        private bool specialCanStartField;
        
        private bool specialCanEndField;
        
        private string specialCharactersField;
        
        /// <remarks/>
        public bool IsInitialized {
            get {
                return this.isInitializedField;
            }
            set {
                this.isInitializedField = value;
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
        public int MaxLength {
            get {
                return this.maxLengthField;
            }
            set {
                this.maxLengthField = value;
            }
        }
        
        /// <remarks/>
        public int MaxRepeat {
            get {
                return this.maxRepeatField;
            }
            set {
                this.maxRepeatField = value;
            }
        }
        
        /// <remarks/>
        public int MaxAdjacent {
            get {
                return this.maxAdjacentField;
            }
            set {
                this.maxAdjacentField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowUppercase {
            get {
                return this.allowUppercaseField;
            }
            set {
                this.allowUppercaseField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowLowercase {
            get {
                return this.allowLowercaseField;
            }
            set {
                this.allowLowercaseField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowNumeric {
            get {
                return this.allowNumericField;
            }
            set {
                this.allowNumericField = value;
            }
        }
        
        /// <remarks/>
        public int NumericMinOccurrence {
            get {
                return this.numericMinOccurrenceField;
            }
            set {
                this.numericMinOccurrenceField = value;
            }
        }
        
        /// <remarks/>
        public int NumericMaxOccurrence {
            get {
                return this.numericMaxOccurrenceField;
            }
            set {
                this.numericMaxOccurrenceField = value;
            }
        }
        
        /// <remarks/>
        public bool NumericCanStart {
            get {
                return this.numericCanStartField;
            }
            set {
                this.numericCanStartField = value;
            }
        }
        
        /// <remarks/>
        public bool NumericCanEnd {
            get {
                return this.numericCanEndField;
            }
            set {
                this.numericCanEndField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowSpecial {
            get {
                return this.allowSpecialField;
            }
            set {
                this.allowSpecialField = value;
            }
        }
        
        /// <remarks/>
        public int SpecialMinOccurrence {
            get {
                return this.specialMinOccurrenceField;
            }
            set {
                this.specialMinOccurrenceField = value;
            }
        }
        
        /// <remarks/>
        public int SpecialMaxOccurrence {
            get {
                return this.specialMaxOccurrenceField;
            }
            set {
                this.specialMaxOccurrenceField = value;
            }
        }
        
        /// <remarks/>
        public bool SpecialCanStart {
            get {
                return this.specialCanStartField;
            }
            set {
                this.specialCanStartField = value;
            }
        }
        
        /// <remarks/>
        public bool SpecialCanEnd {
            get {
                return this.specialCanEndField;
            }
            set {
                this.specialCanEndField = value;
            }
        }
        
        /// <remarks/>
        public string SpecialCharacters {
            get {
                return this.specialCharactersField;
            }
            set {
                this.specialCharactersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class DataStorage {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum StorageType {
        
        /// <remarks/>
        ADAM,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        Oracle,
        
        /// <remarks/>
        SQL,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class SystemConfiguration {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class RequestResult {
        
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
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSSPRAcl", typeof(SSPRAcl[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSettingCollection", typeof(SettingCollection[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfString", typeof(string[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfSystemQuestion", typeof(SystemQuestion[]))]
        [System.Xml.Serialization.XmlElementAttribute("ArrayOfUser", typeof(User[]))]
        [System.Xml.Serialization.XmlElementAttribute("ConnectorInfo", typeof(ConnectorInfo))]
        [System.Xml.Serialization.XmlElementAttribute("ResetServiceParameters", typeof(ResetServiceParameters))]
        [System.Xml.Serialization.XmlElementAttribute("SystemConfiguration", typeof(SystemConfiguration))]
        [System.Xml.Serialization.XmlElementAttribute("ValidatorInfoRequest", typeof(ValidatorInfoRequest))]
        [System.Xml.Serialization.XmlElementAttribute("guid", typeof(System.Guid))]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string))]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class EnrollmentSessionData {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum EnrollmentState {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Initialized,
        
        /// <remarks/>
        Started,
        
        /// <remarks/>
        Started_Satisfied,
        
        /// <remarks/>
        Completed_Satisfied,
        
        /// <remarks/>
        Finished_Withdrawn,
        
        /// <remarks/>
        Finished_Enrolled,
        
        /// <remarks/>
        Finished_Abandoned,
        
        /// <remarks/>
        Finished_Incomplete,
        
        /// <remarks/>
        Finished_Failed,
        
        /// <remarks/>
        Request_Canceled,
        
        /// <remarks/>
        TimedOut,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum EnrollmentStage {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        QueryForUsername,
        
        /// <remarks/>
        QueryForCredentials,
        
        /// <remarks/>
        RequiredSystemQuestions,
        
        /// <remarks/>
        RequiredUserQuestions,
        
        /// <remarks/>
        OptionalUserQuestions,
        
        /// <remarks/>
        OptionalSystemQuestions,
        
        /// <remarks/>
        Finished,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserQuestion))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class SystemQuestion {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum AnswerSource {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        UserSupplied,
        
        /// <remarks/>
        External,
    }
    
    /// <remarks/>
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum QuestionOptions {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        CaseSensitive = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum QuestionStatus {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Available,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        Unactivated,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class UserQuestion : SystemQuestion {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class ResetServiceParameters {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum ServiceStatus {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Enabled,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        Failure,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class Logging {
        
        private bool isSyslogEnabledField;
        
        private string syslogServerField;
        
        private int syslogPortField;
        
        private LogFilter filterField;
        
        /// <remarks/>
        public bool IsSyslogEnabled {
            get {
                return this.isSyslogEnabledField;
            }
            set {
                this.isSyslogEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string SyslogServer {
            get {
                return this.syslogServerField;
            }
            set {
                this.syslogServerField = value;
            }
        }
        
        /// <remarks/>
        public int SyslogPort {
            get {
                return this.syslogPortField;
            }
            set {
                this.syslogPortField = value;
            }
        }
        
        /// <remarks/>
        public LogFilter Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public enum LogFilter {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        EnrollStart = 2,
        
        /// <remarks/>
        EnrollCancel = 4,
        
        /// <remarks/>
        EnrollSuccess = 8,
        
        /// <remarks/>
        ResetStart = 16,
        
        /// <remarks/>
        ResetCancel = 32,
        
        /// <remarks/>
        ResetSuccess = 64,
        
        /// <remarks/>
        ResetFail = 128,
        
        /// <remarks/>
        ResetLockedOut = 256,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class ValidatorInfoRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionsInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidatorInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersInfoRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public abstract partial class ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class AclInfoRequest : ManagementRequest {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class AclSearchByGuid : AclSearchCriteria {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchForAllDomain))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchByGuid))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class AclSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class AclSearchForAllDomain : AclSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class QuestionsInfoRequest : ManagementRequest {
        
        private QuestionSearchCriteria itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SearchByGuid", typeof(QuestionSearchByGuid))]
        [System.Xml.Serialization.XmlElementAttribute("SearchByRequired", typeof(QuestionSearchByRequired))]
        [System.Xml.Serialization.XmlElementAttribute("SearchForAll", typeof(QuestionSearchForAll))]
        public QuestionSearchCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class QuestionSearchByGuid : QuestionSearchCriteria {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionSearchByGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionSearchByRequired))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionSearchForAll))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public abstract partial class QuestionSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class QuestionSearchByRequired : QuestionSearchCriteria {
        
        private bool requiredField;
        
        /// <remarks/>
        public bool Required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class QuestionSearchForAll : QuestionSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class ParametersInfoRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class EnrollmentAnswer {
        
        private bool skipField;
        
        private bool isSystemQuestionField;
        
        private string answerField;
        
        private string questionField;
        
        private System.Guid gUIDField;
        
        /// <remarks/>
        public bool Skip {
            get {
                return this.skipField;
            }
            set {
                this.skipField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSystemQuestion {
            get {
                return this.isSystemQuestionField;
            }
            set {
                this.isSystemQuestionField = value;
            }
        }
        
        /// <remarks/>
        public string Answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        /// <remarks/>
        public string Question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class EnrollmentInterviewParameters {
        
        private string connectorNameField;
        
        private int totalRequiredQuestionsField;
        
        private int minRequiredQuestionsField;
        
        private int totalOptionalQuestionsField;
        
        private int userSuppliedOptionalQuestionsField;
        
        private int userSuppliedRequiredQuestionsField;
        
        /// <remarks/>
        public string ConnectorName {
            get {
                return this.connectorNameField;
            }
            set {
                this.connectorNameField = value;
            }
        }
        
        /// <remarks/>
        public int TotalRequiredQuestions {
            get {
                return this.totalRequiredQuestionsField;
            }
            set {
                this.totalRequiredQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public int MinRequiredQuestions {
            get {
                return this.minRequiredQuestionsField;
            }
            set {
                this.minRequiredQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public int TotalOptionalQuestions {
            get {
                return this.totalOptionalQuestionsField;
            }
            set {
                this.totalOptionalQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public int UserSuppliedOptionalQuestions {
            get {
                return this.userSuppliedOptionalQuestionsField;
            }
            set {
                this.userSuppliedOptionalQuestionsField = value;
            }
        }
        
        /// <remarks/>
        public int UserSuppliedRequiredQuestions {
            get {
                return this.userSuppliedRequiredQuestionsField;
            }
            set {
                this.userSuppliedRequiredQuestionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com/")]
    public partial class Language {
        
        private string languageCodeField;
        
        private string displayTextField;
        
        private string localizedTextField;
        
        /// <remarks/>
        public string LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayText {
            get {
                return this.displayTextField;
            }
            set {
                this.displayTextField = value;
            }
        }
        
        /// <remarks/>
        public string LocalizedText {
            get {
                return this.localizedTextField;
            }
            set {
                this.localizedTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void StartEnrollmentCompletedEventHandler(object sender, StartEnrollmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StartEnrollmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal StartEnrollmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void AuthenticateToConnectorCompletedEventHandler(object sender, AuthenticateToConnectorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuthenticateToConnectorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuthenticateToConnectorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void GetNextQuestionCompletedEventHandler(object sender, GetNextQuestionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNextQuestionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNextQuestionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void AnswerQuestionCompletedEventHandler(object sender, AnswerQuestionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AnswerQuestionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AnswerQuestionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void FinishEnrollmentCompletedEventHandler(object sender, FinishEnrollmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinishEnrollmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FinishEnrollmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void CancelEnrollmentCompletedEventHandler(object sender, CancelEnrollmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelEnrollmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelEnrollmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void GetAvailableLanguagesCompletedEventHandler(object sender, GetAvailableLanguagesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAvailableLanguagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAvailableLanguagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void GetEnrollmentSessionStatusCompletedEventHandler(object sender, GetEnrollmentSessionStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEnrollmentSessionStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEnrollmentSessionStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void GetInterviewParametersCompletedEventHandler(object sender, GetInterviewParametersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInterviewParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInterviewParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void IsUserEnrolledCompletedEventHandler(object sender, IsUserEnrolledCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsUserEnrolledCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsUserEnrolledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void GetServiceParametersCompletedEventHandler(object sender, GetServiceParametersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetServiceParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetServiceParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RequestResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RequestResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void SearchForQuestionsCompletedEventHandler(object sender, SearchForQuestionsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchForQuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchForQuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RequestResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RequestResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void SearchForQuestionAclCompletedEventHandler(object sender, SearchForQuestionAclCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchForQuestionAclCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchForQuestionAclCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SSPRAcl[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SSPRAcl[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void RemoveQuestionForSecurityCompletedEventHandler(object sender, RemoveQuestionForSecurityCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoveQuestionForSecurityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoveQuestionForSecurityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnrollmentOperation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnrollmentOperation)(this.results[0]));
            }
        }
    }
}
