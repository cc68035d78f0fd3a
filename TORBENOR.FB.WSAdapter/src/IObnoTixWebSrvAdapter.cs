/*
 * Declares the web service calls: login and account binding, registration and region lists,
 * solution upload, download and deletion, and configuration lookups. The generated proxy
 * ObnoTixWebSrv offers the same operations with arrays and KeyTextOf… result types and names the
 * registration call newUserReg19, so an implementation over it converts arrays to lists and those
 * result types to KeyText<T>.
 */
using System;
using System.Collections.Generic;
using SGLibrary.Extend;
using TORBENOR.FB.Model;
namespace TORBENOR.FB.WSAdapter
{
    /// <summary>
    /// Webservice 适配器接口，ObnoTixWebSrvAdapter 的全部公开方法
    /// </summary>
    public interface IObnoTixWebSrvAdapter
    {
        String HelloWorld();
        KeyText<String> GetAuthIntegrationKey(DtClientAppInfo clientAppInfo, String username, String password, String schoolname);
        Boolean userHasReg(String userno);
        KeyText<EnFbmaster> AddFBMasterEx(String userno, EnFbmaster value);
        EnFbmaster GetFBMaster(String userno, Int32 id);
        List<EnFbmaster> ListFBMaster(String userno);
        EnPFConfig GetPFConfig(String configKey);
        EnMadfb GetMadfb(String userNo);
        Boolean updateFBNum(Int32 fbind, Int32 num, String list);
        String getParamValue(String skey);
        Boolean hasMatchList(Int32 mid, String userno, String list);
        #region 登录
        IList<String> ListUserSchools(String userNo);
        IList<EnUserschools> ListUserSchoolInfo(String userno);
        DtLoginResult LoginCheck(DtClientAppInfo clientAppInfo, String userNo, String subSchool, String pwd);
        /// <summary>
        /// Unlike LoginCheck, it takes passwordEncryp and adds the machine name, contact, contact
        /// telephone and SMS code, the same bindings EnUserschools lists.
        /// </summary>
        DtLoginResult LoginCheckRALROVAN(DtClientAppInfo clientAppInfo, String userNo, String subSchool, String passwordEncryp, String machineName, String contacter, String contacterTelephone, String smsCode);
        DtLoginResult BindingWeiXin(String userNo, String pwd, DtClientAppInfo clientAppInfo);
        KeyText<Boolean> UnbindingWeiXin(String userNo, String pwd);
        KeyText<DtUserInfo> GetUserInfo(String userNo, String subSchool);
        #endregion
        /// <summary>
        /// Region lists come back as single strings, not collections; the parent ids are passed as
        /// strings although DtUserReg stores them as ints.
        /// </summary>
        String getCityList(String provinceid);
        String getProvinceList();
        String getDistrictList(String provinceid, String cityid);
        String emailHasReg(String email);
        Int32 modifyPass(String userno, String oldpwd, String newpwd);
        #region 方案操作
        IList<EnFBSolution> ListFBSolution(String userno, String schoolName);
        KeyText<EnFBSolution> AddFBSolution(DtTSFBSolution value);
        EnFBSolution GetFBSln(Guid fbSlnId);
        KeyText<DtTSFBSolution> GetFBSlnData(Guid slnId);
        KeyText<Boolean> DeleteFBSln(Guid fbSlnId);
        /// <summary>
        /// Sends the finished students with the averages table as EnTableColumn and EnTableValue
        /// rows, plus raw bytes and a web path; the proxy sends the bytes as base64Binary.
        /// </summary>
        KeyText<Boolean> UploadFBResult(EnFBSolution sln, IList<EnFBStudent> values, IList<EnTableColumn> avgColumns, IList<EnTableValue> avgValues, Byte[] fs, String webPathFile);
        #endregion
        KeyText<EnFBCustomerConfig> GetCustomerConfig(String userno);
        Boolean updatePlayFlag(String userno, Boolean isplay);
        Int32 getFBNum(Int32 itemId);
        Boolean updateExportFlag(Int32 itemId);
        /// <summary>
        /// Takes only the client app info, with no user credentials.
        /// </summary>
        DtLoginResult TrailCheck(DtClientAppInfo clientAppInfo);
        /// <summary>
        /// Corresponds to the proxy operation newUserReg19.
        /// </summary>
        KeyText<Boolean> newUserReg(DtUserReg value);
        KeyText<Boolean> SendSMS4Reg(String telephone);
        KeyText<Boolean> UnbindingContacterTelephone(String userNo, String subSchool, String passwordEncryp);
        KeyText<Boolean> UnbindingMachineName(String userNo, String subSchool, String passwordEncryp, String machineName);
        KeyText<Boolean> UpdateFBSlnWXPublish(EnFBSolution value);
        KeyText<Byte[]> GetClientResource(String resourceName);
    }
}
