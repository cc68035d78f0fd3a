/*
 * Asks for the login password and passes it to LoginAndReg.UnbindingWeiXin, closing with OK only
 * when that call reports success.
 */
using System;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 解除微信绑定
    /// </summary>
    public partial class UnbindingWeiXinFm : Form
    {
        public UnbindingWeiXinFm()
        {
            InitializeComponent();

            this.labInfo.Text = "登录帐号：" + FBClientAppCommon.UserInfo.UserNo + "    微信：" + FBClientAppCommon.UserInfo.WeiXinnickname;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty password is rejected here, and focus returns to the box, before any
            // unbinding call is made.
            if (string.IsNullOrEmpty(this.txtPwd.Text))
            {
                ExUI.ShowErrInfo("请输入登录密码！");
                this.txtPwd.Focus();
                return;
            }

            // The helper shows the result and clears UserInfo.WeiXinnickname on success.
            if (LoginAndReg.UnbindingWeiXin(this.txtPwd.Text))
                this.DialogResult = DialogResult.OK;
        }
    }
}
