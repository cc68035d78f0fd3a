/*
 * Starts the client by filling shared settings on FBClientAppCommon, showing a login dialog with
 * the command-line arguments, and running a main window only if login returns OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.WSAdapter;

namespace TORBENOR.FB.ClientApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered before any form is created, so unhandled exceptions on the UI thread
            // reach the shared handler from the start.
            Application.ThreadException += FBClientAppCommon.OnThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FBClientAppCommon.AppName = "brametix";
            FBClientAppCommon.IsJALVEZAVer = false;

            #region set ClientAppInfo

            // The reported version is that of the assembly containing MainFm.
            string appVersion = Assembly.GetAssembly(typeof(MainFm)).GetName().Version.ToString();

            FBClientAppCommon.ClientAppInfo = new DtClientAppInfo()
            {
                ClientAppId = "FB_brametix",
                ClientAppVersion = appVersion,
                ClientHostName = Environment.MachineName,
                ClientOSVersion = Environment.OSVersion.ToString(),
            };

            #endregion

            FBClientAppCommon.AppConfiger = new SGLibrary.Framework.Config.ConfigImpl_Configuration(false);

            FBClientAppCommon.AppLogInit();

            // The lambda runs each time an adapter is requested, so the URL is read from AppConfig
            // then, not at startup.
            FBClientAppCommon.GetWSAdapter = () =>
            {
                return new ObnoTixWebSrvAdapter(FBClientAppCommon.AppConfig.WSUrl.Url);
            };

            loginFrm f = new loginFrm();
            f.AppArgs = args;

            // Any result other than OK ends the program without opening a main window.
            if (f.ShowDialog() != DialogResult.OK)
                return;

            // IsJALVEZAVer is set to false above and not changed here before this check, so MainFm
            // runs unless code called during login changes it.
            if (FBClientAppCommon.IsJALVEZAVer)
                Application.Run(new MainFm_JalveZa());
            else
                Application.Run(new MainFm());
        }
    }
}
