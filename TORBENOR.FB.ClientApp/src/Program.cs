/*
 * Starts the WinForms client: it sets browser emulation and TLS, hooks UI-thread exceptions,
 * records client identity, reads the configuration, starts logging and installs a factory for the
 * web-service adapter. It then shows a login dialog and starts the main form only if login set the
 * user. The configuration is read before logging starts and before the adapter factory can run.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TORBENOR.FB.ClientApp;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.Model;
using TORBENOR.FB.WSAdapter;

namespace TORBENOR.FB.ClientApp {
    static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            FBClientAppCommon.SetBrowserEmulationAndTls();
            Application.ThreadException += FBClientAppCommon.OnThreadException;
            Application.EnableVisualStyles();
            // This must run before any window is created; WinForms throws otherwise.
            Application.SetCompatibleTextRenderingDefault(false);

            string version = Assembly.GetAssembly(typeof(MainFm)).GetName().Version.ToString();
            // 客户端应用信息
            FBClientAppCommon.ClientAppInfo = new DtClientAppInfo {
                ClientAppId = "FB_TORBENOR_2018",
                ClientAppVersion = version,
                ClientHostName = Environment.MachineName,
                ClientOSVersion = Environment.OSVersion.ToString()
            };
            // 读配置文件
            FBClientAppCommon.AppConfiger = new SGLibrary.Framework.Config.ConfigImpl_Configuration(false);
            // 初始化日志
            FBClientAppCommon.AppLogInit();

            FBClientAppCommon.RalrovanInfo = null;

            // 应用信息
            string appInfo = string.Format("AppId: {0} Version: {1}", FBClientAppCommon.ClientAppInfo.ClientAppId, FBClientAppCommon.ClientAppInfo.ClientAppVersion);
            // The lambda only runs when called. Each call checks the URL again and builds a new
            // adapter. If the URL is missing or empty, it shows an error and returns null, so
            // callers must handle null.
            FBClientAppCommon.GetWSAdapter = () =>
            {
                if (FBClientAppCommon.AppConfig.WSUrl == null || string.IsNullOrEmpty(FBClientAppCommon.AppConfig.WSUrl.Url)) {
                    if (FBClientAppCommon.AppLog != null) FBClientAppCommon.AppLog.Info("获取服务器地址失败，系统初始化失败");
                    SGLibrary.Extend.ExUI.ShowErrInfo($"获取服务器地址失败，系统初始化失败, 软件：{appInfo}");
                    return null;
                }
                else {
                    return new ObnoTixWebSrvAdapter(FBClientAppCommon.AppConfig.WSUrl.Url);
                }
            };
            if(FBClientAppCommon.AppLog != null) FBClientAppCommon.AppLog.Info(appInfo);

            #region 选择登录窗与主窗体
            if (FBClientAppCommon.RalrovanInfo != null) {
                loginFrm_JALVEZA2024 login = new loginFrm_JALVEZA2024();
                login.AppArgs = args;
                login.ShowDialog();
                if (FBClientAppCommon.UserInfo == null)
                    return;
                Application.Run(new MainFm_JalveZa());
            }
            else {
                loginFrmV2021 login = new loginFrmV2021();
                login.AppArgs = args;
                // ShowDialog blocks until the login closes. If UserInfo is still null, Main
                // returns and no main form starts.
                login.ShowDialog();
                if (FBClientAppCommon.UserInfo == null)
                    return;
                Application.Run(new MainFm());
            }
            #endregion
        }
    }
}
