/*
 * Main window for listing class-division runs and opening dialogs to act on them. On load it sets
 * the title and status texts, loads images from a file-based resource set, fills the history list
 * from the web service, and pings the service, disabling actions if the ping returns "TimeOut".
 * Each history row keeps its EnFBSolution in Tag; the action handlers read the first selected row,
 * open a modal dialog, then usually reload the list. RefreshHelp navigates the help browser and
 * arms a one-shot timer whose tick replaces a blank or failed page with a fallback link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SGLibrary;
using SGLibrary.Extend;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientBizLogic;
using System.Resources;
using System.Drawing;
using TORBENOR.FB.ClientUI.AccountMng;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 分班程序主窗口
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// URL of the most recent help navigation; the timer tick builds its fallback link from it
        /// and shows no fallback while it is null or empty.
        /// </summary>
        private string _helpUrl;
        /// <summary>
        /// Used as a one-shot timer: RefreshHelp starts it and the tick stops it immediately, so
        /// each navigation is checked once.
        /// </summary>
        private System.Windows.Forms.Timer _helpCheckTimer;

        public MainForm()
        {
            InitializeComponent();
            
            _helpCheckTimer = new System.Windows.Forms.Timer();
            // Five seconds gives the help page time to load before the tick inspects it.
            _helpCheckTimer.Interval = 5000;
            _helpCheckTimer.Tick += HelpCheckTimer_Tick;
        }

        private void HelpCheckTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopping before anything that can throw keeps the check to a single run even if the
            // body fails.
            _helpCheckTimer.Stop();

            // Any exception while reading the browser document is swallowed and the page is left
            // as it is.
            try
            {
                // Fallback only when loading reports Complete and a URL is known, and the page has
                // no document, empty body text, or text containing "TLS". A page still loading
                // after 5 s gets no fallback, because the timer is not restarted.
                if (HelpWebBrowser.ReadyState == System.Windows.Forms.WebBrowserReadyState.Complete
                    && !string.IsNullOrEmpty(_helpUrl)
                    && (HelpWebBrowser.Document == null
                        || string.IsNullOrEmpty(HelpWebBrowser.Document.Body?.InnerText)
                        || HelpWebBrowser.Document.Body.InnerText.Contains("TLS")))
                {
                    HelpWebBrowser.DocumentText = "<html><body style='font-family:Microsoft YaHei;text-align:center;padding-top:80px;'>" +
                        "<p style='color:#999;font-size:14px;'>帮助页面加载失败</p>" +
                        "<p><a href='" + _helpUrl + "' target='_blank' style='color:#1890ff;font-size:14px;'>点击这里在浏览器中打开</a></p>" +
                        "</body></html>";
                }
            }
            catch { }
        }

        #region 窗口事件处理

        void MainForm_Load(object sender, EventArgs e)
        {
			// The test suffix needs RalrovanInfo present and IsTest true; a null RalrovanInfo
			// gives the other suffix.
			this.Text += (FBClientAppCommon.RalrovanInfo != null && FBClientAppCommon.RalrovanInfo.IsTest == true ? "（教育局测试版）" : "（教育局版）");
            tsslVersion.Text = "版本号：" + FBClientAppCommon.ClientAppInfo.ClientAppVersion;
            ttslSchool.Text = "登录学校：" + FBClientAppCommon.UserInfo.SubSchool;

            // Designer mode reads resources from a fixed local directory; at run time it uses
            // FBClientAppCommon.ResourceDir_Run.
            ResourceManager rsm = ResourceManager.CreateFileBasedResourceManager("obnotixRes", this.DesignMode ? "E:\\2017_05_TORBENOR_FB\\SourceCode_EaseOK超级分班\\TORBENOR.FB.ClientUI" : FBClientAppCommon.ResourceDir_Run, null);

            Bitmap bimg;

            // GetObject returns null for a missing key, which clears the image; an object of
            // another type makes the cast throw.
            bimg = (System.Drawing.Bitmap)rsm.GetObject("Attention");
            this.gbInfo.BackgroundImage = bimg;

            bimg = (Bitmap)rsm.GetObject("obnotix_divlogo");
            picLogo.Image = bimg;

            bimg = (Bitmap)rsm.GetObject("tools_bgimage");
            tsTools.BackgroundImage = bimg;

            this.Icon = ((Icon)(rsm.GetObject("obnotix_logo")));

            // The history is loaded before the service check, so rows still appear when the check
            // later disables the actions.
            InitFBHistory();

            string result = FBClientAppCommon.WSAdapter.HelloWorld();
            // Only the exact text "TimeOut" disables the create, redo, export and delete actions
            // and appends the expired suffix; any other reply leaves them enabled.
            if (result == "TimeOut")
            {
                NewFBTs.Enabled = false;
                this.ReDivMItem.Enabled = false;
                this.ExportTs.Enabled = false;
                this.NewDivMItem.Enabled = false;
                this.ResultExportMItem.Enabled = false;
                this.DeleteDivMItem.Enabled = false;
                this.Text += ("（此版本已过期）");
            }

            RefreshHelp();
        }

        private void InitFBHistory()
        {
            // Clearing first also removes the designer's sample row, so a failed or empty fetch
            // leaves an empty list.
            this.lvHistory.Items.Clear();

            IList<EnFBSolution> fbSlns = null;

            try
            {
                fbSlns = FBClientAppCommon.WSAdapter.ListFBSolution(FBClientAppCommon.UserInfo.UserNo, FBClientAppCommon.SubSchoolName);
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("获取分班任务列表失败, 信息: " + ex.Message);
                // A fetch failure disables only the toolbar's new-run button.
                NewFBTs.Enabled = false;
                return;
            }

            if (fbSlns == null || fbSlns.Count == 0) return;

            if (FBClientAppCommon.RalrovanInfo != null)
            {
                // With RalrovanInfo present, runs tied to another host are hidden; runs with no host
                // name are shown on every machine.
                fbSlns = fbSlns.Where(x => string.IsNullOrEmpty(x.ClientHostName) || x.ClientHostName == FBClientAppCommon.ClientAppInfo.ClientHostName).ToList();
            }

            // Numbering follows this order, so row 1 is the newest run.
            fbSlns = fbSlns.OrderByDescending(x => x.TimeOfCreate).ToList();

            int i = 1;
            foreach (var fbSln in fbSlns)
            {
                ListViewItem li = new ListViewItem();

                // Group 0 is the "this year" group and group 1 holds earlier runs, judged against
                // the local clock; a run created last December moves to group 1 after New Year.
                if (fbSln.TimeOfCreate.Year == DateTime.Now.Year)
                    li.Group = lvHistory.Groups[0];
                else
                    li.Group = lvHistory.Groups[1];

                li.Text = i.ToString();
                // Handlers read this entity back with an "as" cast and treat null as a failed
                // open.
                li.Tag = fbSln;
                li.SubItems.Add(fbSln.SolutionName);
                li.SubItems.Add(fbSln.TimeOfCreate.ToString("yyyy-MM-dd"));
                // The "√" marks the completed-and-exported status; the redo and export handlers
                // read this column text back to set the dialog's export flag.
                li.SubItems.Add(fbSln.DataStatusStr == TSJWDataStatus.EnFBSolution.已完成并导出 ? "√" : null);
                this.lvHistory.Items.Add(li);
                
                ++i;
            }
        }

        void RefreshHelp()
        {
            // Joins with "&" when the configured URL already has a query and with "?" otherwise,
            // e.g. "page?x=1" becomes "page?x=1&isPlay=…" and "page" becomes "page?isPlay=…".
            _helpUrl = FBClientAppCommon.AppConfig.Url_使用帮助.Value + (FBClientAppCommon.AppConfig.Url_使用帮助.Value.Contains("?") ? "&" : "?") + "isPlay=" + FBClientAppCommon.UserInfo.Isplay;
            try
            {
                // Stop then Start restarts the countdown so the check applies to the latest
                // navigation.
                _helpCheckTimer.Stop();
                _helpCheckTimer.Start();
                this.HelpWebBrowser.Navigate(_helpUrl);
            }
            catch { }
        }
        #endregion

        #region 菜单事件处理

        void UpdateLinkLab_Click(object sender, EventArgs e)
        {
            FBClientAppCommon.UpdateClientApp();
        }

        private void NewDivMItem_Click(object sender, EventArgs e)
        {
            NewClassDiv(false);
        }

        /// <summary>
        /// Nothing happens unless the create dialog returns OK; the list is reloaded only if the
        /// division dialog reports hasWrite.
        /// </summary>
        private void NewClassDiv(bool isFree)
        {
            createItemFrm createItem = new createItemFrm();
            createItem.IsFree = isFree;

            if (createItem.ShowDialog() != DialogResult.OK)
                return;
            ClassDivFrm div = new ClassDivFrm();
            div.FBMaster = createItem.Value;
            div.Option = FBOptions.新建分班;

            div.ShowDialog();
            if (div.hasWrite)
                InitFBHistory();
            div.Dispose();
        }

        private void ReDivMItem_Click(object sender, EventArgs e)
        {
            if (lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var selfb = lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (selfb == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            ClassDivFrm div = new ClassDivFrm();
            // The master id comes from the entity, but the name is taken from the row's second
            // column text.
            div.FBMaster = new EnFbmaster { id = selfb.FbmasterId, sname = lvHistory.SelectedItems[0].SubItems[1].Text };
            div.Option = FBOptions.修改分班;
            div.export = lvHistory.SelectedItems[0].SubItems[3].Text == "√";
            div.ShowDialog();
            // The list is reloaded after the dialog whatever happened inside it.
            InitFBHistory();
            div.Dispose();
        }

        /// <summary>
        /// Shared by the toolbar button and the context menu item; same flow as redo but with the
        /// export option.
        /// </summary>
        private void ExportTs_Click(object sender, EventArgs e)
        {
            if (lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var selfb = lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (selfb == null)
            { 
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            ClassDivFrm div = new ClassDivFrm();
            div.FBMaster = new EnFbmaster { id = selfb.FbmasterId, sname = lvHistory.SelectedItems[0].SubItems[1].Text };
            div.Option = FBOptions.导出结果;
            div.export = lvHistory.SelectedItems[0].SubItems[3].Text == "√";
            div.ShowDialog();
            InitFBHistory();
            div.Dispose();
        }

        private void DeleteDivMItem_Click(object sender, EventArgs e)
        {
            if (lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Several rows can be selected; a row whose Tag is not an EnFBSolution is named in the
            // prompt but not deleted.
            var ids = new List<Guid>();
            var prompt = "\r\n\r\n";
            for (int i = 0; i < lvHistory.SelectedItems.Count; i++)
            {
                prompt += (lvHistory.SelectedItems[i].SubItems[0].Text + "、" + lvHistory.SelectedItems[i].SubItems[1].Text + "\r\n\r\n");
                var selfb = lvHistory.SelectedItems[i].Tag as EnFBSolution;
                if (selfb != null)  ids.Add(selfb.ID);
            }

            if (MessageBox.Show(this, "您确定要删除以下分班吗？" + prompt, "分班软件-->提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Deletes one at a time; the first failure reports, reloads and stops, leaving earlier
            // deletions in place.
            foreach (var id in ids)
            {
                var tR = FBClientAppCommon.WSAdapter.DeleteFBSln(id);
                if (tR.Key == false)
                {
                    ExUI.ShowErrInfo("删除分班任务失败，信息: " + tR.Text);
                    InitFBHistory();
                    return;
                }
            }

            InitFBHistory();
        }
        #endregion

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Keeps the logo 5 px from the right edge, e.g. width 981 and logo width 148 give Left
            // 828.
            picLogo.Left = this.Width - picLogo.Width - 5;
        }

        private void wxjxTs_Click(object sender, EventArgs e)
        {
            new UnbindingTelFm().ShowDialog();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items that need a selection follow whether any row is selected; the publish settings
            // item also needs the first selected run to have IsWXPublish set.
            bool selectHistory = lvHistory.SelectedItems.Count > 0;
            var sln = selectHistory ? lvHistory.SelectedItems[0].Tag as EnFBSolution : null;
            this.ReDivMItem.Enabled = selectHistory;
            this.ResultExportMItem.Enabled = selectHistory;
            this.WXPublishSetupMItem.Enabled = sln != null && sln.IsWXPublish;
            this.SlnPropertyMItem.Enabled = selectHistory;
            this.DeleteDivMItem.Enabled = selectHistory;
        }

        private void WXPublishSetupMItem_Click(object sender, EventArgs e)
        {
            // Publish state is checked again here before the settings dialog opens, and the list
            // is reloaded after it closes.
            var sln = lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (sln == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            if (!sln.IsWXPublish)
            {
                ExUI.ShowErrInfo("分班任务未发布，不能设置");
                return;
            }

            var fm = new ClassDivPublishSetupFm() { Sln = sln };
            fm.ShowDialog();
            fm.Dispose();

            InitFBHistory();
        }

        private void SlnPropertyMItem_Click(object sender, EventArgs e)
        {
            // The property dialog does not reload the list afterwards.
            var sln = lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (sln == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }
            SolutionInfoFm fm = new SolutionInfoFm() { Sln = sln };
            fm.ShowDialog();
            fm.Dispose();
        }

        private void tsslVersion_Click(object sender, EventArgs e)
        {
            // Opens the system information dialog modally.
            new SystemInfoFm().ShowDialog();
        }
    }
}
