namespace TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TORBENORServiceInfoQuerySvcSoap", Namespace="http://tempuri.org/")]
    public partial class TORBENORServiceInfoQuerySvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ListServiceUrlOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public TORBENORServiceInfoQuerySvc() {
            this.Url = global::TORBENOR.FB.ClientCommon.Properties.Settings.Default.TORBENOR_FB_ClientCommon_TORBENORServiceInfoQueryRef_TORBENORServiceInfoQuerySvc;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ListServiceUrlCompletedEventHandler ListServiceUrlCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ListServiceUrl", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ListServiceUrl(string clientAppId, string funKey) {
            object[] results = this.Invoke("ListServiceUrl", new object[] {
                        clientAppId,
                        funKey});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void ListServiceUrlAsync(string clientAppId, string funKey) {
            this.ListServiceUrlAsync(clientAppId, funKey, null);
        }
        
        /// <remarks/>
        public void ListServiceUrlAsync(string clientAppId, string funKey, object userState) {
            if ((this.ListServiceUrlOperationCompleted == null)) {
                this.ListServiceUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListServiceUrlOperationCompleted);
            }
            this.InvokeAsync("ListServiceUrl", new object[] {
                        clientAppId,
                        funKey}, this.ListServiceUrlOperationCompleted, userState);
        }
        
        private void OnListServiceUrlOperationCompleted(object arg) {
            if ((this.ListServiceUrlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListServiceUrlCompleted(this, new ListServiceUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ListServiceUrlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListServiceUrlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
}
