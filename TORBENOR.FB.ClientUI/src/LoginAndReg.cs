/*
 * Signs the client in with an account and password, with a trial login, or through a WeChat
 * QR-code page, and binds or unbinds a WeChat account. Login calls the service adapter and copies
 * a successful result into shared static state on FBClientAppCommon. It then writes or blanks the
 * remembered credentials and may hand off to a client update. getCookPwd and SaveCook use the same
 * registry subkey and value names, choosing CurrentUser on OS major version 6 or later and
 * LocalMachine otherwise. UnbindingWeiXin relies on UserInfo, which only a successful Login sets
 * here.
 */
using System;
using System.Web;
using Microsoft.Win32;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientUI.TSSSORef;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 登录和注册
    /// </summary>
    public static class LoginAndReg
    {
        /// <summary>
        /// Read only by Login: when true and "remember password" is off, the stored credentials are
        /// overwritten with empty strings.
        /// </summary>
        public static bool cookLoaded = false;
        /// <summary>
        /// Incremented on every Login call, successful or not, and never reset here.
        /// </summary>
        public static int loginErrCount = 0;
        //微信登录二维码页面
        public const string TSSSOLoginPage = "http://sso.example:8888/FB_2024/WS/TSSSO.aspx";

        /// <summary>
        /// 取cookies
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static string getCookPwd(out string pwd)
        {
            string result = "";
            pwd = "";

            // Example: Major 10 reads from CurrentUser, Major 5 from LocalMachine; SaveCook must
            // pick the same hive or the values will not be found.
            RegistryKey rk = Registry.LocalMachine;//local User: CurrentUser
            Version osl = Environment.OSVersion.Version; //系统版本信息
            if (osl.Major >= 6)
            {
                rk = Registry.CurrentUser;
            }
            string subkey = @"Software\ObnoTixClassDiv";
            // The existence check comes first because OpenSubKey returns null for a missing key,
            // and GetValue on it would throw.
            if (IsRegeditItemExist(rk, subkey))
            {
                RegistryKey regKey = rk.OpenSubKey(subkey);
                // The empty-string default means a missing value comes back as "", not null.
                result = regKey.GetValue("CookU", "").ToString();
                pwd = regKey.GetValue("CookP", "").ToString();
                regKey.Close();
            }
            rk.Close();
            return result;
        }

        /// <summary>
        /// 判断项是否存在
        /// </summary>
        /// <param name="ItemName"></param>
        static bool IsRegeditItemExist(RegistryKey RegBoot, string ItemName)
        {
            // With no backslash left, the name is matched case-insensitively against the direct
            // children of RegBoot.
            if (ItemName.IndexOf("\\") <= -1) //要查找的Rgsubkey就是本级子键中的一个
            {
                //检查注册表的此下是否存在待查找的键
                String[] subkeyNames = RegBoot.GetSubKeyNames();  //取得所有子节点的名称
                foreach (string keyName in subkeyNames)
                {
                    if (string.Equals(keyName, ItemName, StringComparison.OrdinalIgnoreCase)) //如果存在此子键（注册表键名不分大小写）
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                //获得存在的第一个子键键名
                String[] sub_key = ItemName.Split('\\');
                // Opens the first path segment and recurses on the rest; the using block disposes
                // this intermediate key once the recursion returns.
                RegistryKey regSubKey = RegBoot.OpenSubKey(sub_key[0]); //注意这里，只打开存在的一个，此时regSubKey是一个已存在的子键

                //得到剩下的子键部分键名
                string newSubKeys = "";
                // Rejoins the remaining segments: "A\B\C" opens A and recurses with "B\C", which
                // then opens B and looks for C among its children.
                for (int i = 1; i < sub_key.Length; i++)  //注意 i=1
                {
                    newSubKeys += sub_key[i];
                    if (i != sub_key.Length - 1)
                        newSubKeys += "\\";
                }
                //递归调用，继续查找后面的键部分是否存在
                using (regSubKey)
                    return IsRegeditItemExist(regSubKey, newSubKeys);
            }
        }

        //查找键值
        /// <summary>
        /// 判断项是否存在
        /// <param name="RegKeyName">键名称</param>
        /// </summary>
        private static bool IsRegeditKeyExist(RegistryKey RegBoot, string RegKeyName)
        {

            // Value names are compared with ==, which is case-sensitive, unlike the subkey lookup
            // above.
            String[] subkeyNames = RegBoot.GetValueNames();  //取得所有键值的名称
            foreach (string keyName in subkeyNames)
            {
                if (keyName == RegKeyName) //如果存在此项
                {
                    return true;
                }
            }
            return false;

        }

        //现在登录必须输入加盟商编号，直接用输入的加盟商编号查找登录用户号的密码-------可以做更新，程序必须更新的时候
        public static bool Login(string loginId, string password, string subSchool, bool remPassword, bool isTrail)
        {
            // Counted before the service call, so this counts attempts rather than failures.
            loginErrCount++;

            // An empty password is sent as null instead of being encrypted.
            string enPassword = string.IsNullOrEmpty(password) ? null : new PasswordCipher().Encrypto(password);

            DtLoginResult result = null;
            // When a login id is given the request carries Guid.Empty as ClientId; otherwise the
            // ClientId from ClientAppInfo is kept.
            var logininfo = FBClientAppCommon.ClientAppInfo.Clone();
            if (!string.IsNullOrEmpty(loginId))
                logininfo.ClientId = Guid.Empty;

            try
            {
                // A trial check sends only the client info, ignoring loginId, subSchool and
                // password.
                result = isTrail ?
                    FBClientAppCommon.WSAdapter.TrailCheck(logininfo) :
                    FBClientAppCommon.WSAdapter.LoginCheck(logininfo, loginId, subSchool, enPassword);

                // A null UserInfo means rejection; ErrInfo is appended only when non-empty. Both
                // failure paths return before any shared state is changed.
                if (result.UserInfo == null)
                {
                    ExUI.ShowErrInfo("登录失败" + (string.IsNullOrEmpty(result.ErrInfo) ? null : "，信息: " + result.ErrInfo));
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("网络失败， 信息: " + ex.Message);
                return false;
            }
            // The login id is kept as typed, the password only in encrypted form.
            FBClientAppCommon.LoginUserName = loginId;
            FBClientAppCommon.LoginPasswordEnc = enPassword;
            FBClientAppCommon.UserInfo = result.UserInfo;

            // Data goes to a DivData folder under the user's Personal (Documents) folder.
            FBClientAppCommon.AppConfig.DivDataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\DivData";
            if (FBClientAppCommon.RalrovanInfo != null)
                FBClientAppCommon.SubSchoolName = subSchool;

            // Trial logins never touch the registry. When remembering, the login id is encrypted
            // too and stored with the already encrypted password.
            if (!isTrail)
            {
                if (remPassword)
                    SaveCook(new PasswordCipher().Encrypto(loginId), FBClientAppCommon.LoginPasswordEnc);
                else if (cookLoaded)
                    SaveCook("", "");
            }

            // ForceUpdate always returns false, so login cannot finish without updating. With
            // Remind, accepting starts the update and returns false, while declining falls through
            // to true.
            if (result.ClientUpdateInfo != null)
            {
                if (result.ClientUpdateInfo.UpdateState == UpdateState.ForceUpdate)
                {
                    if (ExUI.Confirm("程序必须更新，信息：" + result.ClientUpdateInfo.Content))
                    {
                        FBClientAppCommon.UpdateClientApp();
                        return false;
                    }
                    else
                        return false;
                }
                else if (result.ClientUpdateInfo.UpdateState == UpdateState.Remind)
                {
                    if (ExUI.Confirm("程序建议更新，信息：" + result.ClientUpdateInfo.Content + "，是否现在更新？"))
                    {
                        FBClientAppCommon.UpdateClientApp();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存cookies
        /// </summary>
        /// <param name="u"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        internal static bool SaveCook(string u, string p)
        {
            // Any registry error yields false; Login ignores this result.
            try
            {
                RegistryKey rk = Registry.LocalMachine;//local User: CurrentUser
                Version osl = Environment.OSVersion.Version; //系统版本信息
                if (osl.Major >= 6)
                {
                    rk = Registry.CurrentUser;
                }
                // CreateSubKey opens the key if it exists or creates it.
                RegistryKey regKey = rk.CreateSubKey(@"Software\ObnoTixClassDiv", RegistryKeyPermissionCheck.ReadWriteSubTree);
                regKey.SetValue("CookU", u);
                regKey.SetValue("CookP", p);
                regKey.Close();
                rk.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region 微信登录
        /// <summary>
        /// 取微信登录二维码，扫描登录后再取登录信息
        /// </summary>
        /// <returns></returns>
        public static string TryLoadWexinSSOQRCode()
        {
            // Every call replaces the shared ClientId with a new Guid, or a fixed one when
            // IsLocalhost, before the local-mode check below.
            string svcUrl = "http://sso.example:8888/FB_2024/WS/TSSSOSvc.asmx";
            //放到这里是因为，是放到登录窗体的Load时间里，
            //窗口在切换时Load会重复执行，导致输入登录信息切换到微信扫描登录时会重新产生ClientId了
            FBClientAppCommon.ClientAppInfo.ClientId = FBClientAppCommon.IsLocalhost ?
                new Guid("848A743C-895D-4164-AFFC-691CBE4F4331") :
                Guid.NewGuid();
            DtClientInfo cInfo = new DtClientInfo//这里用的分班系统的ClientId所以手机可以用登录成功的账号手机登录
            {
                ClientApp = FBClientAppCommon.ClientAppInfo.ClientAppId,
                ClientHostName = FBClientAppCommon.ClientAppInfo.ClientHostName,
                ClientId = FBClientAppCommon.ClientAppInfo.ClientId
            };
            if (FBClientAppCommon.AppConfig.WSUrl != null && FBClientAppCommon.AppConfig.WSUrl.Url == "Local")
            {
                ExUI.ShowInfo("本地连接，不支持微信登录，请用账号口令登录");
                return null;
            }
            TSSSOSvc svc = new TSSSOSvc();
            try
            {
                svc.Url = svcUrl;
                string re = svc.GetWexinSSOUrl(cInfo);
                // The service's reply is only checked for emptiness. What is returned is the page
                // address with the ClientId Guid appended as the clientId query value.
                if (string.IsNullOrEmpty(re))
                    return null;

                return TSSSOLoginPage + "?clientId=" + cInfo.ClientId.ToString();
            }
            catch (Exception ex)
            {
                // The endpoint and message go to the log, and the user is told to use account
                // login; null signals failure to the caller.
                FBClientAppCommon.AppLog.Error("TryLoadWexinSSOQRCode svc.Url: "+ svc.Url+ "\r\n Error:         " + ex.Message);
                ExUI.ShowErrInfo("获取微信登录二维码失败，请用账号口令登录");
                return null;
            }
        }
        /// <summary>
        /// 绑定登录账号和微信
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal static bool BindingWeiXin(string loginId, string password)
        {
            // A null result or null UserInfo counts as failure, and ErrInfo is shown only when a
            // result exists.
            string enPassword = string.IsNullOrEmpty(password) ? null : new PasswordCipher().Encrypto(password);

            var resultOBJ = FBClientAppCommon.WSAdapter.BindingWeiXin(loginId, enPassword, FBClientAppCommon.ClientAppInfo);

            if (resultOBJ == null || resultOBJ.UserInfo == null)
                ExUI.ShowErrInfo("绑定帐号 " + loginId + " 失败" + (resultOBJ == null ? null : ", 信息: " + resultOBJ.ErrInfo));
            else
                ExUI.ShowInfo("绑定帐号 " + loginId + " 成功");

            return resultOBJ != null && resultOBJ.UserInfo != null;
        }
        /// <summary>
        /// 解除登录账号和微信的绑定
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        internal static bool UnbindingWeiXin(string password)
        {
            string enPassword = string.IsNullOrEmpty(password) ? null : new PasswordCipher().Encrypto(password);

            // UserInfo must already be set; on success the cached WeiXinnickname is cleared so the
            // local user info no longer shows a bound account.
            KeyText<bool> resultOBJ = FBClientAppCommon.WSAdapter.UnbindingWeiXin(FBClientAppCommon.UserInfo.UserNo, enPassword);
            if (resultOBJ.Key)
            {
                ExUI.ShowInfo("解除微信绑定成功");
                FBClientAppCommon.UserInfo.WeiXinnickname = null;
                return true;
            }
            else
            {
                ExUI.ShowErrInfo("解除微信绑定失败，错误信息：" + resultOBJ.Text);
                return false;
            }
        }
        #endregion
    }
}
