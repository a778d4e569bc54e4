namespace EnrollSvc {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EnrollmentSoap", Namespace="http://www.dorvinor.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuestionSearchCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagementRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AclSearchCriteria))]
    public class Enrollment : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback StartEnrollmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateToConnectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextQuestionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnswerQuestionOperationCompleted;
        
        private System.Threading.SendOrPostCallback FinishEnrollmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelEnrollmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableLanguagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnrollmentSessionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInterviewParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserEnrolledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchForQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchForQuestionAclOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveQuestionForSecurityOperationCompleted;
        /// <remarks/>
        public Enrollment() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["EnrollSvc.enrollment"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost/vgoselfservicereset/webservices/enrollment.asmx";
            }
        }
        
        /// <remarks/>
        public event StartEnrollmentCompletedEventHandler StartEnrollmentCompleted;
        
        /// <remarks/>
        public event AuthenticateToConnectorCompletedEventHandler AuthenticateToConnectorCompleted;
        
        /// <remarks/>
        public event GetNextQuestionCompletedEventHandler GetNextQuestionCompleted;
        
        /// <remarks/>
        public event AnswerQuestionCompletedEventHandler AnswerQuestionCompleted;
        
        /// <remarks/>
        public event FinishEnrollmentCompletedEventHandler FinishEnrollmentCompleted;
        
        /// <remarks/>
        public event CancelEnrollmentCompletedEventHandler CancelEnrollmentCompleted;
        
        /// <remarks/>
        public event GetAvailableLanguagesCompletedEventHandler GetAvailableLanguagesCompleted;
        
        /// <remarks/>
        public event GetEnrollmentSessionStatusCompletedEventHandler GetEnrollmentSessionStatusCompleted;
        
        /// <remarks/>
        public event GetInterviewParametersCompletedEventHandler GetInterviewParametersCompleted;
        
        /// <remarks/>
        public event IsUserEnrolledCompletedEventHandler IsUserEnrolledCompleted;
        
        /// <remarks/>
        public event GetServiceParametersCompletedEventHandler GetServiceParametersCompleted;
        
        /// <remarks/>
        public event SearchForQuestionsCompletedEventHandler SearchForQuestionsCompleted;
        
        /// <remarks/>
        public event SearchForQuestionAclCompletedEventHandler SearchForQuestionAclCompleted;
        
        /// <remarks/>
        public event RemoveQuestionForSecurityCompletedEventHandler RemoveQuestionForSecurityCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/StartEnrollment", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation StartEnrollment(string szUsername, EnrollmentActivity nActivity, string szEmail, string langCode) {
            object[] results = this.Invoke("StartEnrollment", new object[] {
                        szUsername,
                        nActivity,
                        szEmail,
                        langCode});
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStartEnrollment(string szUsername, EnrollmentActivity nActivity, string szEmail, string langCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StartEnrollment", new object[] {
                        szUsername,
                        nActivity,
                        szEmail,
                        langCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndStartEnrollment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void StartEnrollmentAsync(string szUsername, EnrollmentActivity nActivity, string szEmail, string langCode) {
            this.StartEnrollmentAsync(szUsername, nActivity, szEmail, langCode, null);
        }
        
        /// <remarks/>
        public void StartEnrollmentAsync(string szUsername, EnrollmentActivity nActivity, string szEmail, string langCode, object userState) {
            if ((this.StartEnrollmentOperationCompleted == null)) {
                this.StartEnrollmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartEnrollmentOperationCompleted);
            }
            this.InvokeAsync("StartEnrollment", new object[] {
                        szUsername,
                        nActivity,
                        szEmail,
                        langCode}, this.StartEnrollmentOperationCompleted, userState);
        }
        
        private void OnStartEnrollmentOperationCompleted(object arg) {
            if ((this.StartEnrollmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartEnrollmentCompleted(this, new StartEnrollmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/AuthenticateToConnector", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation AuthenticateToConnector(string username, string password) {
            object[] results = this.Invoke("AuthenticateToConnector", new object[] {
                        username,
                        password});
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAuthenticateToConnector(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateToConnector", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndAuthenticateToConnector(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateToConnectorAsync(string username, string password) {
            this.AuthenticateToConnectorAsync(username, password, null);
        }
        
        /// <remarks/>
        public void AuthenticateToConnectorAsync(string username, string password, object userState) {
            if ((this.AuthenticateToConnectorOperationCompleted == null)) {
                this.AuthenticateToConnectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateToConnectorOperationCompleted);
            }
            this.InvokeAsync("AuthenticateToConnector", new object[] {
                        username,
                        password}, this.AuthenticateToConnectorOperationCompleted, userState);
        }
        
        private void OnAuthenticateToConnectorOperationCompleted(object arg) {
            if ((this.AuthenticateToConnectorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateToConnectorCompleted(this, new AuthenticateToConnectorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetNextQuestion", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation GetNextQuestion() {
            object[] results = this.Invoke("GetNextQuestion", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNextQuestion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNextQuestion", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndGetNextQuestion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextQuestionAsync() {
            this.GetNextQuestionAsync(null);
        }
        
        /// <remarks/>
        public void GetNextQuestionAsync(object userState) {
            if ((this.GetNextQuestionOperationCompleted == null)) {
                this.GetNextQuestionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextQuestionOperationCompleted);
            }
            this.InvokeAsync("GetNextQuestion", new object[0], this.GetNextQuestionOperationCompleted, userState);
        }
        
        private void OnGetNextQuestionOperationCompleted(object arg) {
            if ((this.GetNextQuestionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextQuestionCompleted(this, new GetNextQuestionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/AnswerQuestion", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation AnswerQuestion(EnrollmentAnswer oAnswer) {
            object[] results = this.Invoke("AnswerQuestion", new object[] {
                        oAnswer});
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAnswerQuestion(EnrollmentAnswer oAnswer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnswerQuestion", new object[] {
                        oAnswer}, callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndAnswerQuestion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void AnswerQuestionAsync(EnrollmentAnswer oAnswer) {
            this.AnswerQuestionAsync(oAnswer, null);
        }
        
        /// <remarks/>
        public void AnswerQuestionAsync(EnrollmentAnswer oAnswer, object userState) {
            if ((this.AnswerQuestionOperationCompleted == null)) {
                this.AnswerQuestionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnswerQuestionOperationCompleted);
            }
            this.InvokeAsync("AnswerQuestion", new object[] {
                        oAnswer}, this.AnswerQuestionOperationCompleted, userState);
        }
        
        private void OnAnswerQuestionOperationCompleted(object arg) {
            if ((this.AnswerQuestionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnswerQuestionCompleted(this, new AnswerQuestionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/FinishEnrollment", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation FinishEnrollment() {
            object[] results = this.Invoke("FinishEnrollment", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFinishEnrollment(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FinishEnrollment", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndFinishEnrollment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void FinishEnrollmentAsync() {
            this.FinishEnrollmentAsync(null);
        }
        
        /// <remarks/>
        public void FinishEnrollmentAsync(object userState) {
            if ((this.FinishEnrollmentOperationCompleted == null)) {
                this.FinishEnrollmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFinishEnrollmentOperationCompleted);
            }
            this.InvokeAsync("FinishEnrollment", new object[0], this.FinishEnrollmentOperationCompleted, userState);
        }
        
        private void OnFinishEnrollmentOperationCompleted(object arg) {
            if ((this.FinishEnrollmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FinishEnrollmentCompleted(this, new FinishEnrollmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/CancelEnrollment", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation CancelEnrollment() {
            object[] results = this.Invoke("CancelEnrollment", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancelEnrollment(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelEnrollment", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndCancelEnrollment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void CancelEnrollmentAsync() {
            this.CancelEnrollmentAsync(null);
        }
        
        /// <remarks/>
        public void CancelEnrollmentAsync(object userState) {
            if ((this.CancelEnrollmentOperationCompleted == null)) {
                this.CancelEnrollmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelEnrollmentOperationCompleted);
            }
            this.InvokeAsync("CancelEnrollment", new object[0], this.CancelEnrollmentOperationCompleted, userState);
        }
        
        private void OnCancelEnrollmentOperationCompleted(object arg) {
            if ((this.CancelEnrollmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelEnrollmentCompleted(this, new CancelEnrollmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetAvailableLanguages", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation GetAvailableLanguages() {
            object[] results = this.Invoke("GetAvailableLanguages", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableLanguages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableLanguages", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndGetAvailableLanguages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void GetAvailableLanguagesAsync() {
            this.GetAvailableLanguagesAsync(null);
        }
        
        /// <remarks/>
        public void GetAvailableLanguagesAsync(object userState) {
            if ((this.GetAvailableLanguagesOperationCompleted == null)) {
                this.GetAvailableLanguagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableLanguagesOperationCompleted);
            }
            this.InvokeAsync("GetAvailableLanguages", new object[0], this.GetAvailableLanguagesOperationCompleted, userState);
        }
        
        private void OnGetAvailableLanguagesOperationCompleted(object arg) {
            if ((this.GetAvailableLanguagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableLanguagesCompleted(this, new GetAvailableLanguagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetEnrollmentSessionStatus", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation GetEnrollmentSessionStatus() {
            object[] results = this.Invoke("GetEnrollmentSessionStatus", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEnrollmentSessionStatus(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnrollmentSessionStatus", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndGetEnrollmentSessionStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void GetEnrollmentSessionStatusAsync() {
            this.GetEnrollmentSessionStatusAsync(null);
        }
        
        /// <remarks/>
        public void GetEnrollmentSessionStatusAsync(object userState) {
            if ((this.GetEnrollmentSessionStatusOperationCompleted == null)) {
                this.GetEnrollmentSessionStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnrollmentSessionStatusOperationCompleted);
            }
            this.InvokeAsync("GetEnrollmentSessionStatus", new object[0], this.GetEnrollmentSessionStatusOperationCompleted, userState);
        }
        
        private void OnGetEnrollmentSessionStatusOperationCompleted(object arg) {
            if ((this.GetEnrollmentSessionStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnrollmentSessionStatusCompleted(this, new GetEnrollmentSessionStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetInterviewParameters", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation GetInterviewParameters() {
            object[] results = this.Invoke("GetInterviewParameters", new object[0]);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInterviewParameters(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterviewParameters", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndGetInterviewParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void GetInterviewParametersAsync() {
            this.GetInterviewParametersAsync(null);
        }
        
        /// <remarks/>
        public void GetInterviewParametersAsync(object userState) {
            if ((this.GetInterviewParametersOperationCompleted == null)) {
                this.GetInterviewParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInterviewParametersOperationCompleted);
            }
            this.InvokeAsync("GetInterviewParameters", new object[0], this.GetInterviewParametersOperationCompleted, userState);
        }
        
        private void OnGetInterviewParametersOperationCompleted(object arg) {
            if ((this.GetInterviewParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInterviewParametersCompleted(this, new GetInterviewParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/IsUserEnrolled", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUserEnrolled(string szUsername) {
            object[] results = this.Invoke("IsUserEnrolled", new object[] {
                        szUsername});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsUserEnrolled(string szUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsUserEnrolled", new object[] {
                        szUsername}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsUserEnrolled(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsUserEnrolledAsync(string szUsername) {
            this.IsUserEnrolledAsync(szUsername, null);
        }
        
        /// <remarks/>
        public void IsUserEnrolledAsync(string szUsername, object userState) {
            if ((this.IsUserEnrolledOperationCompleted == null)) {
                this.IsUserEnrolledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUserEnrolledOperationCompleted);
            }
            this.InvokeAsync("IsUserEnrolled", new object[] {
                        szUsername}, this.IsUserEnrolledOperationCompleted, userState);
        }
        
        private void OnIsUserEnrolledOperationCompleted(object arg) {
            if ((this.IsUserEnrolledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUserEnrolledCompleted(this, new IsUserEnrolledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetServiceParameters", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestResult GetServiceParameters(ParametersInfoRequest request) {
            object[] results = this.Invoke("GetServiceParameters", new object[] {
                        request});
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceParameters(ParametersInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServiceParameters", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public RequestResult EndGetServiceParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceParametersAsync(ParametersInfoRequest request) {
            this.GetServiceParametersAsync(request, null);
        }
        
        /// <remarks/>
        public void GetServiceParametersAsync(ParametersInfoRequest request, object userState) {
            if ((this.GetServiceParametersOperationCompleted == null)) {
                this.GetServiceParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceParametersOperationCompleted);
            }
            this.InvokeAsync("GetServiceParameters", new object[] {
                        request}, this.GetServiceParametersOperationCompleted, userState);
        }
        
        private void OnGetServiceParametersOperationCompleted(object arg) {
            if ((this.GetServiceParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceParametersCompleted(this, new GetServiceParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/SearchForQuestions", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestResult SearchForQuestions(QuestionsInfoRequest request) {
            object[] results = this.Invoke("SearchForQuestions", new object[] {
                        request});
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchForQuestions(QuestionsInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchForQuestions", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public RequestResult EndSearchForQuestions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestResult)(results[0]));
        }
        
        /// <remarks/>
        public void SearchForQuestionsAsync(QuestionsInfoRequest request) {
            this.SearchForQuestionsAsync(request, null);
        }
        
        /// <remarks/>
        public void SearchForQuestionsAsync(QuestionsInfoRequest request, object userState) {
            if ((this.SearchForQuestionsOperationCompleted == null)) {
                this.SearchForQuestionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchForQuestionsOperationCompleted);
            }
            this.InvokeAsync("SearchForQuestions", new object[] {
                        request}, this.SearchForQuestionsOperationCompleted, userState);
        }
        
        private void OnSearchForQuestionsOperationCompleted(object arg) {
            if ((this.SearchForQuestionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchForQuestionsCompleted(this, new SearchForQuestionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/SearchForQuestionAcl", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SSPRAcl[] SearchForQuestionAcl(AclInfoRequest theRequest) {
            object[] results = this.Invoke("SearchForQuestionAcl", new object[] {
                        theRequest});
            return ((SSPRAcl[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchForQuestionAcl(AclInfoRequest theRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchForQuestionAcl", new object[] {
                        theRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public SSPRAcl[] EndSearchForQuestionAcl(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SSPRAcl[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchForQuestionAclAsync(AclInfoRequest theRequest) {
            this.SearchForQuestionAclAsync(theRequest, null);
        }
        
        /// <remarks/>
        public void SearchForQuestionAclAsync(AclInfoRequest theRequest, object userState) {
            if ((this.SearchForQuestionAclOperationCompleted == null)) {
                this.SearchForQuestionAclOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchForQuestionAclOperationCompleted);
            }
            this.InvokeAsync("SearchForQuestionAcl", new object[] {
                        theRequest}, this.SearchForQuestionAclOperationCompleted, userState);
        }
        
        private void OnSearchForQuestionAclOperationCompleted(object arg) {
            if ((this.SearchForQuestionAclCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchForQuestionAclCompleted(this, new SearchForQuestionAclCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/RemoveQuestionForSecurity", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnrollmentOperation RemoveQuestionForSecurity(SystemQuestion theQuestion) {
            object[] results = this.Invoke("RemoveQuestionForSecurity", new object[] {
                        theQuestion});
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveQuestionForSecurity(SystemQuestion theQuestion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveQuestionForSecurity", new object[] {
                        theQuestion}, callback, asyncState);
        }
        
        /// <remarks/>
        public EnrollmentOperation EndRemoveQuestionForSecurity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnrollmentOperation)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveQuestionForSecurityAsync(SystemQuestion theQuestion) {
            this.RemoveQuestionForSecurityAsync(theQuestion, null);
        }
        
        /// <remarks/>
        public void RemoveQuestionForSecurityAsync(SystemQuestion theQuestion, object userState) {
            if ((this.RemoveQuestionForSecurityOperationCompleted == null)) {
                this.RemoveQuestionForSecurityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveQuestionForSecurityOperationCompleted);
            }
            this.InvokeAsync("RemoveQuestionForSecurity", new object[] {
                        theQuestion}, this.RemoveQuestionForSecurityOperationCompleted, userState);
        }
        
        private void OnRemoveQuestionForSecurityOperationCompleted(object arg) {
            if ((this.RemoveQuestionForSecurityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveQuestionForSecurityCompleted(this, new RemoveQuestionForSecurityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
