/*
 * Reuses the server-info window, enlarged by 220 pixels, to show client, server and login details
 * as labelled lines. Every value is read from FBClientAppCommon once, in the constructor, so later
 * changes are not shown while the window stays open.
 */
using System.Text;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 系统信息，显示在服务器信息窗口的文本框中
    /// </summary>
    public class SystemInfoFm : loginFrm_ServiceInfo
    {
        public SystemInfoFm()
        {
            this.Text = "系统信息";
            // the same box, 220 pixels taller
            this.txtInfo.Height += 220;
            // The button and the form move by the same 220 pixels so the button stays under the
            // taller box.
            this.btnClose.Top += 220;
            this.Height += 220;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("软件：" + FBClientAppCommon.AppName);
            sb.AppendLine("软件标识：" + FBClientAppCommon.ClientAppInfo.ClientAppId);
            sb.AppendLine("版本号：" + FBClientAppCommon.ClientAppInfo.ClientAppVersion);
            sb.AppendLine("客户端标识：" + FBClientAppCommon.ClientAppInfo.ClientId);
            sb.AppendLine("计算机名：" + FBClientAppCommon.ClientAppInfo.ClientHostName);
            sb.AppendLine("操作系统：" + FBClientAppCommon.ClientAppInfo.ClientOSVersion);
            sb.AppendLine("机器标识：" + FBClientAppCommon.GetMachineId());
            sb.AppendLine("服务器：" + FBClientAppCommon.AppConfig.WSUrl);
            sb.AppendLine("登录帐号：" + FBClientAppCommon.UserInfo.UserNo);
            sb.AppendLine("帐号类型：" + FBClientAppCommon.UserInfo.UserType.GetDescription());
            sb.AppendLine("学校：" + FBClientAppCommon.UserInfo.SchoolName);
            sb.AppendLine("数据目录：" + FBClientAppCommon.AppConfig.DivDataPath);
            sb.AppendLine("程序目录：" + FBClientAppCommon.ResourceDir_Run);
            // Assigning ServiceInfo fills the text box here in the constructor, unlike the
            // solution window, which fills it on Load.
            this.ServiceInfo = sb.ToString();
        }
    }
}
