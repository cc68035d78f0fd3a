/*
 * Fills the product and version labels from FBClientAppCommon once InitializeComponent has created
 * them.
 */
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 关于/联系我们
    /// </summary>
    public partial class AboutFrm : Form
    {
        public AboutFrm()
        {
            InitializeComponent();

            this.labProduct.Text = FBClientAppCommon.AppName;
            this.labVersion.Text = "版本：" + FBClientAppCommon.ClientAppInfo.ClientAppVersion;
        }
    }
}
