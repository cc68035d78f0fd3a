/*
 * Exposes a remote web service to the rest of the program through local model types. Each public
 * method converts any complex arguments into the generated ObnoTixWebRef proxy types with the
 * shared converter, makes one call on the proxy held in FbWebService, and converts the reply back
 * into local types. Strings, numbers, booleans, Guids and byte arrays pass through unchanged. The
 * constructor must run first, because it creates the proxy and sets its endpoint. After that the
 * methods keep no state between calls and can be used in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SGLibrary.Extend;
using TORBENOR.FB.Model;
using SGLibrary.Framework.WSModelConvert;
namespace TORBENOR.FB.WSAdapter
{
    /// <summary>
    /// 易阅卡、雅集E学、易阅通数据平台 Webservice 适配器，用来把数据按照各自约定转到实体对象
    /// </summary>
    public class ObnoTixWebSrvAdapter : IObnoTixWebSrvAdapter
    {
        /// <summary>
        /// Webservice模型转换适配器
        /// </summary>
        private WSModelConverterImpl ModelConverter = new WSModelConverterImpl();

        /// <summary>
        /// 调用WebService的服务
        /// </summary>
        /// <param name="serviceUrl"></param>
        public ObnoTixWebSrvAdapter(String serviceUrl)
        {
            // The url is stored first because the Url assignment below reads ServiceUrl to build
            // the endpoint.
            this.ServiceUrl = serviceUrl;

            // Each adapter owns its own proxy instance, whose Url starts out as the proxy's
            // built-in default.
            this.FbWebService = new ObnoTixWebRef.ObnoTixWebSrv();
            // The UpdateWebServiceUrl extension combines the supplied service url with that
            // default Url, and the resulting string becomes the endpoint for every later call
            // through this adapter.
            this.FbWebService.Url = this.ServiceUrl.UpdateWebServiceUrl(this.FbWebService.Url);
        }

        /// <summary>
        /// Read only by the constructor when setting the proxy's Url.
        /// </summary>
        private String ServiceUrl { get; set; }

        /// <summary>
        /// The single proxy that every method below calls.
        /// </summary>
        private ObnoTixWebRef.ObnoTixWebSrv FbWebService { get; set; }

        public String HelloWorld()
        {
            // A plain connectivity probe; the service's reply string is returned as it is.
            return this.FbWebService.HelloWorld();
        }

        /// <summary>
        /// 获取身份验证的密钥
        /// </summary>
        /// <param name="clientAppInfo"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="schoolname">子学校名称(主机构名用空，如果是分校就用主机构名加/分校名，例如main/s1)</param>
        /// <returns></returns>
        public KeyText<String> GetAuthIntegrationKey(DtClientAppInfo clientAppInfo, String username, String password, String schoolname)
        {
            // The proxy accepts only its own generated DtClientAppInfo, so the local object is
            // mapped first. LoginCheck, LoginCheckRALROVAN, BindingWeiXin and TrailCheck repeat
            // this mapping.
            var convert_clientAppInfo = this.ModelConverter.Convert<DtClientAppInfo, ObnoTixWebRef.DtClientAppInfo>(clientAppInfo);

            var result = this.FbWebService.GetAuthIntegrationKey(convert_clientAppInfo, username, password, schoolname);

            // The proxy replies with KeyTextOfString, which the converter maps onto the local
            // generic KeyText<String>.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfString, KeyText<String>>(result);
        }
        public Boolean userHasReg(String userno)
        {
            // Booleans need no mapping, so the proxy's answer is returned directly.
            return this.FbWebService.userHasReg(userno);
        }
        public KeyText<EnFbmaster> AddFBMasterEx(String userno, EnFbmaster value)
        {
            // The outgoing entity is converted to the proxy's EnFbmaster before the call.
            var convert_value = this.ModelConverter.Convert<EnFbmaster, ObnoTixWebRef.EnFbmaster>(value);

            var result = this.FbWebService.AddFBMasterEx(userno, convert_value);

            // The reply is a KeyText that carries an EnFbmaster, and it is converted back as a
            // whole.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfEnFbmaster, KeyText<EnFbmaster>>(result);
        }

        public EnFbmaster GetFBMaster(String userno, Int32 id)
        {
            var result = this.FbWebService.GetFBMaster(userno, id);

            return this.ModelConverter.Convert<ObnoTixWebRef.EnFbmaster, EnFbmaster>(result);
        }
        public List<EnFbmaster> ListFBMaster(String userno)
        {

            var result = this.FbWebService.ListFBMaster(userno);

            // ToList builds a List of local entities from the proxy's collection, one converted
            // element per item.
            return this.ModelConverter.ToList<ObnoTixWebRef.EnFbmaster, EnFbmaster>(result);
        }

        public EnPFConfig GetPFConfig(String configKey)
        {
            var result = this.FbWebService.GetPFConfig(configKey);

            // Config lookups go by key string, and the single returned entity is converted back.
            return this.ModelConverter.Convert<ObnoTixWebRef.EnPFConfig, EnPFConfig>(result);
        }

        public EnMadfb GetMadfb(String userNo)
        {
            var result = this.FbWebService.GetMadfb(userNo);

            return this.ModelConverter.Convert<ObnoTixWebRef.EnMadfb, EnMadfb>(result);
        }
        public Boolean updateFBNum(Int32 fbind, Int32 num, String list)
        {
            // All three arguments are primitives, so nothing is converted in either direction.
            return this.FbWebService.updateFBNum(fbind, num, list);
        }
        public String getParamValue(String skey)
        {
            return this.FbWebService.getParamValue(skey);
        }
        public Boolean hasMatchList(Int32 mid, String userno, String list)
        {
            return this.FbWebService.hasMatchList(mid, userno, list);
        }
        #region 登录
        public IList<String> ListUserSchools(String userNo)
        {
            // The proxy's result is returned as IList<String> without conversion, since strings
            // need no mapping.
            return this.FbWebService.ListUserSchools(userNo);
        }
        public IList<EnUserschools> ListUserSchoolInfo(String userno)
        {

            var result = this.FbWebService.ListUserSchoolInfo(userno);
            // This uses the same element-by-element ToList conversion as ListFBMaster, exposed to
            // callers as IList.
            return this.ModelConverter.ToList<ObnoTixWebRef.EnUserschools, EnUserschools>(result);
        }
        public DtLoginResult LoginCheck(DtClientAppInfo clientAppInfo, String userNo, String subSchool, String pwd)
        {
            var convert_clientAppInfo = this.ModelConverter.Convert<DtClientAppInfo, ObnoTixWebRef.DtClientAppInfo>(clientAppInfo);

            var result = this.FbWebService.LoginCheck(convert_clientAppInfo, userNo, subSchool, pwd);

            // The proxy's DtLoginResult is mapped to the local DtLoginResult. The other
            // login-style methods return the same type.
            return this.ModelConverter.Convert<ObnoTixWebRef.DtLoginResult, DtLoginResult>(result);
        }
        /// <summary>
        /// Compared with LoginCheck, this variant takes an encrypted password plus machine,
        /// contact, telephone and SMS code values, all forwarded unchanged after the client info is
        /// mapped.
        /// </summary>
        public DtLoginResult LoginCheckRALROVAN(DtClientAppInfo clientAppInfo, String userNo, String subSchool, String passwordEncryp, String machineName, String contacter, String contacterTelephone, String smsCode)
        {
            var convert_clientAppInfo = this.ModelConverter.Convert<DtClientAppInfo, ObnoTixWebRef.DtClientAppInfo>(clientAppInfo);

            var result = this.FbWebService.LoginCheckRALROVAN(convert_clientAppInfo, userNo, subSchool, passwordEncryp, machineName, contacter, contacterTelephone, smsCode);

            return this.ModelConverter.Convert<ObnoTixWebRef.DtLoginResult, DtLoginResult>(result);
        }
        /// <summary>
        /// The client info comes last here, not first as in the login methods, so callers must
        /// follow this parameter order.
        /// </summary>
        public DtLoginResult BindingWeiXin(String userNo, String pwd, DtClientAppInfo clientAppInfo)
        {
            var convert_clientAppInfo = this.ModelConverter.Convert<DtClientAppInfo, ObnoTixWebRef.DtClientAppInfo>(clientAppInfo);

            var result = this.FbWebService.BindingWeiXin(userNo, pwd, convert_clientAppInfo);

            return this.ModelConverter.Convert<ObnoTixWebRef.DtLoginResult, DtLoginResult>(result);
        }
        public KeyText<Boolean> UnbindingWeiXin(String userNo, String pwd)
        {
            var result = this.FbWebService.UnbindingWeiXin(userNo, pwd);
            // The proxy's KeyTextOfBoolean maps onto KeyText<Boolean>. Every method below that
            // returns KeyText<Boolean> uses this same mapping.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        public KeyText<DtUserInfo> GetUserInfo(String userNo, String subSchool)
        {
            var result = this.FbWebService.GetUserInfo(userNo, subSchool);
            // The user info is returned wrapped in KeyText, so both the wrapper and the inner
            // DtUserInfo are converted.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfDtUserInfo, KeyText<DtUserInfo>>(result);
        }
        #endregion
        public String getCityList(String provinceid)
        {

            // The region lookups return raw strings whose format is set by the service, so callers
            // parse them themselves.
            return this.FbWebService.getCityList(provinceid);
        }
        public String getProvinceList()
        {

            return this.FbWebService.getProvinceList();
        }
        public String getDistrictList(String provinceid, String cityid)
        {

            return this.FbWebService.getDistrictList(provinceid, cityid);
        }
        public String emailHasReg(String email)
        {

            // This returns a String rather than a Boolean, unlike userHasReg, and passes it
            // through untouched.
            return this.FbWebService.emailHasReg(email);
        }

        public Int32 modifyPass(String userno, String oldpwd, String newpwd)
        {

            // The Int32 outcome is passed back as is, and its meaning is defined by the service.
            return this.FbWebService.modifyPass(userno, oldpwd, newpwd);
        }
        #region 方案操作
        public IList<EnFBSolution> ListFBSolution(String userno, String schoolName)
        {

            // Solutions are listed per user and school name, then each element is converted to
            // EnFBSolution.
            var result = this.FbWebService.ListFBSolution(userno, schoolName);

            return this.ModelConverter.ToList<ObnoTixWebRef.EnFBSolution, EnFBSolution>(result);
        }

        public KeyText<EnFBSolution> AddFBSolution(DtTSFBSolution value)
        {
            // Input and output use different shapes: a DtTSFBSolution is sent, and a KeyText
            // wrapping an EnFBSolution comes back.
            var convert_value = this.ModelConverter.Convert<DtTSFBSolution, ObnoTixWebRef.DtTSFBSolution>(value);

            var result = this.FbWebService.AddFBSolution(convert_value);

            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfEnFBSolution, KeyText<EnFBSolution>>(result);
        }
        public EnFBSolution GetFBSln(Guid fbSlnId)
        {
            var result = this.FbWebService.GetFBSln(fbSlnId);
            return this.ModelConverter.Convert<ObnoTixWebRef.EnFBSolution, EnFBSolution>(result);
        }
        /// <summary>
        /// This returns the fuller DtTSFBSolution form for a solution id, while GetFBSln returns
        /// the EnFBSolution entity.
        /// </summary>
        public KeyText<DtTSFBSolution> GetFBSlnData(Guid slnId)
        {
            var result = this.FbWebService.GetFBSlnData(slnId);
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfDtTSFBSolution, KeyText<DtTSFBSolution>>(result);
        }
        public KeyText<Boolean> DeleteFBSln(Guid fbSlnId)
        {
            var result = this.FbWebService.DeleteFBSln(fbSlnId);
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        /// <summary>
        /// All four conversions run before the service call, so if any of them throws, nothing is
        /// uploaded.
        /// </summary>
        public KeyText<Boolean> UploadFBResult(EnFBSolution sln, IList<EnFBStudent> values, IList<EnTableColumn> avgColumns, IList<EnTableValue> avgValues, Byte[] fs, String webPathFile)
        {
            var convert_sln = this.ModelConverter.Convert<EnFBSolution, ObnoTixWebRef.EnFBSolution>(sln);
            // The proxy takes arrays, so the three lists are converted with ToArray rather than
            // ToList.
            var convert_values = this.ModelConverter.ToArray<EnFBStudent, ObnoTixWebRef.EnFBStudent>(values);
            var convert_avgColumns = this.ModelConverter.ToArray<EnTableColumn, ObnoTixWebRef.EnTableColumn>(avgColumns);
            var convert_avgValues = this.ModelConverter.ToArray<EnTableValue, ObnoTixWebRef.EnTableValue>(avgValues);

            // The file bytes and webPathFile are passed alongside the converted data without
            // change.
            var result = this.FbWebService.UploadFBResult(convert_sln, convert_values, convert_avgColumns, convert_avgValues, fs, webPathFile);

            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        #endregion

        public KeyText<EnFBCustomerConfig> GetCustomerConfig(String userno)
        {
            var result = this.FbWebService.GetCustomerConfig(userno);
            // The customer config is returned inside a KeyText and converted as one object.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfEnFBCustomerConfig, KeyText<EnFBCustomerConfig>>(result);
        }
        public Boolean updatePlayFlag(String userno, Boolean isplay)
        {
            // These flag and counter methods pass item ids, user numbers and flags straight
            // through and return the service's primitive answer.
            return this.FbWebService.updatePlayFlag(userno, isplay);
        }
        public Int32 getFBNum(Int32 itemId)
        {
            return this.FbWebService.getFBNum(itemId);
        }

        public Boolean updateExportFlag(Int32 itemId)
        {
            return this.FbWebService.updateExportFlag(itemId);
        }

        public DtLoginResult TrailCheck(DtClientAppInfo clientAppInfo)
        {
            // Only the mapped client info is sent; no user number or password is involved.
            var convert_clientAppInfo = this.ModelConverter.Convert<DtClientAppInfo, ObnoTixWebRef.DtClientAppInfo>(clientAppInfo);

            var result = this.FbWebService.TrailCheck(convert_clientAppInfo);

            return this.ModelConverter.Convert<ObnoTixWebRef.DtLoginResult, DtLoginResult>(result);
        }
        /// <summary>
        /// The local method name differs from the proxy operation it calls, so this is the only
        /// line to change if that operation is renamed.
        /// </summary>
        public KeyText<Boolean> newUserReg(DtUserReg value)
        {
            var convert_value = this.ModelConverter.Convert<DtUserReg, ObnoTixWebRef.DtUserReg>(value);

            // This calls the proxy's newUserReg19 operation, not a proxy method named newUserReg.
            var result = this.FbWebService.newUserReg19(convert_value);

            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }
        public KeyText<Boolean> SendSMS4Reg(String telephone)
        {
            // The telephone number is forwarded unchanged, and the boolean outcome comes back in
            // KeyText form.
            var result = this.FbWebService.SendSMS4Reg(telephone);

            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        /// <summary>
        /// 解绑联系人电话
        /// </summary>
        /// <param name="userNo"></param>
        /// <param name="subSchool"></param>
        /// <param name="passwordEncryp"></param>
        /// <returns></returns>
        public KeyText<Boolean> UnbindingContacterTelephone(String userNo, String subSchool, String passwordEncryp)
        {
            // This takes the same user, school and encrypted-password values as LoginCheckRALROVAN
            // and forwards them as they are.
            var result = this.FbWebService.UnbindingContacterTelephone(userNo, subSchool, passwordEncryp);
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        /// <summary>
        /// 解绑机器人
        /// </summary>
        /// <param name="userNo"></param>
        /// <param name="subSchool"></param>
        /// <param name="passwordEncryp"></param>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public KeyText<Boolean> UnbindingMachineName(String userNo, String subSchool, String passwordEncryp, String machineName)
        {
            // The machine name is added to the same three identifying values used for unbinding
            // the contact telephone.
            var result = this.FbWebService.UnbindingMachineName(userNo, subSchool, passwordEncryp, machineName);
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }

        public KeyText<Boolean> UpdateFBSlnWXPublish(EnFBSolution value)
        {
            // The whole solution entity is converted and sent, not just an id.
            var convert_value = this.ModelConverter.Convert<EnFBSolution, ObnoTixWebRef.EnFBSolution>(value);

            var result = this.FbWebService.UpdateFBSlnWXPublish(convert_value);

            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfBoolean, KeyText<Boolean>>(result);
        }



        public KeyText<Byte[]> GetClientResource(String resourceName)
        {
            var result = this.FbWebService.GetClientResource(resourceName);
            // The proxy's KeyTextOfArrayOfByte maps onto KeyText<Byte[]>, with the resource bytes
            // carried inside it.
            return this.ModelConverter.Convert<ObnoTixWebRef.KeyTextOfArrayOfByte, KeyText<Byte[]>>(result);
        }
    }

}
