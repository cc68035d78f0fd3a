/*
 * Edits one solution's WeChat publishing settings. On load it fetches a fresh copy by the ID of
 * Sln and fills the controls from it. On OK it writes the edited fields back onto that same copy
 * and sends it through UpdateFBSlnWXPublish. Sln must be set before the form loads, since Load
 * reads its ID and name. The collect key and visitor count are shown but never changed here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 设置微信发布参数
    /// </summary>
    public partial class ClassDivPublishSetupFm : Form
    {
        /// <summary>
        /// The solution read back from the service; it is what gets saved.
        /// </summary>
        private EnFBSolution current;

        public ClassDivPublishSetupFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only its ID and SolutionName are read, and only while loading.
        /// </summary>
        public EnFBSolution Sln { private get; set; }

        private void ClassDivPublishSetupFm_Load(object sender, EventArgs e)
        {
            this.current = FBClientAppCommon.WSAdapter.GetFBSln(this.Sln.ID);
            // On null, an error naming the requested solution is shown and the form closes before
            // any control is filled.
            if (this.current == null)
            {
                ExUI.ShowErrInfo("读取分班任务失败：" + this.Sln.SolutionName);
                this.Close();
                return;
            }

            this.Text = "设置微信发布参数 - " + this.current.SolutionName;
            this.cbWXPublish.Checked = this.current.IsWXPublish;

            // Properties4Publish is a subset of EnabledProperties, in the same ", " form.
            List<string> published = this.current.Properties4Publish.SplitAndFormat(",");
            List<string> enabled = this.current.EnabledProperties.SplitAndFormat(",");
            // A null enabled list leaves the box empty. A null published list leaves every item
            // unchecked.
            if (enabled != null)
                foreach (string name in enabled)
                    this.clbProperties.Items.Add(name, published != null && published.Contains(name));

            this.cbSquadNameByCode.Checked = this.current.SquadNameByCode;
            this.txtSquadNameMapping.Text = this.current.SquadNameMapping;
            this.txtWXCollectKey.Text = this.current.WXCollectKey;
            this.labUniqueVisitor.Text = this.current.UniqueVisitor.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> published = new List<string>();
            foreach (object item in this.clbProperties.CheckedItems)
                published.Add(item.ToString());

            this.current.IsWXPublish = this.cbWXPublish.Checked;
            // Joined with ", " to keep the same form as EnabledProperties. With nothing checked
            // the value becomes an empty string.
            this.current.Properties4Publish = string.Join(", ", published.ToArray());
            this.current.SquadNameByCode = this.cbSquadNameByCode.Checked;
            this.current.SquadNameMapping = this.txtSquadNameMapping.Text.Trim();

            KeyText<bool> rt = FBClientAppCommon.WSAdapter.UpdateFBSlnWXPublish(this.current);
            if (!rt.Key)
            {
                ExUI.ShowErrInfo("保存微信发布参数失败" + (string.IsNullOrEmpty(rt.Text) ? null : "，信息: " + rt.Text));
                return;
            }

            // DialogResult is set only after a successful save, so the dialog stays open on
            // failure.
            this.DialogResult = DialogResult.OK;
        }
    }
}
