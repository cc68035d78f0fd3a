/*
 * Takes a project name, creates the master on the server with the IsFree value and the cloud
 * checkbox, and exposes the returned master through Value. The caller sets IsFree before showing
 * the dialog. Value is filled only when the server returns a key.
 */
using System;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 新建分班项目
    /// </summary>
    public partial class createItemFrm : Form
    {
        public createItemFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 免费分班
        /// </summary>
        public bool IsFree { private get; set; }

        /// <summary>
        /// The master created on the server, with its id; set only when the dialog returns OK.
        /// </summary>
        public EnFbmaster Value { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = this.txtName.Text.Trim();
            // The name is trimmed first, so input of only spaces counts as empty and the dialog
            // stays open.
            if (string.IsNullOrEmpty(name))
            {
                ExUI.ShowErrInfo("分班项目名称不能为空！");
                this.txtName.Focus();
                return;
            }

            KeyText<EnFbmaster> rt = FBClientAppCommon.WSAdapter.AddFBMasterEx(FBClientAppCommon.UserInfo.UserNo,
                new EnFbmaster { sname = name, IsFree = this.IsFree, ExIsCloudSln = this.cbCloudSln.Checked });
            // A null Key means failure. The server's Text is appended only when it is not empty,
            // and concatenating null adds nothing.
            if (rt.Key == null)
            {
                ExUI.ShowErrInfo("新建分班项目失败" + (string.IsNullOrEmpty(rt.Text) ? null : "，信息: " + rt.Text));
                return;
            }

            this.Value = rt.Key;
            // btnOK has no designer DialogResult, so the dialog closes only on this success path.
            this.DialogResult = DialogResult.OK;
        }
    }
}
