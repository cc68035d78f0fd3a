/*
 * Read-only dialog that shows server information text passed in through ServiceInfo.
 */
using System.Windows.Forms;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 服务器信息（登录窗口按 F12）
    /// </summary>
    public partial class loginFrm_ServiceInfo : Form
    {
        public loginFrm_ServiceInfo()
        {
            InitializeComponent();
        }

        public string ServiceInfo
        {
            set
            {
                this.txtInfo.Text = value;
                // Puts the caret at the start so no text is left selected.
                this.txtInfo.Select(0, 0);
            }
        }
    }
}
