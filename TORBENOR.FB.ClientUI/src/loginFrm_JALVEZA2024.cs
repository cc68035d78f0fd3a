/*
 * Runs the login dialog for a bureau account that picks one of its schools. On Shown it
 * initialises the application, builds the service adapter, fills the school box sorted by name,
 * and preselects the school saved in the registry. Choosing a school fills its stored contact in
 * masked form and decides whether this machine is already bound to that school (no SMS code
 * needed) or must verify with a code sent from the link. The login button sends the bureau number,
 * encrypted password and contact data, handles forced or suggested updates, and on success
 * publishes the session to FBClientAppCommon, saves the school and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;

using TORBENOR.FB.Model;
using System.Security.Cryptography;

using SGLibrary.Extend;

namespace TORBENOR.FB.ClientUI
{
    public partial class loginFrm_JALVEZA2024 : Form
    {
        public loginFrm_JALVEZA2024()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before Shown, so it only fills labels. When no bureau info is set, the title keeps
        /// its designer text.
        /// </summary>
        private void loginFrm_JALVEZA2024_Load(object sender, EventArgs e)
        {
            //加载客户端程序版本
            this.ClientAppVersionLab.Text = "版本: " + FBClientAppCommon.ClientAppInfo.ClientAppVersion;

            if (FBClientAppCommon.RalrovanInfo != null)
                this.labRALROVANTitle.Text = FBClientAppCommon.RalrovanInfo.UserName;
        }

        private void loginFrm_Shown(object sender, EventArgs e)
        {
            // Lets pending paint messages run, so the form is drawn before the blocking init and
            // network calls below.
            Application.DoEvents();

            // Assigns FBClientAppCommon.WSAdapter, which the school list call below and every
            // later service call in this form go through.
            this.LoadOnShown();

            // Without bureau account info there is nothing to list, so the school box stays empty
            // and login is disabled.
            if (FBClientAppCommon.RalrovanInfo == null)
            {
                btnLogin.Enabled = false;
                return;
            }

            try
            {
                // Fetches the schools under the bureau number. Any exception is logged when a log
                // exists, then reported, and login stays disabled.
                UserschoolList = FBClientAppCommon.WSAdapter.ListUserSchoolInfo(FBClientAppCommon.RalrovanInfo.UserNo);
            }
            catch (Exception exp)
            {
                if(FBClientAppCommon.AppLog != null)
                    FBClientAppCommon.AppLog.Error(exp.Message);

                MessageBox.Show(this, "连接失败，请联系供应商", "分班软件-->错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnLogin.Enabled = false;
                return;
            }

            if(UserschoolList == null || UserschoolList.Count == 0)
            {
                MessageBox.Show(this, "当前教育局无下属学校，请联系供应商", "分班软件-->错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnLogin.Enabled = false;
                return;
            }

            // Sorted by school name, so the drop-down here and the filtered lists built in
            // SchoolCb_TextUpdate show schools in the same order.
            UserschoolList = (UserschoolList == null) ? null : UserschoolList.OrderBy(x => x.subschool).ToList();
            this.SchoolCb.Items.AddRange(UserschoolList.Select(x => x.subschool).ToArray());

            //预加载
            var userInfo = this.LoadUserInfo();

            // The saved school is restored only if it is still in the list. Only then is
            // UserInfo_Cook set, and IsMachineEnabled needs it before it can treat this machine as
            // bound.
            if(userInfo != null && !string.IsNullOrEmpty(userInfo.SubSchool))
            {
                if (UserschoolList.Any(x=>x.subschool == userInfo.SubSchool))
                {
                    this.UserInfo_Cook = userInfo;
                    this.SchoolCb.SelectedItem = userInfo.SubSchool;
                }
            }

            // Called directly so the contact fields are set up even when no saved school was
            // selected. When one was, the handler has already run and simply runs again with the
            // same result.
            SchoolCb_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Schools of the bureau, sorted by name once Shown has loaded them. It is null before
        /// that, which every lookup in this form checks.
        /// </summary>
        private IList<EnUserschools> UserschoolList
        { get; set; }

        /// <summary>
        /// Builds the login request from the chosen school, the bureau credentials and the contact
        /// fields, calls doLogin, and on success records the session and closes the dialog.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            string userName = FBClientAppCommon.RalrovanInfo.UserNo;
            string password = FBClientAppCommon.RalrovanInfo.Password;
            string subSchoolName = this.SchoolCb.SelectedItem as string;

            string contacter = null;
            string contacterTelephone = null;
            string smsCode = null;

            var subSchool = string.IsNullOrEmpty(subSchoolName) || UserschoolList == null ? null :
                UserschoolList.FirstOrDefault(x => x.subschool == subSchoolName);

            // Three cases decide what contact data is sent. A bound machine sends the stored
            // contact and no code, and the 已绑定 text in SMSCodeTb is ignored. Editable fields mean
            // the school has no usable stored phone, so name, phone and code must all be typed.
            // Otherwise the stored full contact is sent and only the code is required.
            var isMachineEnabled = this.IsMachineEnabled(subSchoolName);
            if (isMachineEnabled)
            {
                contacter = subSchool == null ? null : subSchool.Contacter;
                contacterTelephone = subSchool == null ? null : subSchool.ContacterTelephone;
                smsCode = null;
            }
            else
            {
                if (this.ContacterTelephoneTb.Enabled)
                {
                    contacter = this.ContacterTb.Text.Trim();
                    contacterTelephone = this.ContacterTelephoneTb.Text.Trim();
                    smsCode = this.SMSCodeTb.Text.Trim();
                    if (string.IsNullOrEmpty(contacter) || string.IsNullOrEmpty(contacterTelephone) || string.IsNullOrEmpty(smsCode))
                    {
                        ExUI.ShowErrInfo("联系人，联系电话，短信验证码不可为空");
                        return;
                    }
                }
                else
                {
                    contacter = subSchool == null ? null : subSchool.Contacter;
                    contacterTelephone = subSchool == null ? null : subSchool.ContacterTelephone;
                    smsCode = this.SMSCodeTb.Text.Trim();
                    if (string.IsNullOrEmpty(smsCode))
                    {
                        ExUI.ShowErrInfo("短信验证码不可为空");
                        return;
                    }
                }
            }



            // This check comes after the contact checks. With no school selected the phone box is
            // editable, so an empty form shows the contact error first.
            if (string.IsNullOrEmpty(subSchoolName))
            {
                MessageBox.Show(this, "登录学校为空！", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.SchoolCb.Focus();
                return;
            }

            // Only the encrypted form is sent to the service and later stored in
            // FBClientAppCommon.
            string passwordEncryp = new PasswordCipher().Encrypto(password);

            // The button is locked and the status shown while the call blocks. The finally block
            // restores both on every path, including success and exceptions.
            this.btnLogin.Enabled = false;
            this.labStatus.Visible = true;
            try
            {
                var loginRet = doLogin(userName, subSchoolName, passwordEncryp, contacter, contacterTelephone, smsCode);
                // A failure with null Text means AfterLogin already showed its own message, so no
                // second box appears here.
                if (!loginRet.Key)
                {
                    this.labStatus.Visible = false;
                    if (!string.IsNullOrEmpty(loginRet.Text))
                        MessageBox.Show(this, loginRet.Text, "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.SchoolCb.Focus();
                    return;
                }
            }
            finally
            {
                this.btnLogin.Enabled = true;
                this.labStatus.Visible = false;
            }

            FBClientAppCommon.LoginUserName = userName;
            FBClientAppCommon.LoginPasswordEnc = passwordEncryp;
            FBClientAppCommon.SubSchoolName = subSchoolName;
            FBClientAppCommon.SubSchoolInfo = string.IsNullOrEmpty(subSchoolName) || UserschoolList == null ? null :
                UserschoolList.FirstOrDefault(x => x.subschool == subSchoolName);
            // Updates the in-memory school record with the contact actually used, then appends
            // this machine's id to its comma-separated MachineNames. For example "A,B" with id C
            // becomes "A,B,C", while an id already present leaves the list unchanged. This is the
            // same list IsMachineEnabled reads.
            if(FBClientAppCommon.SubSchoolInfo != null)
            {
                if (!string.IsNullOrEmpty(contacter))
                    FBClientAppCommon.SubSchoolInfo.Contacter = contacter;
                if (!string.IsNullOrEmpty(contacterTelephone))
                    FBClientAppCommon.SubSchoolInfo.ContacterTelephone = contacterTelephone;
                var machineNames = FBClientAppCommon.SubSchoolInfo.MachineNames.SplitAndFormat(",");

                if (machineNames == null)
                    machineNames = new List<string>();
                var machineId = FBClientAppCommon.GetMachineId();
                if(!machineNames.Contains(machineId))
                    machineNames.Add(machineId);
                FBClientAppCommon.SubSchoolInfo.MachineNames = string.Join(",", machineNames.ToArray());
            }

            //保存学校选择
            this.SaveUserInfo(new RALROVANUserInfo() { SubSchool = subSchoolName});

            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            // Because the school was saved just before, the next start preselects it.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Wraps the service call so that network exceptions become a failed result. Replies go
        /// through AfterLogin, which also serves the trial path.
        /// </summary>
        private KeyText<bool> doLogin(string userNo, string subSchool, string passwordEncryp, string contacter, string contacterTelephone, string smsCode)
        {
            DtLoginResult loginRet = null;
            try
            {
                loginRet = FBClientAppCommon.WSAdapter.LoginCheckRALROVAN(FBClientAppCommon.ClientAppInfo, userNo, subSchool, passwordEncryp, 
                    FBClientAppCommon.GetMachineId(), contacter,
                    contacterTelephone, smsCode);
            }
            catch (Exception exp)
            {
                // The exception text becomes the result Text, which btnLogin_Click shows in a
                // message box.
                return new KeyText<bool>(false, "网络失败， 信息: " + exp.Message);

            }

            return AfterLogin(loginRet);
        }

        /// <summary>
        /// Interprets a login reply. It returns true only when the reply carries user info. It may
        /// close the form itself for updates or repeated failures, so callers must not assume the
        /// form is still open after a false result.
        /// </summary>
        private KeyText<bool> AfterLogin(DtLoginResult loginRet)
        {
            if (loginRet == null)
                return new KeyText<bool>(false, "无返回");

            if (loginRet.ClientUpdateInfo != null)
            {
                // A forced update ends the dialog with Cancel whether or not the user agrees to
                // update now.
                if (loginRet.ClientUpdateInfo.UpdateState == UpdateState.Force)
                {
                    if (ExUI.Confirm("程序必须更新，信息：" + loginRet.ClientUpdateInfo.Content))
                    {
                        FBClientAppCommon.UpdateClientApp();
                    }
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return new KeyText<bool>(false, "系统更新");
                }

                // A suggested update ends the dialog only when it is accepted. Declining falls
                // through to the normal user-info check.
                if (loginRet.ClientUpdateInfo.UpdateState == UpdateState.Suggest)
                {
                    if (ExUI.Confirm("程序建议更新，信息：" + loginRet.ClientUpdateInfo.Content + "，是否现在更新？"))
                    {
                        FBClientAppCommon.UpdateClientApp();

                        DialogResult = DialogResult.Cancel;
                        this.Close();
                        return new KeyText<bool>(false, "系统更新");
                    }
                }
            }

            //如果用户信息为空，则退出
            if (loginRet.UserInfo == null)
            {
                ExUI.ShowErrInfo("登录失败，信息：" + loginRet.ErrInfo);

                // Counts rejected replies for the life of this form, and the third one closes it.
                // Network exceptions return earlier in doLogin and are not counted. Text stays
                // null because the error was already shown.
                loginErrCount++;
                if (loginErrCount >= 3)
                    this.Close();
                return new KeyText<bool>(false, null);
            }
            FBClientAppCommon.UserInfo = loginRet.UserInfo;

            // Set on each successful login to the user's Documents folder plus \DivData.
            FBClientAppCommon.AppConfig.DivDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\DivData";

            return new KeyText<bool>(true, null);
        }

        int loginErrCount = 0;


        /// <summary>
        /// Walks a backslash path one level at a time. For Software\ObnoTixClassDiv it opens
        /// Software, rebuilds the remainder "ObnoTixClassDiv", and recurses. At the last level it
        /// compares the name against the subkey names. Each intermediate key is disposed by the
        /// using block after the recursive call returns.
        /// </summary>
        private bool IsRegeditItemExist(Microsoft.Win32.RegistryKey RegBoot, string ItemName)
        {
            if (ItemName.IndexOf("\\") > -1)
            {
                string[] ItemNames = ItemName.Split('\\');
                Microsoft.Win32.RegistryKey newRegBoot = RegBoot.OpenSubKey(ItemNames[0]);
                string newItemName = "";
                for (int i = 1; i < ItemNames.Length; i++)
                {
                    newItemName += ItemNames[i];
                    if (i != (ItemNames.Length - 1))
                    {
                        newItemName += "\\";
                    }
                }
                using (newRegBoot)
                    return IsRegeditItemExist(newRegBoot, newItemName);
            }
            else
            {
                string[] subKeyNames;
                subKeyNames = RegBoot.GetSubKeyNames();
                foreach (string subKeyName in subKeyNames)
                {
                    if (subKeyName == ItemName)
                    {
                        return true;
                    }
                }
                return false;
            }

        }


        /// <summary>
        /// Must run before any service call, because it creates the adapter that loginFrm_Shown
        /// uses right after it.
        /// </summary>
        private void LoadOnShown()
        {
            Application.DoEvents();

            FBClientAppCommon.AppLog.Info("AppInit");

            var appInitRet = FBClientAppCommon.AppInit(this.AppArgs);
            if (!appInitRet.Key)
            {
                ExUI.ShowErrInfo(appInitRet.Text);
                // A failed init quits the whole application, not just this dialog. The return
                // stops the rest of this method.
                Application.Exit();
                return;
            }

            // Without a service address no adapter is created, and only the error message is
            // shown.
            if (FBClientAppCommon.AppConfig.WSUrl == null || string.IsNullOrEmpty(FBClientAppCommon.AppConfig.WSUrl.Url))
            {
                ExUI.ShowErrInfo("无法获取服务器地址，请联系供应商");
                return;
            }

            FBClientAppCommon.WSAdapter = FBClientAppCommon.GetWSAdapter();

            FBClientAppCommon.AppLog.Info("AppInit_end");
        }

        private RALROVANUserInfo UserInfo_Cook { get; set; }

        /// <summary>
        /// Reads the last chosen school. Windows major version 6 and later use HKEY_CURRENT_USER,
        /// older systems HKEY_LOCAL_MACHINE. SaveUserInfo picks the same root, so the two meet. The
        /// stored value is encrypted, so it is decrypted before loginFrm_Shown compares it with
        /// school names.
        /// </summary>
        private RALROVANUserInfo LoadUserInfo()
        {
            var ret = new RALROVANUserInfo();
            Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.LocalMachine;
            Version osVersion = Environment.OSVersion.Version;
            if (osVersion.Major >= 6)
            {
                regRoot = Microsoft.Win32.Registry.CurrentUser;
            }
            string regItemName = "Software\\ObnoTixClassDiv";
            if (IsRegeditItemExist(regRoot, regItemName))
            {
                Microsoft.Win32.RegistryKey RegKey = regRoot.OpenSubKey(regItemName);

                ret.SubSchool = RegKey.GetValue("SubSchool", "").ToString();
                RegKey.Close();
            }

            regRoot.Close();

            ret.SubSchool = new PasswordCipher().Decrypto(ret.SubSchool);

            return ret;
        }

        /// <summary>
        /// Encrypts the school name and writes it under the same key LoadUserInfo reads.
        /// CreateSubKey opens the key or creates it. Any failure returns false without a message,
        /// and btnLogin_Click ignores the result.
        /// </summary>
        private bool SaveUserInfo(RALROVANUserInfo value)
        {
            string v = new PasswordCipher().Encrypto(value.SubSchool);

            try
            {
                Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.LocalMachine;
                Version osVersion = Environment.OSVersion.Version;
                if (osVersion.Major >= 6)
                {
                    regRoot = Microsoft.Win32.Registry.CurrentUser;
                }
                //基于用户保存注册表键
                string regItemName = "Software\\ObnoTixClassDiv";
                Microsoft.Win32.RegistryKey RegKey =
                    regRoot.CreateSubKey(regItemName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);

                
                RegKey.SetValue("SubSchool", v);
                RegKey.Close();
                regRoot.Close();
                return true;
            }
            catch 
            {
                return false;
            }
        }



        /// <summary>
        /// Runs a trial check instead of an account login. The reply goes through the same
        /// AfterLogin rules, and the dialog closes with OK only on success.
        /// </summary>
        private void trail_Click(object sender, EventArgs e)
        {
            DtLoginResult loginRet = null;
            try
            {
                loginRet = FBClientAppCommon.WSAdapter.TrailCheck(FBClientAppCommon.ClientAppInfo);
            }
            catch (Exception exp)
            {
                ExUI.ShowErrInfo("网络失败， 信息: " + exp.Message);
                return;
            }

            var ret = this.AfterLogin(loginRet);

            if (ret.Key)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to the picture button beside login. It starts the client update without closing
        /// this form.
        /// </summary>
        private void UpdateLinkLab_Click(object sender, EventArgs e)
        {
            FBClientAppCommon.UpdateClientApp();
        }

        private void loginFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F12 reaches the form even when a text box has focus. The dialog
            // shows the configured service address.
            if (e.KeyData == Keys.F12)
            {
                var frm = new loginFrm_ServiceInfo { ServiceInfo = "服务器：" + FBClientAppCommon.AppConfig.WSUrl };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Passed to FBClientAppCommon.AppInit in LoadOnShown, so it must be assigned before the
        /// form is shown.
        /// </summary>
        public string[] AppArgs
        { get; set; }

        /// <summary>
        /// True only when the selected school is the one restored from the registry, the school has
        /// a stored phone and machine list, and this machine's id is in that comma-separated list.
        /// For example, MachineNames "A,B" with id B gives true and with id C gives false. Any
        /// school other than the restored one gives false.
        /// </summary>
        bool IsMachineEnabled(string subSchoolName)
        {
            var subSchool = string.IsNullOrEmpty(subSchoolName) || UserschoolList == null ? null :
                UserschoolList.FirstOrDefault(x => x.subschool == subSchoolName);

            bool isMachineEnabled = false;
            if (!string.IsNullOrEmpty(subSchoolName)
                && this.UserInfo_Cook != null && this.UserInfo_Cook.SubSchool == subSchoolName
                && subSchool != null
                && !string.IsNullOrEmpty(subSchool.ContacterTelephone)
                && !string.IsNullOrEmpty(subSchool.MachineNames))
            {
                var machineId = FBClientAppCommon.GetMachineId();
                var machineNames = subSchool.MachineNames.SplitAndFormat(",");
                if (machineNames != null && machineNames.Contains(machineId))
                    isMachineEnabled = true;
            }
            return isMachineEnabled;
        }

        /// <summary>
        /// Fills the contact boxes with masked stored values and decides which inputs are editable.
        /// It also runs once from loginFrm_Shown with null arguments to set the initial state.
        /// </summary>
        private void SchoolCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            var subSchoolName = this.SchoolCb.SelectedItem as string;
            var subSchool = string.IsNullOrEmpty(subSchoolName) || UserschoolList == null ? null :
                UserschoolList.FirstOrDefault(x => x.subschool == subSchoolName);

            var isMachineEnabled = this.IsMachineEnabled(subSchoolName);

            string contacter = null;
            string contacterTelephone = null;
            // Only an 11-character phone is shown, masked so 12345678901 becomes 123****8901. Any
            // other length leaves both name and phone empty and the fields editable.
            if (subSchool != null && !string.IsNullOrEmpty(subSchool.ContacterTelephone)
                && subSchool.ContacterTelephone.Length == 11)
            {
                contacter = subSchool.Contacter;

                contacterTelephone = subSchool.ContacterTelephone.Substring(0, 3)
                   + "****" + subSchool.ContacterTelephone.Substring(7, 4);

            }
            // Keeps the first character, puts * in place of the second, and appends the rest from
            // index 2 via SafeSubstring.
            this.ContacterTb.Text = string.IsNullOrEmpty(contacter) ? contacter : (contacter.Substring(0, 1) + "*" + contacter.SafeSubstring(2));
            this.ContacterTelephoneTb.Text = contacterTelephone;

            // Bound machine: every input is locked and the SMS box shows 已绑定. btnLogin_Click sends
            // no code in this case.
            if (isMachineEnabled)
            {
                this.ContacterTelephoneTb.Enabled = false;
                this.SMSCodeTb.Enabled = false;
                this.SMSCodeTb.Text = "已绑定";
                this.ContacterTb.Enabled = false;
                this.linkLabel1.Enabled = false;
            }
            else
            {
                this.ContacterTelephoneTb.Enabled = true;
                this.SMSCodeTb.Enabled = true;
                this.SMSCodeTb.Text = null;
                this.ContacterTb.Enabled = true;
                this.linkLabel1.Enabled = true;
                if(string.IsNullOrEmpty(contacterTelephone))
                {
                    this.ContacterTb.Enabled = true;
                    this.ContacterTelephoneTb.Enabled = true;
                    if (ContacterTelephoneTb.Text.Contains("*"))
                    {
                        this.ContacterTb.Text = null;
                        this.ContacterTelephoneTb.Text = null;
                    }
                }
                else
                {
                    // A stored phone locks name and phone, so only the SMS code is typed.
                    // btnLogin_Click then sends the stored full values, not the masked text.
                    this.ContacterTb.Enabled = false;
                    this.ContacterTelephoneTb.Enabled = false;
                }


                this.SMSCodeTb.Text = null;
            }
        }

        /// <summary>
        /// Sends a verification code. When the phone box is locked it holds a masked number, so the
        /// full stored number is looked up instead.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string telephone;
            if(this.ContacterTelephoneTb.Enabled)
                telephone= this.ContacterTelephoneTb.Text.Trim();
            else
            {
                var subSchoolName = this.SchoolCb.SelectedItem as string;
                var subSchool = string.IsNullOrEmpty(subSchoolName) || UserschoolList == null ? null :
                    UserschoolList.FirstOrDefault(x => x.subschool == subSchoolName);

                telephone = subSchool == null ? null : subSchool.ContacterTelephone;
            }

            // Anything shorter than 11 characters is rejected before the service is called.
            if(string.IsNullOrEmpty(telephone) || telephone.Length < 11)
            {
                ExUI.ShowErrInfo("请正确输入手机号码");
                return;
            }

            KeyText<bool> sendRet;
            try
            {
                sendRet = FBClientAppCommon.WSAdapter.SendSMS4Reg(telephone);
            }
            catch (Exception exp)
            {
                sendRet = new KeyText<bool>(false, exp.Message);
            }
            if (sendRet.Key)
                ExUI.ShowInfo("短信验证码已发送到手机: " + this.ContacterTelephoneTb.Text + ", 请注意查收");
            else
                ExUI.ShowErrInfo("短信验证码发送失败, 信息: " + sendRet.Text);

            // The link is locked for 60 seconds after every attempt, successful or not, and
            // timer1_Tick re-enables it.
            this.linkLabel1.Enabled = false;
            this.timer1.Interval = 60 * 1000;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// One-shot: disabling the timer stops further ticks until the link is clicked again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.linkLabel1.Enabled = true;
            this.timer1.Enabled = false;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the items on each text edit from the full sorted list, keeping names that
        /// contain the typed text. For example, typing 实验 keeps every school whose name contains
        /// 实验, and blank input restores all of them.
        /// </summary>
        private void SchoolCb_TextUpdate(object sender, EventArgs e)
        {
            if (UserschoolList == null)
                return;

            var allItems = UserschoolList.Select(x => x.subschool).ToArray();

            var input = this.SchoolCb.Text.Trim();

            this.SchoolCb.Items.Clear();
            if (string.IsNullOrWhiteSpace(input))
            {
                this.SchoolCb.Items.AddRange(allItems);
            }
            else
            {
                var results = allItems.Where(x => x.Contains(input)).ToArray();
                this.SchoolCb.Items.AddRange(results);
            }

            // Puts the caret at the end of the typed text so typing continues there, then opens
            // the list to show the matches.
            this.SchoolCb.Select(this.SchoolCb.Text.Length, 0);
            this.SchoolCb.DroppedDown = true;

            // Resets the form's cursor after the drop-down is opened.
            this.Cursor = Cursors.Default;
        }



    }
}
