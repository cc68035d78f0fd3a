namespace TORBENOR.FB.WSAdapter.ObnoTixWebRef {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ObnoTixWebSrvSoap", Namespace="http://www.obnotix.cn")]
    public partial class ObnoTixWebSrv : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ObnoTixWebSrv() {
            this.Url = global::TORBENOR.FB.WSAdapter.Properties.Settings.Default.TORBENOR_FB_WSAdapter_ObnoTixWebRef_ObnoTixWebSrv;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/HelloWorld", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetAuthIntegrationKey", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfString GetAuthIntegrationKey(DtClientAppInfo clientAppInfo, string username, string password, string schoolname) {
            object[] results = this.Invoke("GetAuthIntegrationKey", new object[] {
                        clientAppInfo,
                        username,
                        password,
                        schoolname});
            return ((KeyTextOfString)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/userHasReg", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool userHasReg(string userno) {
            object[] results = this.Invoke("userHasReg", new object[] {
                        userno});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/AddFBMasterEx", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfEnFbmaster AddFBMasterEx(string userno, EnFbmaster value) {
            object[] results = this.Invoke("AddFBMasterEx", new object[] {
                        userno,
                        value});
            return ((KeyTextOfEnFbmaster)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetFBMaster", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnFbmaster GetFBMaster(string userno, int id) {
            object[] results = this.Invoke("GetFBMaster", new object[] {
                        userno,
                        id});
            return ((EnFbmaster)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/ListFBMaster", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnFbmaster[] ListFBMaster(string userno) {
            object[] results = this.Invoke("ListFBMaster", new object[] {
                        userno});
            return ((EnFbmaster[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetPFConfig", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnPFConfig GetPFConfig(string configKey) {
            object[] results = this.Invoke("GetPFConfig", new object[] {
                        configKey});
            return ((EnPFConfig)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetMadfb", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnMadfb GetMadfb(string userNo) {
            object[] results = this.Invoke("GetMadfb", new object[] {
                        userNo});
            return ((EnMadfb)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/updateFBNum", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool updateFBNum(int fbind, int num, string list) {
            object[] results = this.Invoke("updateFBNum", new object[] {
                        fbind,
                        num,
                        list});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/getParamValue", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getParamValue(string skey) {
            object[] results = this.Invoke("getParamValue", new object[] {
                        skey});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/hasMatchList", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hasMatchList(int mid, string userno, string list) {
            object[] results = this.Invoke("hasMatchList", new object[] {
                        mid,
                        userno,
                        list});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/ListUserSchools", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ListUserSchools(string userNo) {
            object[] results = this.Invoke("ListUserSchools", new object[] {
                        userNo});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/ListUserSchoolInfo", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnUserschools[] ListUserSchoolInfo(string userno) {
            object[] results = this.Invoke("ListUserSchoolInfo", new object[] {
                        userno});
            return ((EnUserschools[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/LoginCheck", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtLoginResult LoginCheck(DtClientAppInfo clientAppInfo, string userNo, string subSchool, string pwd) {
            object[] results = this.Invoke("LoginCheck", new object[] {
                        clientAppInfo,
                        userNo,
                        subSchool,
                        pwd});
            return ((DtLoginResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/LoginCheckRALROVAN", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtLoginResult LoginCheckRALROVAN(DtClientAppInfo clientAppInfo, string userNo, string subSchool, string passwordEncryp, string machineName, string contacter, string contacterTelephone, string smsCode) {
            object[] results = this.Invoke("LoginCheckRALROVAN", new object[] {
                        clientAppInfo,
                        userNo,
                        subSchool,
                        passwordEncryp,
                        machineName,
                        contacter,
                        contacterTelephone,
                        smsCode});
            return ((DtLoginResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/BindingWeiXin", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtLoginResult BindingWeiXin(string userNo, string pwd, DtClientAppInfo clientAppInfo) {
            object[] results = this.Invoke("BindingWeiXin", new object[] {
                        userNo,
                        pwd,
                        clientAppInfo});
            return ((DtLoginResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/UnbindingWeiXin", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean UnbindingWeiXin(string userNo, string pwd) {
            object[] results = this.Invoke("UnbindingWeiXin", new object[] {
                        userNo,
                        pwd});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetUserInfo", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfDtUserInfo GetUserInfo(string userNo, string subSchool) {
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        userNo,
                        subSchool});
            return ((KeyTextOfDtUserInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/getCityList", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getCityList(string provinceid) {
            object[] results = this.Invoke("getCityList", new object[] {
                        provinceid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/getProvinceList", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getProvinceList() {
            object[] results = this.Invoke("getProvinceList", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/getDistrictList", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getDistrictList(string provinceid, string cityid) {
            object[] results = this.Invoke("getDistrictList", new object[] {
                        provinceid,
                        cityid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/emailHasReg", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string emailHasReg(string email) {
            object[] results = this.Invoke("emailHasReg", new object[] {
                        email});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/modifyPass", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int modifyPass(string userno, string oldpwd, string newpwd) {
            object[] results = this.Invoke("modifyPass", new object[] {
                        userno,
                        oldpwd,
                        newpwd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/ListFBSolution", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnFBSolution[] ListFBSolution(string userno, string schoolName) {
            object[] results = this.Invoke("ListFBSolution", new object[] {
                        userno,
                        schoolName});
            return ((EnFBSolution[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/AddFBSolution", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfEnFBSolution AddFBSolution(DtTSFBSolution value) {
            object[] results = this.Invoke("AddFBSolution", new object[] {
                        value});
            return ((KeyTextOfEnFBSolution)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetFBSln", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnFBSolution GetFBSln(System.Guid fbSlnId) {
            object[] results = this.Invoke("GetFBSln", new object[] {
                        fbSlnId});
            return ((EnFBSolution)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetFBSlnData", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfDtTSFBSolution GetFBSlnData(System.Guid slnId) {
            object[] results = this.Invoke("GetFBSlnData", new object[] {
                        slnId});
            return ((KeyTextOfDtTSFBSolution)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/DeleteFBSln", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean DeleteFBSln(System.Guid fbSlnId) {
            object[] results = this.Invoke("DeleteFBSln", new object[] {
                        fbSlnId});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/UploadFBResult", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean UploadFBResult(EnFBSolution sln, EnFBStudent[] values, EnTableColumn[] avgColumns, EnTableValue[] avgValues, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] fs, string webPathFile) {
            object[] results = this.Invoke("UploadFBResult", new object[] {
                        sln,
                        values,
                        avgColumns,
                        avgValues,
                        fs,
                        webPathFile});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetCustomerConfig", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfEnFBCustomerConfig GetCustomerConfig(string userno) {
            object[] results = this.Invoke("GetCustomerConfig", new object[] {
                        userno});
            return ((KeyTextOfEnFBCustomerConfig)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/updatePlayFlag", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool updatePlayFlag(string userno, bool isplay) {
            object[] results = this.Invoke("updatePlayFlag", new object[] {
                        userno,
                        isplay});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/getFBNum", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int getFBNum(int itemId) {
            object[] results = this.Invoke("getFBNum", new object[] {
                        itemId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/updateExportFlag", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool updateExportFlag(int itemId) {
            object[] results = this.Invoke("updateExportFlag", new object[] {
                        itemId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/TrailCheck", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtLoginResult TrailCheck(DtClientAppInfo clientAppInfo) {
            object[] results = this.Invoke("TrailCheck", new object[] {
                        clientAppInfo});
            return ((DtLoginResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/newUserReg19", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean newUserReg19(DtUserReg value) {
            object[] results = this.Invoke("newUserReg19", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/SendSMS4Reg", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean SendSMS4Reg(string telephone) {
            object[] results = this.Invoke("SendSMS4Reg", new object[] {
                        telephone});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/UnbindingContacterTelephone", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean UnbindingContacterTelephone(string userNo, string subSchool, string passwordEncryp) {
            object[] results = this.Invoke("UnbindingContacterTelephone", new object[] {
                        userNo,
                        subSchool,
                        passwordEncryp});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/UnbindingMachineName", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean UnbindingMachineName(string userNo, string subSchool, string passwordEncryp, string machineName) {
            object[] results = this.Invoke("UnbindingMachineName", new object[] {
                        userNo,
                        subSchool,
                        passwordEncryp,
                        machineName});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/UpdateFBSlnWXPublish", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean UpdateFBSlnWXPublish(EnFBSolution value) {
            object[] results = this.Invoke("UpdateFBSlnWXPublish", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obnotix.cn/GetClientResource", RequestNamespace="http://www.obnotix.cn", ResponseNamespace="http://www.obnotix.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfArrayOfByte GetClientResource(string resourceName) {
            object[] results = this.Invoke("GetClientResource", new object[] {
                        resourceName});
            return ((KeyTextOfArrayOfByte)(results[0]));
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
}
