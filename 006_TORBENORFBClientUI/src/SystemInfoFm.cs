using System.Text;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public partial class SystemInfoFm : Form
    {
        public SystemInfoFm()
        {
            InitializeComponent();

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
            this.txtInfo.Text = sb.ToString();
            this.txtInfo.Select(0, 0);
        }
    }
}
