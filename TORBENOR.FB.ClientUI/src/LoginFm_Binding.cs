using System;
using System.Windows.Forms;
using SGLibrary.Extend;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 扫码的微信尚未绑定帐号：绑定已有帐号并登录
    /// </summary>
    public partial class LoginFm_Binding : Form
    {
        public LoginFm_Binding()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string userNo = this.txtUserNo.Text.Trim();
            string pwd = this.txtPwd.Text;
            if (string.IsNullOrEmpty(userNo))
            {
                ExUI.ShowErrInfo("登录帐号不能为空！");
                this.txtUserNo.Focus();
                return;
            }

            // The helper shows the result of the binding itself.
            if (!LoginAndReg.BindingWeiXin(userNo, pwd))
                return;

            // The binding does not sign in, so the login is completed here to set UserInfo.
            if (LoginAndReg.Login(userNo, pwd, null, false, false))
                this.DialogResult = DialogResult.OK;
            else
                this.Close();
        }
    }
}
