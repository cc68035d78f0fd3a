/*
 * Holds the client's process-wide state, such as app and user info, the web service adapter and
 * the configured links, and runs startup. AppInit applies browser-emulation and TLS settings first
 * and then resolves the web service address. It tries the first startup argument, then the
 * address-query services (each candidate is probed with HelloWorld), then the built-in address.
 * Last, it creates the ConfigItem_Url entries, whose values GetUrl fetches only on first use.
 * ClientAppInfo must be assigned before SetWSUrl, GetUrl or GetMachineId run, because they read
 * its ClientAppId and ClientHostName. WSAdapter must be assigned before the import checks run when
 * RalrovanInfo is set.
 */
using System;
using System.Net;
using System.Web.Services;
using SGLibrary;
using SGLibrary.Extend;
using TORBENOR.FB.Model.AppCommon;
using TORBENOR.FB.Model;
using System.Windows.Forms;
using System.IO;
using TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef;
using TORBENOR.FB.ClientCommon;
using TORBENOR.FB.WSAdapter;
using System.Diagnostics;
using SGLibrary.Framework.Config;
using SGLibrary.Framework.Log;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;

namespace TORBENOR.FB.ClientBizLogic
{
    public static class FBClientAppCommon
    {
        #region 属性区
        /// <summary>
        /// Every TORBENORServiceInfoQueryAdapter built here gets this same array, not a copy.
        /// TryListServiceUrl swaps the endpoint that answered into index 0, so the order of this
        /// static array changes over time and the last working endpoint is tried first.
        /// </summary>
        public static string[] Url_ServiceInfoQuery = new string[]
        {
            "http://www.svcinfo.example/WS/TSServiceInfoQuerySvc.asmx",
            "http://cj.vendor.example:8888/WS/TORBENORServiceInfoQuerySvc.asmx",
        };

        /// <summary>
        /// Last-resort address for SetWSUrl, recorded with Source "Default".
        /// </summary>
        public const string Url_DefWebService = "http://cj.vendor.example:8888/FB_2024/WS";


        #region 应用路径资源
        /// <summary>
        /// 资源路径，设计时使用
        /// </summary>
        public const string ResourceDir_DesignMode
            = @"E:\2017_05_TORBENOR_FB\SourceCode_EaseOK超级分班\TORBENOR.FB.ClientUI";
        /// <summary>
        /// 资源路径，运行时使用
        /// </summary>
        public static string ResourceDir_Run
            = System.AppDomain.CurrentDomain.BaseDirectory;
        #endregion


        /// <summary>
        /// 应用日志
        /// </summary>
        public static ISimpleLog AppLog;


        public static DtRalrovanInfo RalrovanInfo { get; set; }

        /// <summary>
        /// 是否为本地连接模式
        /// </summary>
        public static bool IsLocalhost { get; set; }

        private static string _AppName;
        public static bool IsJALVEZAVer { get; set; }

        /// <summary>
        /// An explicitly set name always wins. Otherwise the name is read fresh on each call:
        /// RalrovanInfo.ProductName when RalrovanInfo is set, else the built-in product name.
        /// </summary>
        public static string AppName
        {
            set { _AppName = value; }
            get
            {
                if (_AppName != null) return _AppName;
                string sName;
                if (RalrovanInfo == null)
                    sName = "EaseOK超级分班";
                else
                    sName = RalrovanInfo.ProductName;
                return sName;
            }
        }

        public static DtClientAppInfo ClientAppInfo { get; set; }

        public static DtUserInfo UserInfo { get; set; }

        /// <summary>
        /// 用户配置信息
        /// </summary>
        public static IConfig AppConfiger { get; set; }

        public static string LoginUserName { get; set; }
        public static string LoginPasswordEnc { get; set; }

        /// <summary>
        /// 获取使用的子学校名称
        /// </summary>
        public static string SubSchoolName { get; set; }
        public static EnUserschools SubSchoolInfo { get; set; }

        public static Func<IObnoTixWebSrvAdapter> GetWSAdapter { get; set; }

        #region 配置信息
        /// <summary>
        /// The link items stay null until AppInit creates them. Url_使用帮助 and WSUrl are the
        /// exceptions: if assigned before AppInit, they are kept.
        /// </summary>
        public static class AppConfig
        {
            /// <summary>
            /// Url_使用帮助
            /// </summary>
            public static ConfigItem_Url Url_使用帮助 { get; set; }

            /// <summary>
            /// Url_成绩分析
            /// </summary>
            public static ConfigItem_Url Url_成绩分析 { get; set; }

            /// <summary>
            /// Url_QQ登录
            /// </summary>
            public static ConfigItem_Url Url_QQ登录 { get; set; }

            /// <summary>
            /// Url_QQ客服
            /// </summary>
            public static ConfigItem_Url Url_QQ客服 { get; set; }

            /// <summary>
            /// Url_微信家校
            /// </summary>
            public static ConfigItem_Url Url_微信家校 { get; set; }

            /// <summary>
            /// Url_我要充值
            /// </summary>
            public static ConfigItem_Url Url_我要充值 { get; set; }

            /// <summary>
            /// Url_积分兑换
            /// </summary>
            public static ConfigItem_Url Url_积分兑换 { get; set; }

            /// <summary>
            /// Url_客户端更新
            /// </summary>
            public static ConfigItem_Url Url_ClientUpdate { get; set; }


            /// <summary>
            /// 默认WebService地址
            /// </summary>
            public static WSUrl WSUrl { get; set; }


            public static bool IsOpenYSSetup = true;


            public static string DivDataPath = "DivData";
        }
        #endregion
        #endregion

        #region 方法区


        /// <summary>
        /// Combines the host name with the hash code of the MAC text, giving a value such as "PC01
        /// -123456". With no MAC the result is the host name alone. ClientAppInfo must already be
        /// set.
        /// </summary>
        public static string GetMachineId()
        {
            string mac = GetMacByNetworkInterface();
            string id = ClientAppInfo.ClientHostName + (string.IsNullOrEmpty(mac) ? null : " " + mac.GetHashCode().ToString());
            return id;
        }
        /// <summary>
        /// Returns only the first adapter's address, as hyphen-separated hex such as
        /// "00-1A-2B-3C-4D-5E". It returns null when there are no adapters or reading the address
        /// throws. The enumeration call sits outside the try, so its exceptions reach the caller.
        /// </summary>
        public static string GetMacByNetworkInterface()
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            try
            {
                foreach (NetworkInterface adapter in networkInterfaces)
                {
                    return BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception)
            { }
            return null;
        }

        /// <param name="para">启动程序时接收到的参数</param>
        public static void SetWSUrl(string[] para)
        {
            //优先使用启动参数
            if (para != null && para.Length > 0)
            {
                // Only the first argument is looked at. It is accepted only when it starts with
                // "http:" or "https:" in any case; anything else leaves WSUrl null so the next
                // source is tried.
                string sUrl = para[0].SafeTrim();
                if (!string.IsNullOrEmpty(sUrl)
                    && (sUrl.ToLower().StartsWith("http:") || sUrl.ToLower().StartsWith("https:")))
                {
                    AppConfig.WSUrl = new WSUrl { Source = "params", Url = sUrl };
                }
            }

            // Second source: the address-query services. A null result, or one without an http(s)
            // scheme, falls through to the built-in address.
            if (AppConfig.WSUrl == null)
            {
                //从YKYServiceInfoQuerySvc获取
                string serverUrl = TryGetWebServiceUrl();
                serverUrl = serverUrl.SafeTrim();
                if (!string.IsNullOrEmpty(serverUrl)
                    && (serverUrl.ToLower().StartsWith("http:") || serverUrl.ToLower().StartsWith("https:")))
                {
                    AppConfig.WSUrl = new WSUrl { Source = "ServiceInfoQuery", Url = serverUrl };
                }
            }

            // Third and last source. Each step runs only while WSUrl is still null, so the
            // earliest source that succeeds wins.
            if (AppConfig.WSUrl == null)
            {
                //使用软件内置的地址
                var sUrl = Url_DefWebService;
                sUrl = sUrl.SafeTrim();
                if (!string.IsNullOrEmpty(sUrl)
                    && (sUrl.ToLower().StartsWith("http:") || sUrl.ToLower().StartsWith("https:")))
                {
                    AppConfig.WSUrl = new WSUrl { Source = "Default", Url = sUrl };
                }
            }
        }

        /// <summary>
        /// Builds a new adapter over the shared endpoint array and uses only the first URL
        /// returned. An empty answer, an answer starting with "err" in any case, or any exception
        /// all give defaultValue. For example, a reply of ["ERR no item"] returns the default.
        /// </summary>
        public static string GetUrl(string key, string defaultValue)
        {
            TORBENORServiceInfoQueryAdapter serviceCheck = new TORBENORServiceInfoQueryAdapter(Url_ServiceInfoQuery);

            try
            {
                var urlAll = serviceCheck.TryListServiceUrl(ClientAppInfo.ClientAppId, key);
                string url = urlAll == null || urlAll.Count == 0 ? null : urlAll[0];
                url = url.SafeTrim();
                if (!string.IsNullOrEmpty(url) && !url.ToLower().StartsWith("err"))
                    return url;
            }
            catch
            {
            }

            return defaultValue;
        }
        /// <summary>
        /// 获取Web服务接口地址
        /// </summary>
        /// <returns></returns>
        private static string TryGetWebServiceUrl()
        {
            TORBENORServiceInfoQueryAdapter serviceCheck = new TORBENORServiceInfoQueryAdapter(Url_ServiceInfoQuery);
            // Asks for the "WebService" key. The first candidate that answers HelloWorld is
            // returned. Each failure is logged and the next candidate is tried, and null is
            // returned when none answers. This call is outside any try, so a null ClientAppInfo
            // throws here.
            var urlAll = serviceCheck.TryListServiceUrl(ClientAppInfo.ClientAppId, "WebService");
            if (urlAll == null || urlAll.Count == 0)
                return null;

            foreach (var sUrl in urlAll)
            {
                if (!string.IsNullOrEmpty(sUrl))
                {
                    var webSrvAdp = new ObnoTixWebSrvAdapter(sUrl);
                    try
                    {
                        var helloWord = webSrvAdp.HelloWorld();
                        return sUrl;
                    }
                    catch (Exception ex)
                    {
                        if (AppLog != null)
                            AppLog.Error("尝试获取服务器地址失败，url: " + sUrl + " ClientAppInfo.ClientAppId: " + ClientAppInfo.ClientAppId + " funKey: WebService", ex);
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// The adapter the import-setting checks below call into. It must be assigned before those
        /// checks run with RalrovanInfo set.
        /// </summary>
        public static IObnoTixWebSrvAdapter WSAdapter { get; set; }

        /// <summary>
        /// 自动更新客户端应用程序
        /// </summary>
        public static void UpdateClientApp()
        {
            // Reading Value here may trigger the lazy lookup of the update link. The client app id
            // is appended after ExUrl.FormatPath. AppInit must have run first, or Url_ClientUpdate
            // is null.
            string url = ExUrl.FormatPath(AppConfig.Url_ClientUpdate.Value) + ClientAppInfo.ClientAppId;

            var osName = ExOS.OSVersionToOSName(ClientAppInfo.ClientOSVersion);

            // On those older OS names the hint is shown before the updater starts, so the user can
            // act on it first.
            if (!string.IsNullOrEmpty(osName))
                if (osName.ToLower().Contains("Windows XP".ToLower())
                    || osName.ToLower().Contains("Windows Server 2003".ToLower()))
                    ExUI.ShowInfo("为正常更新软件，请去除如下信息前的勾选：'保护我的计算机和数据...'");

            string exeMain = Application.StartupPath + @"\UpdateClient.exe";
            string newAppPath = Application.ExecutablePath;
            string perAppName = Path.GetFileName(newAppPath);
            ProcessStartInfo info = new ProcessStartInfo(exeMain);
            // The updater gets two space-separated arguments: the current executable's file name
            // and the update URL. The "runas" verb asks for elevation. Any start failure,
            // including a refused elevation, is shown in an error dialog and not rethrown; this
            // method does not close the running app.
            info.Arguments = perAppName + " " + url;
            info.Verb = "runas";
            try
            {
                Process.Start(info);
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("启动自动更新程序失败\r\n" + exeMain + ":\r\n" + ex.Message);
            }
        }



        /// <summary>
        /// 判断主表.
        /// </summary>
        /// <param name="master">主表</param>
        /// <returns></returns>
        public static bool IsOpenNewImport(EnFbmaster master)
        {
            //教育局
            if (RalrovanInfo != null)
            {
                // When RalrovanInfo is set, the "EduSchoolIsNewImport" platform setting decides
                // and master is not read. Otherwise only free masters consult
                // "OutSchoolFreeSlnIsNewImport". A missing setting, or a non-free master, gives
                // false.
                EnPFConfig config = WSAdapter.GetPFConfig("EduSchoolIsNewImport");
                return config != null ? config.Value_Boolean : false;
            }
            //校外用户
            else if (master.IsFree)
            {
                EnPFConfig config = WSAdapter.GetPFConfig("OutSchoolFreeSlnIsNewImport");
                return config != null ? config.Value_Boolean : false;
            }
            return false;
        }

        /// <summary>
        /// 是否必须导入学籍号列.
        /// </summary>
        /// <param name="master">主表</param>
        /// <returns></returns>
        public static bool IsMustImportRegisterIdClm(EnFbmaster master)
        {
            //教育局
            if (RalrovanInfo != null)
            {
                // With RalrovanInfo set, a missing setting gives false. Otherwise no setting is
                // read and the master's IsFree flag is returned directly.
                EnPFConfig config = WSAdapter.GetPFConfig("EduSchoolIsNewImport_IsMastIncludeRegisterId");
                return config != null ? config.Value_Boolean : false;
            }
            //校外用户
            else
                return master.IsFree;
        }

        #region 程序集初始化相关

        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Shows a dialog with the thread id and exception message. It does not log, rethrow or
            // end the process, so the app keeps running after the dialog closes.
            Thread currentThead = (Thread)sender ?? Thread.CurrentThread;
            Exception currentException = e.Exception;
            string sMsg = "应用程序出现意外异常，请访问http://www.vendor.example 获取在线帮助！\r\n";
            sMsg += "错误线程：" + currentThead.ManagedThreadId.ToString() + "\r\n";
            sMsg += "错误消息：" + currentException.Message + "\r\n";

            MessageBox.Show(sMsg, "EaseOK分班软件错误提示", MessageBoxButtons.OK);
        }


        /// <summary>
        /// Option id and protocol flags passed to InternetSetOption below.
        /// </summary>
        const int INTERNET_OPTION_SECURITY_FLAGS = 31;
        const int SECURITY_FLAG_SECURE = 0x00800000;
        const int SECURITY_FLAG_SSL3 = 32;
        const int SECURITY_FLAG_TLS1 = 128;
        const int SECURITY_FLAG_TLS1_1 = 512;
        const int SECURITY_FLAG_TLS1_2 = 2048;

        /// <summary>
        /// WinINet entry point. Its return value is not checked by the caller.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true)]
        static extern bool InternetSetOption(IntPtr hInternet, int dwOption, ref int lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// 设置浏览器模拟版本为11001和设置TLS协议
        /// </summary>
        public static void SetBrowserEmulationAndTls()
        {
            // The registry stages write per-user keys named after this process's executable, so
            // they affect only this app. Any failure inside this try silently skips the remaining
            // registry writes. The WinINet step and the .NET settings after it still run.
            try
            {
                // 1. 设置FEATURE_BROWSER_EMULATION为11001（IE11 Edge模式）
                string appName = Process.GetCurrentProcess().ProcessName + ".exe";

                // 添加
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                    @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",
                    Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (key != null)
                    {
                        key.SetValue(appName, 11001, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }

                // 2. 删除注册表中任何用于强制SSL/TLS版本的项
                // 删除FEATURE_SECURE_PROTOCOL项
                try
                {
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_SECURE_PROTOCOL",
                        Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                        // Removes only this executable's value. Other programs' entries under the
                        // same key are left alone.
                        if (key != null && key.GetValue(appName) != null)
                            key.DeleteValue(appName, false);
                    }
                }
                catch { }

                // 设置注册表支持所有TLS版本
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Internet Settings",
                    Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (key != null)
                    {
                        // Both values are written unconditionally, replacing whatever the user had
                        // there.
                        key.SetValue("SecureProtocols", 2688, Microsoft.Win32.RegistryValueKind.DWord);
                        key.SetValue("EnabledProtocols", 160, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }
            }
            catch { }

            // 3. 设置WinINet选项
            try
            {
                // The flags are ORed into one mask and passed by reference. The buffer length 4 is
                // the size of an int, and the null handle applies the option globally, not to one
                // connection.
                int option = SECURITY_FLAG_SECURE | SECURITY_FLAG_TLS1_1 | SECURITY_FLAG_TLS1_2 |
                            SECURITY_FLAG_SSL3 | SECURITY_FLAG_TLS1;
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SECURITY_FLAGS, ref option, 4);
            }
            catch { }

            // 4. 设置.NET的安全协议
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                  SecurityProtocolType.Tls11 |
                                                  SecurityProtocolType.Tls12;

            // Makes HTTP requests send their body at once instead of waiting for a 100-Continue
            // reply from the server.
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// 应用程序日志，初始化
        /// </summary>
        public static void AppLogInit()
        {
            // Writes a text log beside the application under the same base name with a ".log"
            // extension. If that file cannot be written, an EmptyLog is swapped in, so AppLog is
            // non-null after this method. Other code still null-checks AppLog because this method
            // may not have run.
            FBClientAppCommon.AppLog = new SimpleLogImpl_Text(
                ExApp_WinFm.GetAssistFileName(null, ".log"), true, 0, LogLevel.Debug);
            if (!FBClientAppCommon.AppLog.IsCanRecord())
                FBClientAppCommon.AppLog = new EmptyLog();
        }

        /// <summary>
        /// 应用程序启动
        /// 返回信息：成功：(true,null)；失败：(false,errDescription)
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static KeyText<bool> AppInit(string[] args)
        {
            // Runs first so the HTTP calls made while resolving the address already use the
            // protocol settings applied here.
            SetBrowserEmulationAndTls();

            // A WSUrl assigned before AppInit is kept, and resolution is skipped.
            if(AppConfig.WSUrl == null)
                SetWSUrl(args);
            if (AppConfig.WSUrl == null)
            {
                if (AppLog != null)
                    AppLog.Info("Appinit Err: 无法连接服务器");
                // The failure result carries the user-facing message as its text.
                return new KeyText<bool>(false, "无法连接服务器，请联系管理员");
            }

            if (AppLog != null)
            {
                AppLog.Info("WSUrl: " + AppConfig.WSUrl.Url + "(" + AppConfig.WSUrl.Source + ")");
            }

            // Only the help link may be preset. The links below are replaced on every AppInit
            // call, which discards any value they had already fetched.
            if (AppConfig.Url_使用帮助 == null)
                AppConfig.Url_使用帮助 = new ConfigItem_Url("Url_使用帮助",
                    "http://www.vendor.example/help/index.html");

            #region 以下地址必须从配置文件加载
            AppConfig.Url_成绩分析 = new ConfigItem_Url("Url_成绩分析",
                "http://www.vendor.example/doc.do");
            AppConfig.Url_微信家校 = new ConfigItem_Url("Url_Url_微信家校",
                "https://www.vendor.example/index.do");
            AppConfig.Url_QQ客服 = new ConfigItem_Url("Url_QQ客服",
                 "tencent://message/?uin=YOUR_QQ_NUMBER&site=qq&menu=yes");
            AppConfig.Url_QQ登录 = new ConfigItem_Url("Url_QQ登录",
                "https://graph.qq.com/oauth2.0/authorize?response_type=token&client_id=YOUR_QQ_APP_ID&redirect_uri=http://www.vendor.example/callback.htm");
            AppConfig.Url_我要充值 = new ConfigItem_Url("Url_我要充值",
                "http://www.vendor.example/payController.do?fbLoginToPay");
            AppConfig.Url_积分兑换 = new ConfigItem_Url("Url_积分兑换",
                "http://www.vendor.example/User/itradeList.aspx");
            AppConfig.Url_ClientUpdate = new ConfigItem_Url("Url_ClientUpdate",
                "http://www.vendor.example/FB/ClientUpdate");
            #endregion
            // Success result with no text.
            return new KeyText<bool>(true);
        }
        #endregion

        #endregion
    }
}
