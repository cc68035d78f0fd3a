/*
 * Shows a login window with two switchable panels: a scan-code sign-in in an embedded browser, and
 * an account-and-password sign-in. Load points the browser at the URL from
 * LoginAndReg.TryLoadWexinSSOQRCode and shows the scan panel. Shown then fills in remembered or
 * bureau credentials and runs application init, which creates the shared service adapter in
 * FBClientAppCommon; for bureau logins it also fetches the school list through that adapter. The
 * browser, the login button and the trial link all sign in through LoginAndReg.Login, and on
 * success each sets DialogResult to OK before closing. State shared with other code sits in static
 * members of FBClientAppCommon and LoginAndReg: the adapter, the remembered-login flag and the
 * failure count.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using SGLibrary.Extend;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI.AccountMng
{
    public class LoginFm2 : Form
    {
        /// <summary>
        /// Hint texts put into empty boxes; the Enter, Leave and login handlers compare against
        /// them so a hint is never taken as real input.
        /// </summary>
        private const string EnterUserNo = "请输入账号";
        private const string EnterPwd = "请输入密码";
        private const string EnterSchool = "请输入学校";

        /// <summary>
        /// Filled in Shown from the bureau's school list; it is cleared before each refill.
        /// </summary>
        private System.Collections.Generic.List<string> lstSchools = new System.Collections.Generic.List<string>();
        private TextBox txtUserNo;
        private TextBox txtPwd;
        private CheckBox cbCookPwd;
        private Panel panel1;
        private LinkLabel UpdateLinkLab;
        private Label labStatus;
        private Panel WeixinPnl;
        private Panel IDPwdPnl;
        private LinkLabel ToIDPwdPnlLink;
        private WebBrowser webBrowser1;
        private LinkLabel ToWeixinPnlLink;
        private Panel panel2;
        private LinkLabel btnRegister;
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private IContainer components = null;
        private PictureBox picTitle;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private Label label3;
        private Label label2;
        private Button btnLogin;
        private LinkLabel btnTrail;
        private Label ClientAppVersionLab;

        public LoginFm2()
        {
            InitializeComponent();
        }

        private void loginFrm_Load(object sender, EventArgs e)
        {
            // The border is removed at run time, so the window has no caption bar; Escape in the
            // KeyDown handler is the keyboard way to close it.
            this.FormBorderStyle = FormBorderStyle.None;
            this.Text = FBClientAppCommon.AppName + " 登录";
            this.ClientAppVersionLab.Text = "版本: " + FBClientAppCommon.ClientAppInfo.ClientAppVersion;

            this.webBrowser1.Visible = false;
            this.webBrowser1.ScriptErrorsSuppressed = true;

            // An empty or null URL skips navigation, leaving the browser on the empty relative Uri
            // set by the designer.
            var strUrl = LoginAndReg.TryLoadWexinSSOQRCode();
            if (!string.IsNullOrEmpty(strUrl)) webBrowser1.Navigate(strUrl);

            // Runs after Navigate has started so the scan-code panel is the one shown first; the
            // browser stays hidden until the pump and short pause below have let the page begin
            // loading.
            this.ToIDPwdPnlLink_Click(null, null);
            // Pumping messages and pausing briefly lets the panel switch and the first navigation
            // get going before the browser is made visible.
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            webBrowser1.Visible = true;
        }

        private void ToIDPwdPnlLink_Click(object sender, EventArgs e)
        {
            // A null sender comes from the Load handler, so startup shows the scan-code panel;
            // both links share this handler, and any sender other than ToWeixinPnlLink shows the
            // account panel.
            if (sender == null || sender == this.ToWeixinPnlLink)
            {
                // Fill makes the active panel take the space panel3 leaves between its docked top
                // bar and bottom bar.
                this.WeixinPnl.Dock = DockStyle.Fill;
                this.WeixinPnl.Visible = true;

                this.IDPwdPnl.Visible = false;
            }
            else
            {
                this.WeixinPnl.Visible = false;

                this.IDPwdPnl.Dock = DockStyle.Fill;
                this.IDPwdPnl.Visible = true;
            }
        }

        private void LoadOnShown()
        {
            ResourceManager rm;
            // Resources are read from a file-based resource set in the current working directory,
            // so the image and icon depend on where the process was started.
            rm = ResourceManager.CreateFileBasedResourceManager("obnotixRes", ".", null);
            Bitmap bmp;
            bmp = (Bitmap)rm.GetObject("loginfrm_login");
            this.btnLogin.BackgroundImage = bmp;
            this.Icon = (Icon)rm.GetObject("obnotix_logo");
            #region cook pwd
            string pwd = "";
            // Returns the stored account and passes the stored password out; the account alone is
            // ignored when no password was stored.
            string userNo = LoginAndReg.getCookPwd(out pwd);
            if (!string.IsNullOrEmpty(pwd))
            {
                // Both stored values are ciphered; they are decrypted only when a password was
                // stored.
                PasswordCipher cipher = new PasswordCipher();
                this.txtUserNo.Text = cipher.Decrypto(userNo);
                this.txtPwd.Text = cipher.Decrypto(pwd);
                this.cbCookPwd.Checked = true;
                // Marks in LoginAndReg that the boxes were filled from stored credentials.
                LoginAndReg.cookLoaded = true;
            }
            #endregion
            #region 教育局
            // Bureau accounts take their credentials from the bureau info and hide the inputs,
            // trial and register links, so only the centred login button remains.
            if (FBClientAppCommon.RalrovanInfo != null)
            {
                this.btnTrail.Visible = false;
                this.btnRegister.Visible = false;
                this.txtUserNo.Text = FBClientAppCommon.RalrovanInfo.UserNo;
                this.txtPwd.Text = FBClientAppCommon.RalrovanInfo.Password;
                this.txtUserNo.Enabled = false;
                this.txtUserNo.Visible = false;
                this.txtPwd.Enabled = false;
                this.txtPwd.Visible = false;
                // For bureau logins the same checkbox is relabelled, and it is still passed as the
                // remember flag in btnLogin_Click.
                this.cbCookPwd.Text = "记住学校";
                this.cbCookPwd.Checked = true;
                // Centres the button in its parent panel: with panel2 at 451 wide and the button
                // at 61, (451 - 61) / 2 = 195, the designer's own left position.
                this.btnLogin.Left = (this.btnLogin.Parent.Width - this.btnLogin.Width) / 2;
            }
            else
            {
                // The bureau demo account is cleared from a remembered login when no bureau info
                // is present.
                if (this.txtUserNo.Text.ToLower() == "demoedu")
                {
                    this.txtUserNo.Text = "";
                    this.txtPwd.Text = "";
                }
            }
            #endregion
            // Focus goes to the password first, then to the account, so the account box ends up
            // focused when both can take focus.
            if (txtPwd.CanFocus) txtPwd.Focus();
            if (txtUserNo.CanFocus) txtUserNo.Focus();

            // Lets the focus change and the filled-in boxes paint before the init call blocks the
            // UI thread.
            Application.DoEvents();
            #region 应用程序初始化
            FBClientAppCommon.AppLog.Info("AppInit");

            // App initialisation and the service adapter are set up here, after the window is
            // shown, so the form appears before this work runs.
            var ret = FBClientAppCommon.AppInit(this.AppArgs);
            // AppInit returns a pair whose Key tells success and whose Text holds the error
            // message to show.
            if (!ret.Key)
            {
                ret.Text.ShowErrInfo();

                // A failed init exits the application; a missing server address only reports an
                // error and leaves WSAdapter unset.
                Application.Exit();
            }
            else
            {
                if (FBClientAppCommon.AppConfig.WSUrl == null
                    || string.IsNullOrEmpty(FBClientAppCommon.AppConfig.WSUrl.Url))
                {
                    ("无法获取服务器地址，请联系供应商").ShowErrInfo();
                }
                else
                {
                    // Other code in this form, such as the school lookup in Shown, reaches the
                    // server through this shared adapter.
                    FBClientAppCommon.WSAdapter = FBClientAppCommon.GetWSAdapter();

                    FBClientAppCommon.AppLog.Info("AppInit_end");
                }
            }
            #endregion
        }

        /// <summary>
        /// Shown fires once the form is first displayed, after Load; the school lookup below relies
        /// on LoadOnShown having filled txtUserNo with the bureau account.
        /// </summary>
        private void loginFrm_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();

            // LoadOnShown runs from Shown, so the remembered credentials and init run with the
            // form already on screen.
            this.LoadOnShown();

            #region -----> 教育局学校
            if (FBClientAppCommon.RalrovanInfo != null)
            {
                System.Collections.Generic.IList<string> schools = null;
                try
                {
                    // Any exception from the lookup is logged and shown, and the login button is
                    // disabled; the early return leaves lstSchools unchanged.
                    schools = FBClientAppCommon.WSAdapter.ListUserSchools(this.txtUserNo.Text);
                }
                catch (Exception exp)
                {
                    FBClientAppCommon.AppLog.Error(exp.Message);
                    MessageBox.Show(this, "连接失败，请联系供应商", "分班软件-->错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnLogin.Enabled = false;
                    return;
                }
                // An empty or missing list also disables login, but the form stays open so the
                // user can still close it.
                if (schools == null || schools.Count == 0)
                {
                    MessageBox.Show(this, "当前教育局无下属学校，请联系供应商！", "分班软件-->错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnLogin.Enabled = false;
                }
                else
                {
                    // The list is rebuilt so a repeated Shown does not duplicate schools.
                    this.lstSchools.Clear();
                    foreach (string x in schools)
                        this.lstSchools.Add(x);
                }
            }
            #endregion
        }

        private void UpdateLinkLab_Click(object sender, EventArgs e)
        {
            FBClientAppCommon.UpdateClientApp();
        }

        private void loginFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain F12 or Escape matches; KeyPreview lets
            // the form see these keys while a child control has focus.
            if (e.KeyData == Keys.F12)
            {
                loginFrm_ServiceInfo info = new loginFrm_ServiceInfo();
                // F12 shows the configured server; KeyPreview on the form lets these keys reach it
                // from any control.
                info.ServiceInfo = "服务器：" + FBClientAppCommon.AppConfig.WSUrl;

                info.ShowDialog();
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Closing here leaves DialogResult unset, unlike the successful login paths.
                this.Close();
            }
        }

        /// <summary>
        /// Must be set before the form is shown, because LoadOnShown passes it to AppInit.
        /// </summary>
        public string[] AppArgs { get; set; }

        /// <summary>
        /// The designer starts txtPwd empty and masked, so the hint only appears after the box has
        /// been left empty once.
        /// </summary>
        private void TxtPwd_Enter(object sender, EventArgs e)
        {
            // The hint text is cleared and masking switched on only while the box still holds the
            // hint, so a typed password that happens to match is not touched.
            if (this.txtPwd.Text.Equals(EnterPwd))
            {
                this.txtPwd.Text = "";
                this.txtPwd.ForeColor = System.Drawing.Color.Black;
                this.txtPwd.UseSystemPasswordChar = true;
            }
        }

        private void TxtPwd_Leave(object sender, EventArgs e)
        {
            // An empty box gets the gray hint back with masking off so the hint is readable.
            if (this.txtPwd.Text.Equals(""))
            {
                this.txtPwd.UseSystemPasswordChar = false;
                this.txtPwd.ForeColor = System.Drawing.Color.Gray;
                this.txtPwd.Text = EnterPwd;
            }
        }

        private void TxtUserNo_Enter(object sender, EventArgs e)
        {
            // Typed text equal to the hint is also cleared on entry, since the check compares text
            // only.
            if (this.txtUserNo.Text.Equals(EnterUserNo))
            {
                this.txtUserNo.Text = "";
                this.txtUserNo.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void TxtUserNo_Leave(object sender, EventArgs e)
        {
            // Restores the gray hint when the box is left empty; btnLogin_Click treats this hint
            // as no account.
            if (this.txtUserNo.Text.Equals(""))
            {
                this.txtUserNo.Text = EnterUserNo;
                this.txtUserNo.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            regFrm regForm = new regFrm();
            if (regForm.ShowDialog() == DialogResult.OK)
            {
                // After a successful registration the boxes take the new credentials, ready for
                // the login button.
                this.txtUserNo.Text = regForm.newUserNo;
                this.txtPwd.Text = regForm.newUserPwd;
            }
            // Disposed by hand because ShowDialog forms are not disposed when closed.
            regForm.Dispose();
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Only navigations under the vendor host count as a finished scan; the sign-in page
            // itself is skipped so loading it does not trigger a login.
            if (!e.Url.ToString().ToLower().StartsWith("http://www.vendor.example:8888")) return;
            if (e.Url.ToString().ToLower().StartsWith("http://cj.vendor.example:8888/FB_2024/WS/TSSSO.aspx".ToLower())) return;

            // Null account and password with trial off is the scan-code login; on failure the
            // binding dialog is shown and this form closes either way.
            var bOK = LoginAndReg.Login(null, null, null, false, false);
            if (bOK)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The binding dialog gets a second chance after a failed scan login; only its OK
                // result is passed on as this form's result.
                var frm = new LoginFm_Binding();
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK) this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The values are read straight from the boxes, so text a user typed is sent as it is,
            // apart from trimming the account.
            var userNo = this.txtUserNo.Text.Trim();
            var pwd = this.txtPwd.Text;

            // The hint text counts as no account; the password is sent untrimmed while the account
            // is trimmed.
            if (string.IsNullOrEmpty(userNo) || userNo == EnterUserNo)
            {
                MessageBox.Show(this, "登录帐号不能为空！", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtUserNo.Focus();
            }
            else
            {
                // The button stays disabled during the login call; finally restores it even if
                // Login throws.
                this.btnLogin.Enabled = false;
                this.labStatus.Visible = true;

                try
                {
                    // Login returns true when the window should close; the checkbox decides
                    // whether the credentials are remembered.
                    bool bWindowClose = LoginAndReg.Login(userNo, pwd, null, this.cbCookPwd.Checked, false);
                    if (bWindowClose)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // Three or more failed attempts close the window instead of allowing
                        // another try.
                        if (!(LoginAndReg.loginErrCount < 3))
                        {
                            // The return still runs the finally block, which re-enables the
                            // controls on the closing form.
                            this.Close();
                            return;
                        }

                        txtUserNo.Focus();
                    }
                }
                finally
                {
                    this.btnLogin.Enabled = true;
                    this.labStatus.Visible = false;
                }
            }
        }

        private void BtnTrail_Click(object sender, EventArgs e)
        {

            // Null credentials with the last flag true request a trial login; nothing typed in the
            // boxes is used.
            bool bWindowClose = LoginAndReg.Login(null, null, null, false, true);

            if (bWindowClose)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Trial login shares the failure count with account login, so failed trials also
                // count toward the limit of three.
                if (!(LoginAndReg.loginErrCount < 3))
                {
                    // When the limit is reached the window closes without setting DialogResult, so
                    // callers see it as not logged in.
                    this.Close();
                }

                else
                    txtUserNo.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form; base.Dispose releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: picTitle docks left at 319 wide, and panel3 fills the rest of the
        /// 793-wide client area (793 - 319 = 474). Both panel links share ToIDPwdPnlLink_Click,
        /// which tells them apart by sender. The form's Load, Shown and KeyDown handlers are wired
        /// here, with KeyPreview on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFm2));
            this.txtUserNo = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.cbCookPwd = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.LinkLabel();
            this.UpdateLinkLab = new System.Windows.Forms.LinkLabel();
            this.labStatus = new System.Windows.Forms.Label();
            this.WeixinPnl = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.ToIDPwdPnlLink = new System.Windows.Forms.LinkLabel();
            this.IDPwdPnl = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnTrail = new System.Windows.Forms.LinkLabel();
            this.ToWeixinPnlLink = new System.Windows.Forms.LinkLabel();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ClientAppVersionLab = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.WeixinPnl.SuspendLayout();
            this.IDPwdPnl.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserNo
            // 
            this.txtUserNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserNo.Location = new System.Drawing.Point(128, 112);
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.Size = new System.Drawing.Size(191, 21);
            this.txtUserNo.TabIndex = 3;
            this.txtUserNo.Enter += new System.EventHandler(this.TxtUserNo_Enter);
            this.txtUserNo.Leave += new System.EventHandler(this.TxtUserNo_Leave);
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Location = new System.Drawing.Point(128, 182);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(191, 21);
            this.txtPwd.TabIndex = 4;
            this.txtPwd.UseSystemPasswordChar = true;
            this.txtPwd.Enter += new System.EventHandler(this.TxtPwd_Enter);
            this.txtPwd.Leave += new System.EventHandler(this.TxtPwd_Leave);
            // 
            // cbCookPwd
            // 
            this.cbCookPwd.AutoSize = true;
            this.cbCookPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCookPwd.Location = new System.Drawing.Point(187, 235);
            this.cbCookPwd.Name = "cbCookPwd";
            this.cbCookPwd.Size = new System.Drawing.Size(69, 16);
            this.cbCookPwd.TabIndex = 10;
            this.cbCookPwd.Text = "记住密码";
            this.cbCookPwd.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ClientAppVersionLab);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.UpdateLinkLab);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 40);
            this.panel1.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "|";
            this.label1.Visible = false;
            // 
            // btnRegister
            // 
            this.btnRegister.AutoSize = true;
            this.btnRegister.Location = new System.Drawing.Point(172, 14);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(53, 12);
            this.btnRegister.TabIndex = 20;
            this.btnRegister.TabStop = true;
            this.btnRegister.Text = "立即注册";
            this.btnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
            // 
            // UpdateLinkLab
            // 
            this.UpdateLinkLab.AutoSize = true;
            this.UpdateLinkLab.Location = new System.Drawing.Point(244, 14);
            this.UpdateLinkLab.Name = "UpdateLinkLab";
            this.UpdateLinkLab.Size = new System.Drawing.Size(53, 12);
            this.UpdateLinkLab.TabIndex = 19;
            this.UpdateLinkLab.TabStop = true;
            this.UpdateLinkLab.Text = "检查更新";
            this.UpdateLinkLab.Click += new System.EventHandler(this.UpdateLinkLab_Click);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(188, 237);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(113, 12);
            this.labStatus.TabIndex = 23;
            this.labStatus.Text = "正在身份验证......";
            this.labStatus.Visible = false;
            // 
            // WeixinPnl
            // 
            this.WeixinPnl.Controls.Add(this.webBrowser1);
            this.WeixinPnl.Location = new System.Drawing.Point(18, 72);
            this.WeixinPnl.Name = "WeixinPnl";
            this.WeixinPnl.Size = new System.Drawing.Size(279, 225);
            this.WeixinPnl.TabIndex = 24;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(279, 225);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // ToIDPwdPnlLink
            // 
            this.ToIDPwdPnlLink.AutoSize = true;
            this.ToIDPwdPnlLink.Location = new System.Drawing.Point(244, 19);
            this.ToIDPwdPnlLink.Name = "ToIDPwdPnlLink";
            this.ToIDPwdPnlLink.Size = new System.Drawing.Size(77, 12);
            this.ToIDPwdPnlLink.TabIndex = 3;
            this.ToIDPwdPnlLink.TabStop = true;
            this.ToIDPwdPnlLink.Text = "账号口令登录";
            this.ToIDPwdPnlLink.Click += new System.EventHandler(this.ToIDPwdPnlLink_Click);
            // 
            // IDPwdPnl
            // 
            this.IDPwdPnl.Controls.Add(this.label3);
            this.IDPwdPnl.Controls.Add(this.label2);
            this.IDPwdPnl.Controls.Add(this.panel2);
            this.IDPwdPnl.Controls.Add(this.labStatus);
            this.IDPwdPnl.Controls.Add(this.txtUserNo);
            this.IDPwdPnl.Controls.Add(this.cbCookPwd);
            this.IDPwdPnl.Controls.Add(this.txtPwd);
            this.IDPwdPnl.Location = new System.Drawing.Point(150, 46);
            this.IDPwdPnl.Name = "IDPwdPnl";
            this.IDPwdPnl.Size = new System.Drawing.Size(451, 360);
            this.IDPwdPnl.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "登录密码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "登录用户：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLogin);
            this.panel2.Controls.Add(this.btnTrail);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 276);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(451, 84);
            this.panel2.TabIndex = 25;
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.Location = new System.Drawing.Point(195, 15);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(61, 24);
            this.btnLogin.TabIndex = 17;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnTrail
            // 
            this.btnTrail.AutoSize = true;
            this.btnTrail.Location = new System.Drawing.Point(94, 23);
            this.btnTrail.Name = "btnTrail";
            this.btnTrail.Size = new System.Drawing.Size(41, 12);
            this.btnTrail.TabIndex = 16;
            this.btnTrail.TabStop = true;
            this.btnTrail.Text = "试  用";
            this.btnTrail.Click += new System.EventHandler(this.BtnTrail_Click);
            // 
            // ToWeixinPnlLink
            // 
            this.ToWeixinPnlLink.AutoSize = true;
            this.ToWeixinPnlLink.Location = new System.Drawing.Point(148, 19);
            this.ToWeixinPnlLink.Name = "ToWeixinPnlLink";
            this.ToWeixinPnlLink.Size = new System.Drawing.Size(77, 12);
            this.ToWeixinPnlLink.TabIndex = 24;
            this.ToWeixinPnlLink.TabStop = true;
            this.ToWeixinPnlLink.Text = "微信扫码登录";
            this.ToWeixinPnlLink.Click += new System.EventHandler(this.ToIDPwdPnlLink_Click);
            // 
            // picTitle
            // 
            this.picTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.picTitle.Image = ((System.Drawing.Image)(resources.GetObject("picTitle.Image")));
            this.picTitle.Location = new System.Drawing.Point(0, 0);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(319, 474);
            this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTitle.TabIndex = 0;
            this.picTitle.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.IDPwdPnl);
            this.panel3.Controls.Add(this.WeixinPnl);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(319, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(474, 474);
            this.panel3.TabIndex = 26;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.ToWeixinPnlLink);
            this.panel4.Controls.Add(this.ToIDPwdPnlLink);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(474, 40);
            this.panel4.TabIndex = 26;
            // 
            // ClientAppVersionLab
            // 
            this.ClientAppVersionLab.AutoSize = true;
            this.ClientAppVersionLab.Location = new System.Drawing.Point(315, 14);
            this.ClientAppVersionLab.Name = "ClientAppVersionLab";
            this.ClientAppVersionLab.Size = new System.Drawing.Size(41, 12);
            this.ClientAppVersionLab.TabIndex = 32;
            this.ClientAppVersionLab.Text = "版本: ";
            // 
            // LoginFm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(793, 474);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.picTitle);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginFm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员登录";
            this.Load += new System.EventHandler(this.loginFrm_Load);
            this.Shown += new System.EventHandler(this.loginFrm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loginFrm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.WeixinPnl.ResumeLayout(false);
            this.IDPwdPnl.ResumeLayout(false);
            this.IDPwdPnl.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
