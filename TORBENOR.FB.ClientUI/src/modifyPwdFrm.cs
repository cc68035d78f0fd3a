/*
 * Validates the three password boxes, encrypts the old and new passwords with PasswordCipher and
 * asks the server to change them. On success it updates the stored encrypted login password and
 * any remembered login for the current user. The dialog returns OK only after the server reports
 * success.
 */
using System;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public partial class modifyPwdFrm : Form
    {
        public modifyPwdFrm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, focusing the box at fault.
            // Passwords are not trimmed, so spaces count as characters.
            if (string.IsNullOrEmpty(this.txtOldPwd.Text))
            {
                ExUI.ShowErrInfo("请输入原密码！");
                this.txtOldPwd.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtNewPwd.Text))
            {
                ExUI.ShowErrInfo("请输入新密码！");
                this.txtNewPwd.Focus();
                return;
            }
            if (this.txtNewPwd.Text != this.txtConfirmPwd.Text)
            {
                ExUI.ShowErrInfo("两次输入的新密码不一致！");
                this.txtConfirmPwd.Focus();
                return;
            }

            PasswordCipher cipher = new PasswordCipher();
            string oldPwdEnc = cipher.Encrypto(this.txtOldPwd.Text);
            string newPwdEnc = cipher.Encrypto(this.txtNewPwd.Text);

            // 1 = changed, 0 = old password wrong, -1 = unknown user
            int rt = FBClientAppCommon.WSAdapter.modifyPass(FBClientAppCommon.UserInfo.UserNo, oldPwdEnc, newPwdEnc);
            // A wrong old password returns focus to the first box so the user can retype it.
            if (rt == 0)
            {
                ExUI.ShowErrInfo("原密码错误！");
                this.txtOldPwd.Focus();
                return;
            }
            // Any code other than 0 or 1, including -1, gets the unknown-user message.
            if (rt != 1)
            {
                ExUI.ShowErrInfo("修改密码失败，用户不存在！");
                return;
            }

            // The stored value is in the same encrypted form that was sent to the server.
            FBClientAppCommon.LoginPasswordEnc = newPwdEnc;
            // A remembered login of this account gets the new password.
            string cookPwd;
            string cookUser = LoginAndReg.getCookPwd(out cookPwd);
            // The remembered user name is stored encrypted, so it is decrypted before being
            // compared. The entry is rewritten only when a remembered password exists and the name
            // matches the logged-in user, which leaves another account's remembered login
            // unchanged.
            if (!string.IsNullOrEmpty(cookPwd) && !string.IsNullOrEmpty(FBClientAppCommon.LoginUserName)
                && cipher.Decrypto(cookUser) == FBClientAppCommon.LoginUserName)
                LoginAndReg.SaveCook(cookUser, newPwdEnc);

            ExUI.ShowInfo("密码修改成功！");
            this.DialogResult = DialogResult.OK;
        }
    }
}
