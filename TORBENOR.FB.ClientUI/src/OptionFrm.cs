/*
 * Shows one check box whose state is the inverse of UserInfo.Isplay. On OK it sends the inverted
 * value to the web service, and only if the save succeeds does it update the cached flag and close
 * with OK.
 */
using System;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 设置：启用预设班级（UserInfo.Isplay 为 true 时不使用预设班级）
    /// </summary>
    public partial class OptionFrm : Form
    {
        public OptionFrm()
        {
            InitializeComponent();

            this.cbYS.Checked = !FBClientAppCommon.UserInfo.Isplay;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isplay = !this.cbYS.Checked;
            if (!FBClientAppCommon.WSAdapter.updatePlayFlag(FBClientAppCommon.UserInfo.UserNo, isplay))
            {
                ExUI.ShowErrInfo("保存设置失败！");
                return;
            }

            // The cached flag changes only after the service accepts the new value, so a failed
            // save leaves it unchanged and keeps the dialog open.
            FBClientAppCommon.UserInfo.Isplay = isplay;
            this.DialogResult = DialogResult.OK;
        }
    }
}
