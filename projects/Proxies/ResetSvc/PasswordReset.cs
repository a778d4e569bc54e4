#pragma warning disable 1591

namespace ResetSvc {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PasswordResetSoap", Namespace="http://www.dorvinor.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OperationResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetRequest))]
    public class PasswordReset : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback resetPasswordStartOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserQuestionOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserAnswerOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserFinishOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetUserTimeoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsEnrolledOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsLockedOutOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsNTServiceRunningOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserByPassCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateByPassCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUserFromCacheOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetForceByPassCountOperationCompleted;

        public PasswordReset() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["ResetSvc.passwordreset"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost/vgoselfservicereset/webservices/passwordreset.asmx";
            }
        }

        public event resetPasswordStartCompletedEventHandler resetPasswordStartCompleted;

        public event resetUserQuestionCompletedEventHandler resetUserQuestionCompleted;

        public event resetUserAnswerCompletedEventHandler resetUserAnswerCompleted;

        public event resetUserFinishCompletedEventHandler resetUserFinishCompleted;

        public event resetUserStatusCompletedEventHandler resetUserStatusCompleted;

        public event resetUserCancelCompletedEventHandler resetUserCancelCompleted;

        public event resetUserTimeoutCompletedEventHandler resetUserTimeoutCompleted;

        public event IsEnrolledCompletedEventHandler IsEnrolledCompleted;

        public event IsLockedOutCompletedEventHandler IsLockedOutCompleted;

        public event IsNTServiceRunningCompletedEventHandler IsNTServiceRunningCompleted;
        
        public event GetUserByPassCountCompletedEventHandler GetUserByPassCountCompleted;
        
        public event UpdateByPassCountCompletedEventHandler UpdateByPassCountCompleted;
        
        public event RemoveUserFromCacheCompletedEventHandler RemoveUserFromCacheCompleted;
        
        public event GetForceByPassCountCompletedEventHandler GetForceByPassCountCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/StartInterview", RequestElementName="StartInterview", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="StartInterviewResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StartInterviewResult")]
        public ResetOperationResult resetPasswordStart(ResetStartRequest start) {
            object[] results = this.Invoke("resetPasswordStart", new object[] {
                        start});
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetPasswordStart(ResetStartRequest start, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetPasswordStart", new object[] {
                        start}, callback, asyncState);
        }

        public ResetOperationResult EndresetPasswordStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetPasswordStartAsync(ResetStartRequest start) {
            this.resetPasswordStartAsync(start, null);
        }

        public void resetPasswordStartAsync(ResetStartRequest start, object userState) {
            if ((this.resetPasswordStartOperationCompleted == null)) {
                this.resetPasswordStartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetPasswordStartOperationCompleted);
            }
            this.InvokeAsync("resetPasswordStart", new object[] {
                        start}, this.resetPasswordStartOperationCompleted, userState);
        }

        private void OnresetPasswordStartOperationCompleted(object arg) {
            if ((this.resetPasswordStartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetPasswordStartCompleted(this, new resetPasswordStartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetNextQuestion", RequestElementName="GetNextQuestion", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="GetNextQuestionResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetNextQuestionResult")]
        public ResetOperationResult resetUserQuestion(ResetNextQuestionRequest next) {
            object[] results = this.Invoke("resetUserQuestion", new object[] {
                        next});
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserQuestion(ResetNextQuestionRequest next, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserQuestion", new object[] {
                        next}, callback, asyncState);
        }

        public ResetOperationResult EndresetUserQuestion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserQuestionAsync(ResetNextQuestionRequest next) {
            this.resetUserQuestionAsync(next, null);
        }

        public void resetUserQuestionAsync(ResetNextQuestionRequest next, object userState) {
            if ((this.resetUserQuestionOperationCompleted == null)) {
                this.resetUserQuestionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserQuestionOperationCompleted);
            }
            this.InvokeAsync("resetUserQuestion", new object[] {
                        next}, this.resetUserQuestionOperationCompleted, userState);
        }

        private void OnresetUserQuestionOperationCompleted(object arg) {
            if ((this.resetUserQuestionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserQuestionCompleted(this, new resetUserQuestionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/SubmitResponseToQuestion", RequestElementName="SubmitResponseToQuestion", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="SubmitResponseToQuestionResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SubmitResponseToQuestionResult")]
        public ResetOperationResult resetUserAnswer(ResetAnswerQuestionRequest response) {
            object[] results = this.Invoke("resetUserAnswer", new object[] {
                        response});
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserAnswer(ResetAnswerQuestionRequest response, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserAnswer", new object[] {
                        response}, callback, asyncState);
        }

        public ResetOperationResult EndresetUserAnswer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserAnswerAsync(ResetAnswerQuestionRequest response) {
            this.resetUserAnswerAsync(response, null);
        }

        public void resetUserAnswerAsync(ResetAnswerQuestionRequest response, object userState) {
            if ((this.resetUserAnswerOperationCompleted == null)) {
                this.resetUserAnswerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserAnswerOperationCompleted);
            }
            this.InvokeAsync("resetUserAnswer", new object[] {
                        response}, this.resetUserAnswerOperationCompleted, userState);
        }

        private void OnresetUserAnswerOperationCompleted(object arg) {
            if ((this.resetUserAnswerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserAnswerCompleted(this, new resetUserAnswerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/FinishInterview", RequestElementName="FinishInterview", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="FinishInterviewResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("FinishInterviewResult")]
        public ResetOperationResult resetUserFinish(ResetFinishRequest end) {
            object[] results = this.Invoke("resetUserFinish", new object[] {
                        end});
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserFinish(ResetFinishRequest end, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserFinish", new object[] {
                        end}, callback, asyncState);
        }

        public ResetOperationResult EndresetUserFinish(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserFinishAsync(ResetFinishRequest end) {
            this.resetUserFinishAsync(end, null);
        }

        public void resetUserFinishAsync(ResetFinishRequest end, object userState) {
            if ((this.resetUserFinishOperationCompleted == null)) {
                this.resetUserFinishOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserFinishOperationCompleted);
            }
            this.InvokeAsync("resetUserFinish", new object[] {
                        end}, this.resetUserFinishOperationCompleted, userState);
        }

        private void OnresetUserFinishOperationCompleted(object arg) {
            if ((this.resetUserFinishCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserFinishCompleted(this, new resetUserFinishCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/InterviewStatus", RequestElementName="InterviewStatus", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="InterviewStatusResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("InterviewStatusResult")]
        public ResetOperationResult resetUserStatus() {
            object[] results = this.Invoke("resetUserStatus", new object[0]);
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserStatus(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserStatus", new object[0], callback, asyncState);
        }

        public ResetOperationResult EndresetUserStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserStatusAsync() {
            this.resetUserStatusAsync(null);
        }

        public void resetUserStatusAsync(object userState) {
            if ((this.resetUserStatusOperationCompleted == null)) {
                this.resetUserStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserStatusOperationCompleted);
            }
            this.InvokeAsync("resetUserStatus", new object[0], this.resetUserStatusOperationCompleted, userState);
        }

        private void OnresetUserStatusOperationCompleted(object arg) {
            if ((this.resetUserStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserStatusCompleted(this, new resetUserStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/CancelInterview", RequestElementName="CancelInterview", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="CancelInterviewResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelInterviewResult")]
        public ResetOperationResult resetUserCancel() {
            object[] results = this.Invoke("resetUserCancel", new object[0]);
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserCancel(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserCancel", new object[0], callback, asyncState);
        }

        public ResetOperationResult EndresetUserCancel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserCancelAsync() {
            this.resetUserCancelAsync(null);
        }

        public void resetUserCancelAsync(object userState) {
            if ((this.resetUserCancelOperationCompleted == null)) {
                this.resetUserCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserCancelOperationCompleted);
            }
            this.InvokeAsync("resetUserCancel", new object[0], this.resetUserCancelOperationCompleted, userState);
        }

        private void OnresetUserCancelOperationCompleted(object arg) {
            if ((this.resetUserCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserCancelCompleted(this, new resetUserCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/TimeoutInterview", RequestElementName="TimeoutInterview", RequestNamespace="http://www.dorvinor.com/", ResponseElementName="TimeoutInterviewResponse", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("TimeoutInterviewResult")]
        public ResetOperationResult resetUserTimeout() {
            object[] results = this.Invoke("resetUserTimeout", new object[0]);
            return ((ResetOperationResult)(results[0]));
        }

        public System.IAsyncResult BeginresetUserTimeout(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetUserTimeout", new object[0], callback, asyncState);
        }

        public ResetOperationResult EndresetUserTimeout(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResetOperationResult)(results[0]));
        }

        public void resetUserTimeoutAsync() {
            this.resetUserTimeoutAsync(null);
        }

        public void resetUserTimeoutAsync(object userState) {
            if ((this.resetUserTimeoutOperationCompleted == null)) {
                this.resetUserTimeoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetUserTimeoutOperationCompleted);
            }
            this.InvokeAsync("resetUserTimeout", new object[0], this.resetUserTimeoutOperationCompleted, userState);
        }

        private void OnresetUserTimeoutOperationCompleted(object arg) {
            if ((this.resetUserTimeoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetUserTimeoutCompleted(this, new resetUserTimeoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/IsEnrolled", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsEnrolled(string user) {
            object[] results = this.Invoke("IsEnrolled", new object[] {
                        user});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsEnrolled(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsEnrolled", new object[] {
                        user}, callback, asyncState);
        }

        public bool EndIsEnrolled(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsEnrolledAsync(string user) {
            this.IsEnrolledAsync(user, null);
        }

        public void IsEnrolledAsync(string user, object userState) {
            if ((this.IsEnrolledOperationCompleted == null)) {
                this.IsEnrolledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsEnrolledOperationCompleted);
            }
            this.InvokeAsync("IsEnrolled", new object[] {
                        user}, this.IsEnrolledOperationCompleted, userState);
        }

        private void OnIsEnrolledOperationCompleted(object arg) {
            if ((this.IsEnrolledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsEnrolledCompleted(this, new IsEnrolledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/IsLockedOut", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsLockedOut(string user) {
            object[] results = this.Invoke("IsLockedOut", new object[] {
                        user});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsLockedOut(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsLockedOut", new object[] {
                        user}, callback, asyncState);
        }

        public bool EndIsLockedOut(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsLockedOutAsync(string user) {
            this.IsLockedOutAsync(user, null);
        }

        public void IsLockedOutAsync(string user, object userState) {
            if ((this.IsLockedOutOperationCompleted == null)) {
                this.IsLockedOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLockedOutOperationCompleted);
            }
            this.InvokeAsync("IsLockedOut", new object[] {
                        user}, this.IsLockedOutOperationCompleted, userState);
        }

        private void OnIsLockedOutOperationCompleted(object arg) {
            if ((this.IsLockedOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLockedOutCompleted(this, new IsLockedOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/IsNTServiceRunning", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsNTServiceRunning() {
            object[] results = this.Invoke("IsNTServiceRunning", new object[0]);
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsNTServiceRunning(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsNTServiceRunning", new object[0], callback, asyncState);
        }

        public bool EndIsNTServiceRunning(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsNTServiceRunningAsync() {
            this.IsNTServiceRunningAsync(null);
        }

        public void IsNTServiceRunningAsync(object userState) {
            if ((this.IsNTServiceRunningOperationCompleted == null)) {
                this.IsNTServiceRunningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsNTServiceRunningOperationCompleted);
            }
            this.InvokeAsync("IsNTServiceRunning", new object[0], this.IsNTServiceRunningOperationCompleted, userState);
        }

        private void OnIsNTServiceRunningOperationCompleted(object arg) {
            if ((this.IsNTServiceRunningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsNTServiceRunningCompleted(this, new IsNTServiceRunningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetUserByPassCount", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUserByPassCount(string szUsername) {
            object[] results = this.Invoke("GetUserByPassCount", new object[] {
                        szUsername});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserByPassCount(string szUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserByPassCount", new object[] {
                        szUsername}, callback, asyncState);
        }
        
        public int EndGetUserByPassCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetUserByPassCountAsync(string szUsername) {
            this.GetUserByPassCountAsync(szUsername, null);
        }
        
        public void GetUserByPassCountAsync(string szUsername, object userState) {
            if ((this.GetUserByPassCountOperationCompleted == null)) {
                this.GetUserByPassCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserByPassCountOperationCompleted);
            }
            this.InvokeAsync("GetUserByPassCount", new object[] {
                        szUsername}, this.GetUserByPassCountOperationCompleted, userState);
        }
        
        private void OnGetUserByPassCountOperationCompleted(object arg) {
            if ((this.GetUserByPassCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserByPassCountCompleted(this, new GetUserByPassCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/UpdateByPassCount", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateByPassCount(string szUsername) {
            this.Invoke("UpdateByPassCount", new object[] {
                        szUsername});
        }
        
        public System.IAsyncResult BeginUpdateByPassCount(string szUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateByPassCount", new object[] {
                        szUsername}, callback, asyncState);
        }
        
        public void EndUpdateByPassCount(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateByPassCountAsync(string szUsername) {
            this.UpdateByPassCountAsync(szUsername, null);
        }
        
        public void UpdateByPassCountAsync(string szUsername, object userState) {
            if ((this.UpdateByPassCountOperationCompleted == null)) {
                this.UpdateByPassCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateByPassCountOperationCompleted);
            }
            this.InvokeAsync("UpdateByPassCount", new object[] {
                        szUsername}, this.UpdateByPassCountOperationCompleted, userState);
        }
        
        private void OnUpdateByPassCountOperationCompleted(object arg) {
            if ((this.UpdateByPassCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateByPassCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/RemoveUserFromCache", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveUserFromCache(string szUsername) {
            this.Invoke("RemoveUserFromCache", new object[] {
                        szUsername});
        }
        
        public System.IAsyncResult BeginRemoveUserFromCache(string szUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveUserFromCache", new object[] {
                        szUsername}, callback, asyncState);
        }
        
        public void EndRemoveUserFromCache(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RemoveUserFromCacheAsync(string szUsername) {
            this.RemoveUserFromCacheAsync(szUsername, null);
        }
        
        public void RemoveUserFromCacheAsync(string szUsername, object userState) {
            if ((this.RemoveUserFromCacheOperationCompleted == null)) {
                this.RemoveUserFromCacheOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUserFromCacheOperationCompleted);
            }
            this.InvokeAsync("RemoveUserFromCache", new object[] {
                        szUsername}, this.RemoveUserFromCacheOperationCompleted, userState);
        }
        
        private void OnRemoveUserFromCacheOperationCompleted(object arg) {
            if ((this.RemoveUserFromCacheCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveUserFromCacheCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorvinor.com/GetForceByPassCount", RequestNamespace="http://www.dorvinor.com/", ResponseNamespace="http://www.dorvinor.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetForceByPassCount() {
            object[] results = this.Invoke("GetForceByPassCount", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetForceByPassCount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetForceByPassCount", new object[0], callback, asyncState);
        }
        
        public int EndGetForceByPassCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetForceByPassCountAsync() {
            this.GetForceByPassCountAsync(null);
        }
        
        public void GetForceByPassCountAsync(object userState) {
            if ((this.GetForceByPassCountOperationCompleted == null)) {
                this.GetForceByPassCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetForceByPassCountOperationCompleted);
            }
            this.InvokeAsync("GetForceByPassCount", new object[0], this.GetForceByPassCountOperationCompleted, userState);
        }
        
        private void OnGetForceByPassCountOperationCompleted(object arg) {
            if ((this.GetForceByPassCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetForceByPassCountCompleted(this, new GetForceByPassCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
