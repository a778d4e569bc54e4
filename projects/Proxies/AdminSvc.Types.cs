// The data types, enums and *Completed* delegates and event arguments of the Administration proxy that
// AdminSvc/ lacks, as Mono's wsdl tool writes them from the running service's WSDL. Where the console's
// pages name an enum member otherwise than the server, the member has the page's name and
// XmlEnumAttribute gives the server's.
namespace AdminSvc {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum ResetState {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Initialized,
        
        /// <remarks/>
        Started,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Completed_Granted")]
        QuestionsPassed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Completed_Declined")]
        QuestionsFailed,
        
        /// <remarks/>
        Completed_Failed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Password_Change_Done")]
        PasswordChanged,
        
        /// <remarks/>
        Password_Change_Fail,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Request_Canceled")]
        Canceled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unlock_Account_Done")]
        Unlocked,
        
        /// <remarks/>
        TimedOut,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
        [System.Xml.Serialization.XmlEnumAttribute("Finished_Enrolled")]
        FinishedEnrolled,
        
        /// <remarks/>
        Finished_Abandoned,
        
        /// <remarks/>
        Finished_Incomplete,
        
        /// <remarks/>
        Finished_Failed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Request_Canceled")]
        Canceled,
        
        /// <remarks/>
        TimedOut,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum AceType {
        
        /// <remarks/>
        Allow,
        
        /// <remarks/>
        Deny,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum QuestionOptions {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CaseSensitive")]
        IsCasePreserved = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum QuestionStatus {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Masked,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Available")]
        Enabled,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unactivated")]
        DisabledNoPoints,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum StorageType {
        
        /// <remarks/>
        ADAM,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Oracle")]
        OracleDB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQL")]
        SQLServer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        STS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum EmailAlertTriggers {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        UserLockedOut = 2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UserResetFail")]
        FailedSecurityChallengeResponse = 4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UserResetSuccess")]
        SuccessfulPasswordReset = 8,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ValidatorInfoRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class GetConnectorsRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class GUIInfoRequest : ManagementRequest {
        
        private bool nameOnlyField;
        
        private string templateNameField;
        
        /// <remarks/>
        public bool NameOnly {
            get {
                return this.nameOnlyField;
            }
            set {
                this.nameOnlyField = value;
            }
        }
        
        /// <remarks/>
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class GUISchemaInfoRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class UsersInfoRequest : ManagementRequest {
        
        private UserSearchCriteria itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SearchByProvisioned", typeof(UserSearchByProvisioned))]
        [System.Xml.Serialization.XmlElementAttribute("SearchFindAll", typeof(UserSearchFindAll))]
        [System.Xml.Serialization.XmlElementAttribute("UserSearchBySID", typeof(UserSearchBySID))]
        public UserSearchCriteria Item {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class UserSearchByProvisioned : UserSearchCriteria {
        
        private bool provisionedField;
        
        /// <remarks/>
        public bool Provisioned {
            get {
                return this.provisionedField;
            }
            set {
                this.provisionedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchByProvisioned))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchFindAll))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchBySID))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public abstract partial class UserSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class UserSearchFindAll : UserSearchCriteria {
        
        private bool showEnrolledUsersField;
        
        private bool showNonEnrolledUsersField;
        
        private bool showEnrollDateTimeField;
        
        /// <remarks/>
        public bool ShowEnrolledUsers {
            get {
                return this.showEnrolledUsersField;
            }
            set {
                this.showEnrolledUsersField = value;
            }
        }
        
        /// <remarks/>
        public bool ShowNonEnrolledUsers {
            get {
                return this.showNonEnrolledUsersField;
            }
            set {
                this.showNonEnrolledUsersField = value;
            }
        }
        
        /// <remarks/>
        public bool ShowEnrollDateTime {
            get {
                return this.showEnrollDateTimeField;
            }
            set {
                this.showEnrollDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class UserSearchBySID : UserSearchCriteria {
        
        private string sIDField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class DeleteUsersRequest : ManagementRequest {
        
        private string[] userSidsField;
        
        /// <remarks/>
        public string[] UserSids {
            get {
                return this.userSidsField;
            }
            set {
                this.userSidsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ModifyQuestionRequest : ManagementRequest {
        
        private SystemQuestion questionField;
        
        private bool cloneField;
        
        /// <remarks/>
        public SystemQuestion Question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
        
        /// <remarks/>
        public bool Clone {
            get {
                return this.cloneField;
            }
            set {
                this.cloneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ModifyServiceParametersRequest : ManagementRequest {
        
        private ResetServiceParameters parametersField;
        
        private ModifyServiceParametersFilter parametersFilterField;
        
        /// <remarks/>
        public ResetServiceParameters Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public ModifyServiceParametersFilter ParametersFilter {
            get {
                return this.parametersFilterField;
            }
            set {
                this.parametersFilterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ModifySystemConfigurationRequest : ManagementRequest {
        
        private SystemConfiguration systemConfigurationField;
        
        /// <remarks/>
        public SystemConfiguration SystemConfiguration {
            get {
                return this.systemConfigurationField;
            }
            set {
                this.systemConfigurationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ParametersInfoRequest : ManagementRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public abstract partial class QuestionSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class QuestionSearchForAll : QuestionSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class DeleteResetRequest : ManagementRequest {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class SetConnectorRequest : ManagementRequest {
        
        private string connectorFileField;
        
        /// <remarks/>
        public string ConnectorFile {
            get {
                return this.connectorFileField;
            }
            set {
                this.connectorFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class SystemConfigurationInfoRequest : ManagementRequest {
        
        private bool loadStorageField;
        
        private bool loadPasswordPolicyField;
        
        private bool loadAlertsField;
        
        private bool loadNTServiceField;
        
        /// <remarks/>
        public bool LoadStorage {
            get {
                return this.loadStorageField;
            }
            set {
                this.loadStorageField = value;
            }
        }
        
        /// <remarks/>
        public bool LoadPasswordPolicy {
            get {
                return this.loadPasswordPolicyField;
            }
            set {
                this.loadPasswordPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool LoadAlerts {
            get {
                return this.loadAlertsField;
            }
            set {
                this.loadAlertsField = value;
            }
        }
        
        /// <remarks/>
        public bool LoadNTService {
            get {
                return this.loadNTServiceField;
            }
            set {
                this.loadNTServiceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class UnlockUserRequest : ManagementRequest {
        
        private string sIDField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ModifyGUIRequest : ManagementRequest {
        
        private string templateField;
        
        private string[] settingsField;
        
        private string[] valuesField;
        
        private GuiType guiTypeField;
        
        /// <remarks/>
        public string Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        /// <remarks/>
        public string[] Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        public string[] Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public GuiType GuiType {
            get {
                return this.guiTypeField;
            }
            set {
                this.guiTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum GuiType {
        
        /// <remarks/>
        Enrollment,
        
        /// <remarks/>
        Reset,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class LockUserRequest : ManagementRequest {
        
        private string sIDField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ResetsInfoRequest : ManagementRequest {
        
        private ResetSearchCriteria itemField;
        
        private SortResetBy sortByField;
        
        private bool ascendingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResetSearchByDateRange", typeof(ResetSearchByDateRange))]
        [System.Xml.Serialization.XmlElementAttribute("ResetSearchBySID", typeof(ResetSearchBySID))]
        public ResetSearchCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public SortResetBy SortBy {
            get {
                return this.sortByField;
            }
            set {
                this.sortByField = value;
            }
        }
        
        /// <remarks/>
        public bool Ascending {
            get {
                return this.ascendingField;
            }
            set {
                this.ascendingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ResetSearchByDateRange : ResetSearchCriteria {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetSearchByDateRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetSearchBySID))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public abstract partial class ResetSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class ResetSearchBySID : ResetSearchCriteria {
        
        private string sIDField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum SortResetBy {
        
        /// <remarks/>
        Username,
        
        /// <remarks/>
        State,
        
        /// <remarks/>
        Score,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DateTime")]
        TimeResetFirstResolved,
        
        /// <remarks/>
        HostAddress,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class AddQuestionAclRequest : ManagementRequest {
        
        private SSPRAcl[] aclField;
        
        private string gUIDField;
        
        /// <remarks/>
        public SSPRAcl[] Acl {
            get {
                return this.aclField;
            }
            set {
                this.aclField = value;
            }
        }
        
        /// <remarks/>
        public string GUID {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class AddQuestionRequest : ManagementRequest {
        
        private SystemQuestion questionField;
        
        /// <remarks/>
        public SystemQuestion Question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class DeleteEnrollmentRequest : ManagementRequest {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class EnrollmentsInfoRequest : ManagementRequest {
        
        private EnrollmentSearchCriteria itemField;
        
        private SortEnrollBy sortField;
        
        private bool ascendingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnrollmentSearchByDateRange", typeof(EnrollmentSearchByDateRange))]
        [System.Xml.Serialization.XmlElementAttribute("EnrollmentSearchBySID", typeof(EnrollmentSearchBySID))]
        [System.Xml.Serialization.XmlElementAttribute("EnrollmentSearchByState", typeof(EnrollmentSearchByState))]
        public EnrollmentSearchCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public SortEnrollBy Sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        /// <remarks/>
        public bool Ascending {
            get {
                return this.ascendingField;
            }
            set {
                this.ascendingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class EnrollmentSearchByDateRange : EnrollmentSearchCriteria {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentSearchBySID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentSearchByDateRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnrollmentSearchByState))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class EnrollmentSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class EnrollmentSearchBySID : EnrollmentSearchCriteria {
        
        private string sIDField;
        
        /// <remarks/>
        public string SID {
            get {
                return this.sIDField;
            }
            set {
                this.sIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class EnrollmentSearchByState : EnrollmentSearchCriteria {
        
        private EnrollmentState stateField;
        
        /// <remarks/>
        public EnrollmentState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public enum SortEnrollBy {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Username")]
        ByUserLabel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("State")]
        ByState,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Score")]
        ByScore,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DateTime")]
        ByDateTime,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
    public partial class AclSearchForAllDomain : AclSearchCriteria {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void ExecuteRequestCompletedEventHandler(object sender, ExecuteRequestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecuteRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecuteRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
}
