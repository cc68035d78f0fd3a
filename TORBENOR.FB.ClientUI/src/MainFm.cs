/*
 * Main window of the class-division client. On load it reads images from a file-based resource
 * set, reads one config flag, fills the history list from the web-service adapter and points the
 * embedded browser at a help page. On first show it decides which toolbar and status items stay
 * visible, based on whether FBClientAppCommon.RalrovanInfo is set and whether the user is
 * "trailuser". Each history row carries an EnFBSolution in its Tag. The menu and toolbar handlers
 * read the first selected row's Tag, open ClassDivFrm with an FBOptions value, then rebuild the
 * list with InitFBHistory and refresh the remaining-count label with ShowLeaveNum. Shared state
 * lives in static FBClientAppCommon members; the form itself keeps only the help URL and a
 * one-shot check timer.
 */
using SGLibrary;
using SGLibrary.Extend;
using SGLibrary.Framework.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI.AccountMng;
using TORBENOR.FB.Model;
using HttpUtility = System.Web.HttpUtility;

namespace TORBENOR.FB.ClientUI
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Set by RefreshState. The timer uses it for the fallback link and leaves the browser
        /// alone while it is null or empty.
        /// </summary>
        private string _helpUrl;
        /// <summary>
        /// One-shot check: RefreshState starts it after each navigation, and its first tick stops
        /// it again.
        /// </summary>
        private System.Windows.Forms.Timer _helpCheckTimer;

        #region Cookie 设置
        /// <summary>
        /// wininet cookie setter. tsbAchieve_Click uses it to place a cookie before starting an
        /// external browser, then overwrites the cookie with empty data. It returns false when the
        /// call fails, and SetLastError lets Marshal.GetLastWin32Error read the cause.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);
        #endregion

        /// <summary>
        /// Only the designer controls and the timer are built here. The timer is not started until
        /// RefreshState runs, from Load or after the options dialog closes with OK.
        /// </summary>
        public MainFm()
        {
            InitializeComponent();
            _helpCheckTimer = new System.Windows.Forms.Timer();
            _helpCheckTimer.Interval = 5000;
            _helpCheckTimer.Tick += new EventHandler(HelpCheckTimer_Tick);
        }

        /// <summary>
        /// Runs once, 5000 ms after RefreshState navigates, and stops itself first so it never
        /// repeats. The page is replaced only if the browser reports Complete, a help URL exists,
        /// and the document is missing, has empty body text, or its text contains "TLS". If the
        /// browser is still loading at the tick, nothing happens and no later check follows. Any
        /// exception is swallowed.
        /// </summary>
        private void HelpCheckTimer_Tick(object sender, EventArgs e)
        {
            _helpCheckTimer.Stop();
            try
            {
                if (webBrowser1.ReadyState == WebBrowserReadyState.Complete &&
                    !string.IsNullOrEmpty(_helpUrl) &&
                    (webBrowser1.Document == null || string.IsNullOrEmpty(webBrowser1.Document.Body?.InnerText) ||
                     webBrowser1.Document.Body.InnerText.Contains("TLS")))
                {
                    // The fallback page puts _helpUrl into a link with target _blank, so the user
                    // can open the same address outside the embedded control.
                    webBrowser1.DocumentText = "<html><body style='font-family:Microsoft YaHei;text-align:center;padding-top:80px;'><p style='color:#999;font-size:14px;'>帮助页面加载失败</p><p><a href='" + _helpUrl + "' target='_blank' style='color:#1890ff;font-size:14px;'>点击这里在浏览器中打开</a></p></body></html>";
                }
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the cached user from the service before updating the label, so the count
        /// reflects changes made by ClassDivFrm.
        /// </summary>
        private void ShowLeaveNum()
        {
            var userRt = FBClientAppCommon.WSAdapter.GetUserInfo(
                FBClientAppCommon.UserInfo.UserNo,
                FBClientAppCommon.UserInfo.SubSchool);
            // A null Key keeps the previously cached user rather than clearing it.
            if (userRt.Key != null) FBClientAppCommon.UserInfo = userRt.Key;
            // With RalrovanInfo set, it returns before touching the label, so the label keeps the
            // product name written by mainFrm_Shown.
            if (FBClientAppCommon.RalrovanInfo != null) return;
            // The label is hidden for "trailuser" and limited accounts. Example: LeaveNum 120
            // gives "可再分120人".
            if (FBClientAppCommon.UserInfo.UserNo != "trailuser" && !FBClientAppCommon.UserInfo.IsLimited)
            {
                tsbLeaveNum.Text = "可再分" + FBClientAppCommon.UserInfo.LeaveNum + "人";
                tsbLeaveNum.Visible = true;
            }
            else
                tsbLeaveNum.Visible = false;
        }

        /// <summary>
        /// The designer wires both this menu item and the NewFBTs toolbar button to this handler.
        /// </summary>
        private void NewDivMItem_Click(object sender, EventArgs e)
        {
            this.NewClassDiv(false);
        }

        /// <summary>
        /// Free creation goes ahead only when GetMadfb returns a record with IsOpenFree set.
        /// Otherwise the ClassDivMsnFm_OpenFree dialog is shown and nothing is created.
        /// </summary>
        private void tsbtnNewItem_Free_Click(object sender, EventArgs e)
        {
            EnMadfb data = FBClientAppCommon.WSAdapter.GetMadfb(FBClientAppCommon.UserInfo.UserNo);
            if (data == null || !data.IsOpenFree)
            {
                ClassDivMsnFm_OpenFree msnFm = new ClassDivMsnFm_OpenFree();
                msnFm.ShowDialog();
                return;
            }
            this.NewClassDiv(true);
        }

        /// <summary>
        /// Shared by normal and free creation. Only an OK from createItemFrm goes on, and its Value
        /// becomes the master record for ClassDivFrm.
        /// </summary>
        private void NewClassDiv(bool isFree)
        {
            createItemFrm cItemFrm = new createItemFrm();
            cItemFrm.IsFree = isFree;
            if (cItemFrm.ShowDialog() == DialogResult.OK)
            {
                ClassDivFrm frm = new ClassDivFrm();
                frm.FBMaster = cItemFrm.Value;
                frm.Option = FBOptions.CreateNewFBSln;
                frm.ShowDialog();
                // The list and the count are reloaded only when the dialog reports a write, so
                // cancelled runs cause no extra service calls.
                if (frm.hasWrite)
                {
                    this.InitFBHistory();
                    this.ShowLeaveNum();
                }
                frm.Dispose();
            }
        }
        /// <summary>
        /// Uses only the first selected row, even when several are selected. Unlike NewClassDiv, it
        /// always reloads the list and the count after the dialog closes.
        /// </summary>
        private void ReDivMItem_Click(object sender, EventArgs e)
        {
            if (this.lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Rows filled by InitFBHistory carry an EnFBSolution. Any row whose Tag is some other
            // type is reported as an error here instead of being opened.
            EnFBSolution item = this.lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (item == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            ClassDivFrm frm = new ClassDivFrm();
            frm.FBMaster = new EnFbmaster()
            {
                id = item.FbmasterId,
                sname = this.lvHistory.SelectedItems[0].SubItems[1].Text
            };
            frm.Option = FBOptions.RedivideFBSln;
            // Column 3 holds "√" only for solutions InitFBHistory found completed and exported, so
            // this flag follows that mark.
            frm.export = this.lvHistory.SelectedItems[0].SubItems[3].Text == "√";

            frm.ShowDialog();
            this.InitFBHistory();
            this.ShowLeaveNum();
            frm.Dispose();
         
        }

        /// <summary>
        /// Same flow as ReDivMItem_Click; only the FBOptions value differs.
        /// </summary>
        private void ResultExportMItem_Click(object sender, EventArgs e)
        {
            if (this.lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var item = this.lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (item == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            ClassDivFrm frm = new ClassDivFrm();
            frm.FBMaster = new EnFbmaster()
            {
                id = item.FbmasterId,
                sname = this.lvHistory.SelectedItems[0].SubItems[1].Text
            };
            frm.Option = FBOptions.ResultExport;
            frm.export = this.lvHistory.SelectedItems[0].SubItems[3].Text == "√";

            frm.ShowDialog();
            this.InitFBHistory();
            this.ShowLeaveNum();
            frm.Dispose();
            
        }

        /// <summary>
        /// Keeps the logo pinned near the right edge. Example: Width 1189 and logo width 148 give
        /// Left = 1189 - 148 - 5 = 1036.
        /// </summary>
        private void mainFrm_Resize(object sender, EventArgs e)
        {
            picLogo.Left = this.Width - picLogo.Width - 5;
        }

        /// <summary>
        /// First shows the pay, online and suggest items that the designer hides, then hides them
        /// again when RalrovanInfo is set. The labels are appended to the designer's prefixes, so
        /// this relies on running once.
        /// </summary>
        private void mainFrm_Shown(object sender, EventArgs e)
        {
            tsslPay.Visible = true;
            tsbPay.Visible = true;
            tsbOnline.Visible = true;
            tsbSuguest.Visible = true;
            if (FBClientAppCommon.RalrovanInfo != null)//教育局版
            {
                tsslPay.Visible = false;
                tsbPay.Visible = false;
                tsbOnline.Visible = false;
                tsbSuguest.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.tsbAchieve.Visible = false;
                this.tsbChange.Visible = false;
                tsslOptions.Visible = false;
                tsslChgPass.Visible = false;

                tsbLeaveNum.Text = FBClientAppCommon.RalrovanInfo.ProductName;
                this.ttslSchool.Text = "登录学校：";
                this.Text += "（教育局版）";
            }
            // Appends to the designer text "登录帐号：" rather than replacing it.
            tsslUserNo.Text += FBClientAppCommon.UserInfo.UserNo;
            tsslUserNo.Text +=  "     帐号类型：" + FBClientAppCommon.UserInfo.UserType.GetDescription();
            tsslVersion.Text = "版本号：" + FBClientAppCommon.ClientAppInfo.ClientAppVersion;

            // Enabled only when a nickname is known; UnbindingWeiXinSLab_Click re-evaluates this
            // after its dialog closes.
            this.UnbindingWeiXinSLab.Enabled = !string.IsNullOrEmpty(FBClientAppCommon.UserInfo.WeiXinnickname);
            // 用户帐号
            if (FBClientAppCommon.UserInfo.UserNo == "trailuser")
            {
                tsslVersion.Text = "版本：体验版";
                tsslUserNo.Text = "体验用户";
                this.Text += "【体验版】";
                tsslPay.Visible = false;
                tsbPay.Visible = false;
                tsslChgPass.Visible = false;
            }
            else
            {
                if (FBClientAppCommon.RalrovanInfo == null)
                {
                    tsslPay.Visible = true;
                }
            }
            // When RalrovanInfo is set and HelloWorld returns "TimeOut", the creation, redivision,
            // export and deletion entries are disabled and the title is marked.
            if (FBClientAppCommon.RalrovanInfo != null)
            {
                string ver = FBClientAppCommon.WSAdapter.HelloWorld();
                if (ver == "TimeOut")
                {
                    NewFBTs.Enabled = false;
                    NewDivMItem.Enabled = false;
                    ReDivMItem.Enabled = false;
                    ResultExportMItem.Enabled = false;
                    DeleteDivMItem.Enabled = false;
                    Text += "（此版本已过期）";
                }
            }

            ttslSchool.Text += FBClientAppCommon.UserInfo.SchoolName;
            // Runs last, so for RalrovanInfo builds its early return leaves the product name in
            // place.
            ShowLeaveNum();
        }
        /// <summary>
        /// Reads the whole file with the system default encoding and returns Default if the read
        /// throws. Otherwise it returns the bracket content of the first trimmed line that starts
        /// with '[' and ends with ']'. Example: lines "x", "[1.2.3]" give "1.2.3", and "[]" gives
        /// an empty string. Trim also drops the '\r' left by splitting on '\n'.
        /// </summary>
        private string GetMaxVersion(string fileName, string Default)
        {
            string Str;
            try
            {
                StreamReader fileS = new StreamReader(fileName, System.Text.Encoding.Default);
                Str = fileS.ReadToEnd();
                fileS.Close();
            }
            catch
            {
                return Default;
            }
            var mArrary = Str.Split(new char[] { '\n' });
            string verStr = Default;
            for (int i = 0; i < mArrary.Length; i++)
            {
                string item = mArrary[i].Trim();
                if (item.Length > 0 && item[0] == '[' && item[item.Length - 1] == ']')
                {
                    verStr = item.Substring(1, item.Length - 2);
                    break;
                }
            }
            return verStr;
        }
        private void mainFrm_Load(object sender, EventArgs e)
        {
            // At run time the "obnotixRes" resource set is read from
            // FBClientAppCommon.ResourceDir_Run.
            var obnotix =
              ResourceManager.CreateFileBasedResourceManager("obnotixRes", this.DesignMode
                ? "E:\\2017_05_TORBENOR_FB\\SourceCode_EaseOK超级分班\\TORBENOR.FB.ClientUI"
                : FBClientAppCommon.ResourceDir_Run, null);

            ConfigImpl_Configuration impl = new ConfigImpl_Configuration(false);
            // Reads the "App"/"IsOpenYSSetup" setting, falling back to the current value. It must
            // run before tsslOptions visibility is set below.
            FBClientAppCommon.AppConfig.IsOpenYSSetup = impl.LoadBoolean("App", "IsOpenYSSetup", FBClientAppCommon.AppConfig.IsOpenYSSetup);

            // CheckFrm stays open during loading; the finally block closes it even if an image
            // lookup or the list load throws.
            CheckFrm fm = new CheckFrm();
            fm.Show();
            try
            {
                Bitmap bm;
                // GetObject returns null for a missing name, which leaves that image empty. A
                // resource of another type throws at the cast instead.
                bm = (Bitmap)obnotix.GetObject("obnotix_divlogo");
                this.picLogo.Image = bm;
                bm = (Bitmap)obnotix.GetObject("tools_bgimage");
                this.tsTools.BackgroundImage = bm;
                bm = (Bitmap)obnotix.GetObject("tools_pay");
                this.tsbPay.Image = bm;
                bm = (Bitmap)obnotix.GetObject("WXJX");
                this.wxjxTs.Image = bm;
                bm = (Bitmap)obnotix.GetObject("tools_online");
                this.tsbOnline.Image = bm;
                bm = (Bitmap)obnotix.GetObject("tools_suggest");
                this.tsbSuguest.Image = bm;
                bm = (Bitmap)obnotix.GetObject("leavenum");
                this.tsbLeaveNum.Image = bm;
                bm = (Bitmap)obnotix.GetObject("tools_achieve");
                this.tsbAchieve.Image = bm;
                bm = (Bitmap)obnotix.GetObject("tools_change");
                this.tsbChange.Image = bm;
                bm = (Bitmap)obnotix.GetObject("Attention");
                this.gbInfo.BackgroundImage = bm;
                this.Icon = (Icon)obnotix.GetObject("obnotix_logo");
                tsslOptions.Visible = FBClientAppCommon.AppConfig.IsOpenYSSetup;
                InitFBHistory();
                if (FBClientAppCommon.RalrovanInfo != null)
                {
                    this.tsbtnNewItem_Free.Visible = false;
                }

                // Called last, after the list is loaded, to start help navigation and its check
                // timer.
                RefreshState();
            }
            finally
            {
                fm.Close();
            }
        }
        /// <summary>
        /// Clears the list first, so on a service error the list stays empty and NewFBTs is
        /// disabled.
        /// </summary>
        private void InitFBHistory()
        {
            this.lvHistory.Items.Clear();
            IList<EnFBSolution> list = null;
            try
            {
                list = FBClientAppCommon.WSAdapter.ListFBSolution(
                    FBClientAppCommon.UserInfo.UserNo, FBClientAppCommon.SubSchoolName);
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("获取分班任务列表失败, 信息: " + ex.Message);
                NewFBTs.Enabled = false;
                return;
            }
            if (list == null || list.Count == 0) return;

            // Normal accounts also see cloud solutions from other machines. RalrovanInfo builds
            // and "trailuser" see only solutions with no host name or with this machine's host
            // name.
            if (FBClientAppCommon.RalrovanInfo == null && FBClientAppCommon.UserInfo.UserNo != "trailuser")
            {
                list = list.Where(x => x.IsCloudSln || string.IsNullOrEmpty(x.ClientHostName) || x.ClientHostName == FBClientAppCommon.ClientAppInfo.ClientHostName).ToList();
            }
            else
            {
                list = list.Where(x => string.IsNullOrEmpty(x.ClientHostName) || x.ClientHostName == FBClientAppCommon.ClientAppInfo.ClientHostName).ToList();
            }

            // Newest first, so the numbering starting at 1 follows creation order and shifts
            // whenever items are added or deleted.
            list = list.OrderByDescending(x => x.TimeOfCreate).ToList();

            int no = 1;
            foreach (var item in list)
            {
                ListViewItem lvItem = new ListViewItem();
                // Group 0 ("今年") takes solutions created in the current year; all others go to
                // group 1.
                if (item.TimeOfCreate.Year == DateTime.Now.Year)
                    lvItem.Group = this.lvHistory.Groups[0];
                else
                    lvItem.Group = this.lvHistory.Groups[1];

                lvItem.Text = no.ToString();
                lvItem.Tag = item;
                lvItem.SubItems.Add(item.SolutionName);
                lvItem.SubItems.Add(item.TimeOfCreate.ToString("yyyy-MM-dd"));
                // A null entry leaves the column blank. The redivide and export handlers compare
                // this column with "√".
                lvItem.SubItems.Add(item.DataStatusStr ==  TSJWDataStatus.EnFBSolution.已完成并导出  ? "√" : null);
                this.lvHistory.Items.Add(lvItem);
                no++;
            }

        }

        /// <summary>
        /// Both pay entries go through loginToPay.
        /// </summary>
        private void tsslPay_Click(object sender, EventArgs e)
        {
            loginToPay();//登录在线平台完成冲值
        }

        private void tsbPay_Click(object sender, EventArgs e)
        {
            loginToPay();//登录在线平台完成冲值
        }

        private void tsbOnline_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(FBClientAppCommon.AppConfig.Url_QQ客服.Value);
        }

        private void tsbSuguest_Click(object sender, EventArgs e)
        {
            AboutFrm abotFrm = new AboutFrm();
            abotFrm.ShowDialog();
            abotFrm.Dispose();
        }

        private void tsslChgPass_Click(object sender, EventArgs e)
        {
            modifyPwdFrm chgFrm = new modifyPwdFrm();
            chgFrm.ShowDialog();
            chgFrm.Dispose();
        }

        /// <summary>
        /// Unlike the other handlers, this one acts on every selected row. The confirmation lists
        /// each row's number and name.
        /// </summary>
        private void DeleteDivMItem_Click(object sender, EventArgs e)
        { 
            if (this.lvHistory.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "请先选择分班历史项目！", "分班软件-->提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // 获取选择的项目

            List<Guid> divSolIds = new List<Guid>();
            string msg = "\r\n\r\n";
            for (int i = 0; i < this.lvHistory.SelectedItems.Count; i++)
            {
                msg += this.lvHistory.SelectedItems[i].SubItems[0].Text + "、" +
                    this.lvHistory.SelectedItems[i].SubItems[1].Text + "\r\n\r\n";
                // A row whose Tag is not an EnFBSolution appears in the message but is not
                // deleted.
                EnFBSolution item = this.lvHistory.SelectedItems[i].Tag as EnFBSolution;
                if (item != null)
                    divSolIds.Add(item.ID);
            }
            // 询问是否删除
            if (MessageBox.Show(this, "您确定要删除以下分班吗？" + msg, "分班软件-->提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // 删除分班
            foreach (Guid fbslnID in divSolIds)
            {
                // Deletes one at a time. The first failure shows the error, reloads the list and
                // stops, and the deletions already done stay done. The remaining count is not
                // refreshed here.
                KeyText<bool> rt = FBClientAppCommon.WSAdapter.DeleteFBSln(fbslnID);
                if (rt.Key == false)
                {
                    ExUI.ShowErrInfo("删除分班任务失败，信息: " + rt.Text);
                    this.InitFBHistory();
                    return;
                }
            }
            
            // 刷新历史列表
            this.InitFBHistory();
        }

        /// <summary>
        /// The help page is reloaded only when the options dialog returns OK.
        /// </summary>
        private void tsslOptions_Click(object sender, EventArgs e)
        {
            OptionFrm cgFrm = new OptionFrm();
            if (cgFrm.ShowDialog() == DialogResult.OK)
            {
                RefreshState();
            }
            cgFrm.Dispose();
        }

        private void RefreshState()
        {
            // Adds '&' if the configured address already has a query, else '?'. Example:
            // "…/help?a=1" becomes "…/help?a=1&isPlay=" followed by the Isplay value.
            _helpUrl = FBClientAppCommon.AppConfig.Url_使用帮助.Value + (FBClientAppCommon.AppConfig.Url_使用帮助.Value.Contains("?") ? "&" : "?") +
                                   "isPlay=" + FBClientAppCommon.UserInfo.Isplay;
            try
            {
                // Stop then Start restarts the countdown, so each navigation gets the full five
                // seconds before the check.
                _helpCheckTimer.Stop();
                _helpCheckTimer.Start();
                webBrowser1.Navigate(_helpUrl);
            }
            catch { }
        }

        private void tsbAchieve_Click(object sender, EventArgs e)
        {
            // The address always ends with '?' or '&' and no parameter after it; the user data
            // travels in the cookie instead.
            string url = FBClientAppCommon.AppConfig.Url_成绩分析.Value + (FBClientAppCommon.AppConfig.Url_成绩分析.Value.Contains("?") ? "&" : "?");
            // The cookie named "achuser" carries the login name and the stored encrypted password
            // key.
            string cookies = "easeokuid=" + FBClientAppCommon.LoginUserName +
                   "&easeokukey=" + FBClientAppCommon.LoginPasswordEnc;
            //cookie有效时限设置为1分钟
            DateTime dt = DateTime.Now.AddMinutes(1);
            // The "r" format writes the RFC 1123 pattern that cookie expiry fields use.
            cookies += "; expires=" + dt.ToString("r");
            // The browser is started only if the cookie call succeeds. Both sleeps block the UI
            // thread, about six seconds in total, before the cookie is overwritten with empty
            // data.
            if (InternetSetCookie(url, "achuser", cookies))
            {
                Thread.Sleep(1 * 1000);
                //再调用浏览器打开指定的页面
                System.Diagnostics.Process.Start("IEXPLORE.EXE", url);
                Thread.Sleep(5 * 1000);
                //clear cookied
                InternetSetCookie(url, "achuser", "");
            }
        }

        private void tsbChange_Click(object sender, EventArgs e)
        {
            // Encrypts the user number and the school name with PasswordCipher, URL-encodes them
            // and sends them as uid and unit, in the same way as loginToPay.
            PasswordCipher cipher = new PasswordCipher();
            string uid = cipher.Encrypto(FBClientAppCommon.UserInfo.UserNo);
			string school = cipher.Encrypto(FBClientAppCommon.UserInfo.SchoolName); //学校名加密
			string page = FBClientAppCommon.AppConfig.Url_积分兑换.Value + (FBClientAppCommon.AppConfig.Url_积分兑换.Value.Contains("?") ? "&" : "?") +
                          "uid=" + HttpUtility.UrlEncode(uid) + "&unit=" + HttpUtility.UrlEncode(school);
            System.Diagnostics.Process.Start(page);
        }

        /// <summary>
        /// Same flow as NewClassDiv with FBOptions.CreateRandom. IsFree is left at its default
        /// here.
        /// </summary>
        private void RandomDivMItem_Click(object sender, EventArgs e)
        {
            createItemFrm cItemFrm = new createItemFrm();

            if (cItemFrm.ShowDialog() != DialogResult.OK)
                return;
            ClassDivFrm frm = new ClassDivFrm();
            frm.FBMaster = cItemFrm.Value;
            frm.Option = FBOptions.CreateRandom;
            frm.ShowDialog();
            if (frm.hasWrite)
            {
                this.InitFBHistory();
                this.ShowLeaveNum();
            }
            frm.Dispose();
        }
        
        private void UpdateLinkLab_Click(object sender, EventArgs e)
        {
            FBClientAppCommon.UpdateClientApp();
        }
        /// <summary>
        /// Opens the configured pay address in the default handler, with the encrypted, URL-encoded
        /// user number and school name as uid and unit.
        /// </summary>
        private void loginToPay()
        {
            PasswordCipher cipher = new PasswordCipher();
            string uid = cipher.Encrypto(FBClientAppCommon.UserInfo.UserNo);
			string school = cipher.Encrypto(FBClientAppCommon.UserInfo.SchoolName); //学校名加密
			string page = FBClientAppCommon.AppConfig.Url_我要充值.Value + (FBClientAppCommon.AppConfig.Url_我要充值.Value.Contains("?") ? "&" : "?") +
                          "uid=" + HttpUtility.UrlEncode(uid) + "&unit=" + HttpUtility.UrlEncode(school);
            System.Diagnostics.Process.Start(page);
        }

        private void wxjxTs_Click(object sender, EventArgs e)
        {
            // An empty login name blocks this link and shows the trial-user message.
            if (string.IsNullOrEmpty(FBClientAppCommon.LoginUserName))
            {
                SGLibrary.Extend.ExUI.ShowErrInfo("体验用户不支持此功能，如需使用，可用正式帐号登录");
                return;
            }
            System.Diagnostics.Process.Start(FBClientAppCommon.AppConfig.Url_微信家校.Value);
        }

        private void UnbindingWeiXinSLab_Click(object sender, EventArgs e)
        {
            UnbindingWeiXinFm frm = new UnbindingWeiXinFm();
            frm.ShowDialog();
            frm.Dispose();

            // Rebuilds the account label from scratch after the dialog, adding the nickname only
            // when one is still set.
            tsslUserNo.Text = "登录帐号：" + FBClientAppCommon.UserInfo.UserNo + (string.IsNullOrEmpty(FBClientAppCommon.UserInfo.WeiXinnickname) ? null : " " + FBClientAppCommon.UserInfo.WeiXinnickname);
            this.UnbindingWeiXinSLab.Enabled = !string.IsNullOrEmpty(FBClientAppCommon.UserInfo.WeiXinnickname);

        }

        /// <summary>
        /// Enables entries from the current selection each time the menu opens. The publish setup
        /// entry also needs the first row's Tag to be an EnFBSolution with IsWXPublish set. The new
        /// and random entries are left unchanged.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool hasItems = this.lvHistory.SelectedItems.Count > 0;
            EnFBSolution sln = hasItems ? this.lvHistory.SelectedItems[0].Tag as EnFBSolution : null;

            this.ReDivMItem.Enabled = hasItems;
            this.ResultExportMItem.Enabled = hasItems;
            this.WXPublishSetupMItem.Enabled = sln != null && sln.IsWXPublish;
            this.SlnPropertyMItem.Enabled = hasItems;
            this.DeleteDivMItem.Enabled = hasItems;
        }

        /// <summary>
        /// Reads SelectedItems[0] without a count check. It relies on the Opening handler disabling
        /// this entry when nothing is selected; otherwise it would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void WXPublishSetupMItem_Click(object sender, EventArgs e)
        {
            EnFBSolution item = this.lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (item == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }
            // Checked again here because the Tag object may differ from what the menu saw when it
            // opened.
            if (!item.IsWXPublish)
            {
                ExUI.ShowErrInfo("分班任务未发布，不能设置");
                return;
            }

            ClassDivPublishSetupFm frm = new ClassDivPublishSetupFm();
            frm.Sln = item;
            frm.ShowDialog();
            frm.Dispose();
            this.InitFBHistory();
        }

        /// <summary>
        /// Like WXPublishSetupMItem_Click, it depends on the Opening handler to ensure a selection
        /// exists.
        /// </summary>
        private void SlnPropertyMItem_Click(object sender, EventArgs e)
        {
            EnFBSolution item = this.lvHistory.SelectedItems[0].Tag as EnFBSolution;
            if (item == null)
            {
                ExUI.ShowErrInfo("打开分班任务失败，信息: 是否有并发操作？");
                return;
            }

            SolutionInfoFm frm = new SolutionInfoFm();
            frm.Sln = item;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsslVersion_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A single click on the version label opens the system information dialog modally.
        /// </summary>
        private void tsslVersion_Click(object sender, EventArgs e)
        {
            SystemInfoFm fm = new SystemInfoFm();
            fm.ShowDialog();
        }
    }
}
