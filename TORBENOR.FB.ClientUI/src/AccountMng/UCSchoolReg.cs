/*
 * Backs a registration panel for an organization account: it shows a hint or an error under each
 * field as focus moves, validates the fields, and sends the registration through
 * FBClientAppCommon.WSAdapter. The province, city and district combos are filled from the web
 * service in cascade: provinces load on the first entry into cbProvince, a chosen province loads
 * its cities, and a chosen city loads its districts. The provinces, citys and districts lists hold
 * the ids, index-aligned with the combo items. UserReg runs the local checks, then the remote user
 * name and email checks, encrypts the password and returns the submitted DtUserReg, or null on any
 * failure. A separate link sends an SMS code to the typed phone number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using SGLibrary;
using SGLibrary.Extend;
using System.Windows.Forms;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientBizLogic;

namespace TORBENOR.FB.ClientUI.AccountMng
{
    /// <summary>
    /// 机构注册界面
    /// </summary>
    public class UCSchoolReg : UserControl
    {
        /// <summary>
        /// 省份、城市、地区列表
        /// </summary>
        private List<string> provinces;
        /// <summary>
        /// City ids for cbCity, filled by InitCityList; index 0 is "" to match the prompt item.
        /// </summary>
        private List<string> citys;
        /// <summary>
        /// District ids for cbDistrict, filled by InitDistrict with the same index rule.
        /// </summary>
        private List<string> districts;

        private System.Windows.Forms.LinkLabel GetTelephoneSmsBtn;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TelephoneSmsTb;
        private System.Windows.Forms.Label labErrMsgTelephone;
        private System.Windows.Forms.Label labmsgTelephone;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbTelephone;
        private System.Windows.Forms.TextBox tbQQ;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labErrMsgConfirmPwd;
        private System.Windows.Forms.Label labErrMsgPwd;
        private System.Windows.Forms.Label labErrMsgCity;
        private System.Windows.Forms.Label labErrMsgSchool;
        private System.Windows.Forms.Label labErrMsgEMail;
        private System.Windows.Forms.Label labErrMsgUser;
        private System.Windows.Forms.Label labmsgConfirmPwd;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbConfirmPwd;
        private System.Windows.Forms.Label labmsgPwd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbSuggest;
        private System.Windows.Forms.Label labmsgCity;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbDistrict;
        private System.Windows.Forms.ComboBox cbCity;
        private System.Windows.Forms.ComboBox cbProvince;
        private System.Windows.Forms.TextBox tbLinkAddr;
        private System.Windows.Forms.Label labmsgSchool;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbSchool;
        private System.Windows.Forms.TextBox tbLinker;
        private System.Windows.Forms.Label labmsgEMail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbEMail;
        private System.Windows.Forms.Label labmsgUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Declared internal rather than private, so other types in this assembly can read the user
        /// name and password boxes.
        /// </summary>
        internal System.Windows.Forms.TextBox tbPwd;
        internal System.Windows.Forms.TextBox tbUser;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, wires the shared focus handlers for the five checked text boxes,
        /// creates the id lists and prefills the referrer code. No web call happens here; provinces
        /// wait for the first focus on cbProvince.
        /// </summary>
        public UCSchoolReg()
        {
            // The wait form covers control creation and the license file read. finally closes it
            // even if either throws.
            CheckFrm f = new CheckFrm();
            f.Show();

            try
            {
                // Must come first: every control field is null until InitializeComponent creates
                // it, so the subscriptions below would throw before it.
                InitializeComponent();
                
                // tbTelephone is not in this set; it has its own Enter and Leave handlers, wired
                // in InitializeComponent.
                tbUser.Enter += new System.EventHandler(this.TextEnter);
                tbEMail.Enter += new System.EventHandler(this.TextEnter);
                tbSchool.Enter += new System.EventHandler(this.TextEnter);
                tbPwd.Enter += new System.EventHandler(this.TextEnter);
                tbConfirmPwd.Enter += new System.EventHandler(this.TextEnter);
                
                // InitializeComponent already subscribed tbUser_Leave and the other check
                // handlers, and handlers run in subscription order. So on leaving tbUser,
                // chkUserNo first writes the error text, then TextLeave makes the label visible
                // with that text.
                tbUser.Leave += new System.EventHandler(this.TextLeave);
                tbEMail.Leave += new System.EventHandler(this.TextLeave);
                tbSchool.Leave += new System.EventHandler(this.TextLeave);
                tbPwd.Leave += new System.EventHandler(this.TextLeave);
                tbConfirmPwd.Leave += new System.EventHandler(this.TextLeave);
                
                provinces = new List<string>();
                citys = new List<string>();
                districts = new List<string>();
                
                // If License.xml exists but cannot be parsed, the exception leaves the constructor
                // once finally has closed the wait form.
                tbSuggest.Text = getTJCode();
                // A referrer code from the license file is locked. An empty code leaves the box
                // editable.
                tbSuggest.Enabled = tbSuggest.Text.Trim().Equals("");// 安装程序中有推荐人代码就不允许用户修改，否则允许用户输入推荐人代码
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// Runs when one of the five checked boxes gains focus: hides its error label and shows its
        /// hint label in the same spot.
        /// </summary>
        private void TextEnter(object sender, EventArgs e)
        {
            // The cast holds because only TextBox controls are subscribed to this handler.
            TextBox tb = (TextBox)sender;
            // The hint and error labels are found by name. The text box name loses its first two
            // characters and the rest is appended to "labErrMsg" or "labmsg", so tbEMail pairs
            // with labErrMsgEMail and labmsgEMail. A label whose name breaks this pattern is
            // simply not toggled.
            Control[] cs = this.Controls.Find("labErrMsg" + tb.Name.Substring(2), false);
            if (cs.Length > 0)
            {
                Label label = (Label)cs[0];

                label.Visible = false;
            }

            // Find searches only the direct children of this control, so the labels must sit on
            // the panel itself and not inside a container.
            cs = this.Controls.Find("labmsg" + tb.Name.Substring(2), false);
            if (cs.Length > 0)
            {
                Label label = (Label)cs[0];

                label.Visible = true;
            }
        }

        /// <summary>
        /// Reverses TextEnter: the hint goes away and the error label comes back.
        /// </summary>
        private void TextLeave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            Control[] cs = this.Controls.Find("labmsg" + tb.Name.Substring(2), false);
            if (cs.Length > 0)
            {
                Label label = (Label)cs[0];

                label.Visible = false;
            }

            // The error label becomes visible with whatever text the last check left. After a
            // passing check that text is "", so nothing shows.
            cs = this.Controls.Find("labErrMsg" + tb.Name.Substring(2), false);
            if (cs.Length > 0)
            {
                Label label = (Label)cs[0];

                label.Visible = true;
            }
        }

        /// <summary>
        /// 初始化省份列表
        /// </summary>
        private void InitProvinceList()
        {
            string s = "";
            try
            {
                // The call blocks the UI thread; cbProvince_Enter shows a wait form around it.
                s = FBClientAppCommon.WSAdapter.getProvinceList();
            }
            catch
            {
                // One retry only. If the second call also fails, the method returns before
                // clearing anything, so the list stays empty and the next cbProvince_Enter tries
                // again.
                try
                {
                    s = FBClientAppCommon.WSAdapter.getProvinceList();
                }
                catch
                {
                    MessageBox.Show("对不起，数据读取失败，请确认网络是否连接！");
                    return;
                }
            }

            // Reached only after a successful call, so a failed load keeps the previous contents.
            provinces.Clear();
            provinces.Add("");
            cbProvince.Items.Clear();
            cbProvince.Items.Add("--请选择省份--");
            if (!s.Equals(""))
            {
                // The reply is expected as "id,name" pairs separated by ';'. For example,
                // "11,A;12,B" gives provinces ["", "11", "12"] and items [prompt, "A", "B"]. The
                // leading "" keeps list index equal to combo index, and code elsewhere relies on
                // that.
                string[] ss = s.Split(';');
                for (int i = 0; i < ss.Length; i++)
                {
                    // Any entry without a comma makes temp_s[1] throw.
                    string[] temp_s = ss[i].Split(',');

                    provinces.Add(temp_s[0]);
                    cbProvince.Items.Add(temp_s[1]);
                }
            }

            // The prompt item is always added, so this always selects index 0. That raises
            // SelectedIndexChanged, which loads no cities for index 0.
            if (cbProvince.Items.Count > 0)
                cbProvince.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化城市列表
        /// </summary>
        /// <param name="provinceid">省份ID</param>
        private void InitCityList(string provinceid)
        {
            string s = FBClientAppCommon.WSAdapter.getCityList(provinceid);

            // Clears and rebuilds in step with cbCity.Items, so index i in citys matches item i in
            // the combo.
            citys.Clear();
            citys.Add("");
            cbCity.Items.Clear();
            cbCity.Items.Add("--请选择(地区)市--");
            if (!s.Equals(""))
            {
                string[] ss = s.Split(';');
                for (int i = 0; i < ss.Length; i++)
                {
                    string[] temp_s = ss[i].Split(',');

                    citys.Add(temp_s[0]);
                    cbCity.Items.Add(temp_s[1]);
                }
            }

            // Selecting the prompt raises cbCity_SelectedIndexChanged at index 0, which empties
            // cbDistrict, so choosing a new province also resets the districts.
            if (cbCity.Items.Count > 0)
                cbCity.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化地区列表
        /// </summary>
        /// <param name="provinceid">省份ID</param>
        /// <param name="cityid">城市ID</param>
        private void InitDistrict(string provinceid, string cityid)
        {
            string s = FBClientAppCommon.WSAdapter.getDistrictList(provinceid, cityid);

            // Same parallel-list rule as the city and province lists.
            districts.Clear();
            districts.Add("");
            cbDistrict.Items.Clear();
            cbDistrict.Items.Add("--请选择(地区)市--");
            if (!s.Equals(""))
            {
                string[] ss = s.Split(';');
                for (int i = 0; i < ss.Length; i++)
                {
                    string[] temp_s = ss[i].Split(',');

                    districts.Add(temp_s[0]);
                    cbDistrict.Items.Add(temp_s[1]);
                }
            }

            // cbDistrict has no SelectedIndexChanged handler, so the cascade ends here.
            if (cbDistrict.Items.Count > 0)
                cbDistrict.SelectedIndex = 0;
        }

        /// <summary>
        /// 获得推荐人代码
        /// </summary>
        private string getTJCode()
        {
            // 先判断license.xml是否存在, 机构客户端不需要许可文件，可兼容以下逻辑
            if (!File.Exists("..\\License.xml"))
                return ""; 

            // 如果存在才开始读文件
            XmlDocument xDoc = new XmlDocument();
            // Without a resolver, DTDs and external entities in the file are not fetched.
            xDoc.XmlResolver = null;
            // The path is relative to the current working directory, not to the executable.
            xDoc.Load("..\\License.xml");

            string userno = "";
            // SelectSingleNode("configuration") matches the root element. Every child of it must
            // be an element, since a comment or text node makes the XmlElement cast throw.
            XmlNodeList cn = xDoc.SelectSingleNode("configuration").ChildNodes;
            foreach (XmlNode nd in cn)
            {
                XmlElement xe = (XmlElement)nd;
                // Takes the userno of the first child whose id attribute is "0". If no child
                // matches, the result is "".
                if (xe.GetAttribute("id") == "0")
                {
                    userno = xe.GetAttribute("userno");
                    break;
                }
            }

            return userno;
        }

        /// <summary>
        /// True means the user number is already taken. Exceptions are not caught here; they reach
        /// the catch in UserReg.
        /// </summary>
        private bool userHasReg(string userno)
        {
            return FBClientAppCommon.WSAdapter.userHasReg(userno);
        }

        /// <summary>
        /// Unlike userHasReg, the service returns a string: any non-empty reply means the address
        /// is taken.
        /// </summary>
        private bool emailHasReg(string email)
        {
            string flag = FBClientAppCommon.WSAdapter.emailHasReg(email);
            // A non-empty reply from the service means the address is taken. The error text is set
            // here as a side effect.
            if (flag != "")
                labErrMsgEMail.Text = "此邮箱已被注册！";

            return !flag.Equals("");
        }

        /// <summary>
        /// 验证用户名
        /// </summary>
        private bool chkUserNo()
        {
            bool flag = false;
            // 为空
            if (tbUser.Text.Trim().Equals(""))
                labErrMsgUser.Text = "用户名不能为空！";
            // 长度不在4-16之间
            else if (tbUser.Text.Trim().Length < 4 || tbUser.Text.Trim().Length > 16)
                labErrMsgUser.Text = "用户名长度必须为4-16！";
            // 无效字符
            else if (!Regex.IsMatch(tbUser.Text, @"^[\w-\.]+$"))
                labErrMsgUser.Text = "用户名输入了无效的字符串！";
            else
            {
                labErrMsgUser.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 验证电子信箱
        /// </summary>
        private bool chkEMail()
        {
            bool flag = false;
            // 为空
            if (tbEMail.Text.Trim().Equals(""))
                labErrMsgEMail.Text = "注册邮箱不能为空！";
            else if (!Regex.IsMatch(tbEMail.Text, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"))
                labErrMsgEMail.Text = "无效的e-mail地址！";
            else
            {
                labErrMsgEMail.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 验证学校名称
        /// </summary>
        private bool chkSchool()
        {
            bool flag = false;
            // 为空
            if (tbSchool.Text.Trim().Equals(""))
                labErrMsgSchool.Text = "注册学校不能为空！";
            // 无效字符串
            else if (!Regex.IsMatch(tbSchool.Text, @"^[\w-\.]+$"))
                labErrMsgSchool.Text = "无效的字符串！";
            else
            {
                labErrMsgSchool.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 验证市
        /// </summary>
        private bool chkCity()
        {
            bool flag = false;
            // 为空
            if (cbProvince.SelectedIndex <= 0)
                labErrMsgCity.Text = "所在省份（地区）不能为空！";
            else
            {
                labErrMsgCity.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 验证密码
        /// </summary>
        private bool chkPwd()
        {
            bool flag = false;
            if (tbPwd.Text.Trim().Equals(""))
                labErrMsgPwd.Text = "密码不能为空！";
            else if (!Regex.IsMatch(tbPwd.Text, @"^([a-zA-Z0-9]|[._!@#$%&]){6,18}$"))
                labErrMsgPwd.Text = "密码长度必须位于6-18之间";
            else
            {
                labErrMsgPwd.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 验证确认密码
        /// </summary>
        private bool chkConfirmPwd()
        {
            bool flag = false;
            // 为空
            if (tbConfirmPwd.Text.Trim().Equals(""))
                labErrMsgConfirmPwd.Text = "确认密码不能为空！";
            // 两次输入不相同
            else if (!tbPwd.Text.Equals(tbConfirmPwd.Text))
                labErrMsgConfirmPwd.Text = "确认密码不一致！";
            else
            {
                labErrMsgConfirmPwd.Text = "";
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// The five handlers below are wired by InitializeComponent and only run the check; label
        /// visibility is left to TextLeave.
        /// </summary>
        private void tbUser_Leave(object sender, EventArgs e)
        {
            chkUserNo();
        }

        private void tbEMail_Leave(object sender, EventArgs e)
        {
            chkEMail();
        }

        private void tbSchool_Leave(object sender, EventArgs e)
        {
            chkSchool();
        }

        private void tbPwd_Leave(object sender, EventArgs e)
        {
            chkPwd();
        }

        private void tbConfirmPwd_Leave(object sender, EventArgs e)
        {
            chkConfirmPwd();
        }

        private void tbTelephone_Enter(object sender, EventArgs e)
        {
        }

        private void tbTelephone_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The three combos share one hint and one error label, labmsgCity and labErrMsgCity.
        /// </summary>
        private void cbProvince_Enter(object sender, EventArgs e)
        {
            labmsgCity.Visible = true;
            labErrMsgCity.Visible = false;

            // Provinces are fetched once, on the first entry. A non-empty list means the load
            // already succeeded.
            if (cbProvince.Items.Count > 0)
                return;

            CheckFrm f = new CheckFrm();
            f.showMsg = "正在读取数据，请稍后......";
            f.Show();

            // Lets the wait form paint before the blocking web service call.
            Application.DoEvents();
            try
            {
                InitProvinceList();
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// The error label is made visible before chkCity sets its text; both happen in this
        /// handler, so the label shows the fresh result.
        /// </summary>
        private void cbProvince_Leave(object sender, EventArgs e)
        {
            labmsgCity.Visible = false;
            labErrMsgCity.Visible = true;
            chkCity();
        }

        /// <summary>
        /// The selected index maps straight to an id through the provinces list, because
        /// InitProvinceList built the two in step.
        /// </summary>
        private void cbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbProvince.SelectedIndex > 0)
                    InitCityList(provinces[cbProvince.SelectedIndex]);
            }
            catch
            {
                MessageBox.Show("对不起，数据读取失败，请确认网络是否连接！");
            }
        }

        private void cbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: province item 2 and city item 3 call InitDistrict(provinces[2],
                // citys[3]). Back on the city prompt, the district items are cleared instead.
                if (cbCity.SelectedIndex > 0)
                    InitDistrict(provinces[cbProvince.SelectedIndex],
                        citys[cbCity.SelectedIndex]);
                else
                    cbDistrict.Items.Clear();
            }
            catch
            {
                MessageBox.Show("对不起，数据读取失败，请确认网络是否连接！");
            }
        }

        /// <summary>
        /// City and district focus only toggle the shared labels; their lists are loaded by the
        /// SelectedIndexChanged handlers.
        /// </summary>
        private void cbCity_Enter(object sender, EventArgs e)
        {
            labmsgCity.Visible = true;
            labErrMsgCity.Visible = false;
        }

        private void cbCity_Leave(object sender, EventArgs e)
        {
            labmsgCity.Visible = false;
            labErrMsgCity.Visible = true;
            chkCity();
        }

        private void cbDistrict_Enter(object sender, EventArgs e)
        {
            labmsgCity.Visible = true;
            labErrMsgCity.Visible = false;
        }

        private void cbDistrict_Leave(object sender, EventArgs e)
        {
            labmsgCity.Visible = false;
            labErrMsgCity.Visible = true;
            chkCity();
        }

        private void UCSchoolReg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 注册新账户
        /// </summary>
        public DtUserReg UserReg()
        {
            CheckFrm f = new CheckFrm();
            f.showMsg = "正在注册新用户，请稍后......";
            f.Show();
            try
            {
                // Lets the wait form paint before the checks and the blocking service calls.
                Application.DoEvents();
                // The checks run in this order and stop at the first failure, so only that field's
                // error label gets new text; the fields after it keep whatever their labels showed
                // before.
                if (chkUserNo() && chkEMail()
                    && chkSchool() && chkCity() && chkPwd() && chkConfirmPwd())
                {
                    // 验证用户是否已被使用
                    if (userHasReg(tbUser.Text))
                    {
                        // The wait form is hidden before each MessageBox so it does not sit over
                        // the dialog. Close in finally still runs.
                        f.Hide();
                        MessageBox.Show("注册失败，该用户名[" + tbUser.Text + "]已被使用！");

                        tbUser.Focus();
                        labmsgUser.Visible = false;
                        labErrMsgUser.Text = "该用户已被使用！";
                        labErrMsgUser.Visible = true;
                        return null;
                    }

                    // 验证邮箱是否已被使用
                    if (emailHasReg(tbEMail.Text))
                    {
                        tbEMail.Focus();
                        labmsgEMail.Visible = false;
                        labErrMsgEMail.Visible = true;
                        return null;
                    }

                    // 对密码加密
                    PasswordCipher cipher = new PasswordCipher();
                    // The request carries only the cipher text, in psdlk; the plain password stays
                    // in tbPwd.
                    string pwd = cipher.Encrypto(tbPwd.Text);

                    // "null" is kept when nothing is selected. TryToInt32(0) then turns it into 0
                    // for the request.
                    string prvid = "null";
                    string ctyid = "null";
                    string dstid = "null";
                    // The Count check guards against a combo index that is beyond a list that
                    // failed to load or was rebuilt.
                    if (cbProvince.SelectedIndex > 0 &&
                        provinces.Count > cbProvince.SelectedIndex)
                        prvid = provinces[cbProvince.SelectedIndex];
                    if (cbCity.SelectedIndex > 0 &&
                        citys.Count > cbCity.SelectedIndex)
                        ctyid = citys[cbCity.SelectedIndex];
                    if (cbDistrict.SelectedIndex > 0 &&
                        districts.Count > cbDistrict.SelectedIndex)
                        dstid = districts[cbDistrict.SelectedIndex];

					// Phone and SMS code are trimmed, while the other text fields are sent exactly
					// as typed. Contact name, address, QQ and referrer code are not validated.
					DtUserReg regUser = new DtUserReg()
					{
						key = "REG_SERVICE_KEY_PLACEHOLDER",
						userno = tbUser.Text,
						email = tbEMail.Text,
						realname = tbLinker.Text,
						schoolname = tbSchool.Text,
						address = tbLinkAddr.Text,
						tjcode = tbSuggest.Text,
						provinceid = prvid.TryToInt32(0),
						cityid = ctyid.TryToInt32(0),
						districtid = dstid.TryToInt32(0),
						psdlk = pwd,
						qq = tbQQ.Text,
						tel = tbTelephone.Text.Trim(),
						telSms = TelephoneSmsTb.Text.Trim()
                    };

                    // 验证注册
                    KeyText<bool> flag = FBClientAppCommon.WSAdapter.newUserReg(regUser);
                    // The request object is returned only when the server accepts it. Every other
                    // path returns null, so callers treat null as "not registered".
                    if (flag.Key)
                    {
                        f.Hide();
                        MessageBox.Show("恭喜！用户[" + tbUser.Text + "]注册成功！");
                        return regUser;
                    }
                    else
                    {
                        f.Hide();
                        MessageBox.Show("对不起！用户[" + tbUser.Text + "]注册失败, 信息: " + flag.Text);
                        return null;
                    }
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                f.Hide();
                MessageBox.Show("注册失败, 信息: " + e.Message);
                return null;
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// Sends an SMS verification code to the typed number; the user types the received code
        /// into TelephoneSmsTb, which UserReg sends as telSms.
        /// </summary>
        private void GetTelephoneSmsBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string telephone = tbTelephone.Text.Trim();
            // Only length is checked here, at least 11 characters after trimming. The format
            // itself is left to the server.
            if (string.IsNullOrEmpty(telephone) || telephone.Length < 11)
            {
                ExUI.ShowErrInfo("请正确输入手机号码");
                return;
            }
            // The result's Key reports success, and Text carries the server message shown on
            // failure.
            KeyText<bool> result;
            try
            {
                result = FBClientAppCommon.WSAdapter.SendSMS4Reg(telephone);
            }
            catch (Exception exp)
            {
                // A thrown exception becomes a failed result, so both kinds of failure share the
                // single error message below.
                result = new KeyText<bool>(false, exp.Message);
            }
            if(!result.Key)
				ExUI.ShowErrInfo("短信验证码发送失败, 信息: " + result.Text);
            else
                ExUI.ShowInfo("短信验证码已发送到手机: " + telephone + ", 请注意查收");
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on the managed
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.GetTelephoneSmsBtn = new System.Windows.Forms.LinkLabel();
            this.label21 = new System.Windows.Forms.Label();
            this.TelephoneSmsTb = new System.Windows.Forms.TextBox();
            this.labErrMsgTelephone = new System.Windows.Forms.Label();
            this.labmsgTelephone = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbTelephone = new System.Windows.Forms.TextBox();
            this.tbQQ = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.labErrMsgConfirmPwd = new System.Windows.Forms.Label();
            this.labErrMsgPwd = new System.Windows.Forms.Label();
            this.labErrMsgCity = new System.Windows.Forms.Label();
            this.labErrMsgSchool = new System.Windows.Forms.Label();
            this.labErrMsgEMail = new System.Windows.Forms.Label();
            this.labErrMsgUser = new System.Windows.Forms.Label();
            this.labmsgConfirmPwd = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbConfirmPwd = new System.Windows.Forms.TextBox();
            this.labmsgPwd = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.tbSuggest = new System.Windows.Forms.TextBox();
            this.labmsgCity = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbDistrict = new System.Windows.Forms.ComboBox();
            this.cbCity = new System.Windows.Forms.ComboBox();
            this.cbProvince = new System.Windows.Forms.ComboBox();
            this.tbLinkAddr = new System.Windows.Forms.TextBox();
            this.labmsgSchool = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbSchool = new System.Windows.Forms.TextBox();
            this.tbLinker = new System.Windows.Forms.TextBox();
            this.labmsgEMail = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbEMail = new System.Windows.Forms.TextBox();
            this.labmsgUser = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // GetTelephoneSmsBtn
            // 
            this.GetTelephoneSmsBtn.AutoSize = true;
            this.GetTelephoneSmsBtn.Location = new System.Drawing.Point(448, 77);
            this.GetTelephoneSmsBtn.Name = "GetTelephoneSmsBtn";
            this.GetTelephoneSmsBtn.Size = new System.Drawing.Size(65, 12);
            this.GetTelephoneSmsBtn.TabIndex = 53;
            this.GetTelephoneSmsBtn.TabStop = true;
            this.GetTelephoneSmsBtn.Text = "获取验证码";
            this.GetTelephoneSmsBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GetTelephoneSmsBtn_LinkClicked);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(262, 77);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 12);
            this.label21.TabIndex = 94;
            this.label21.Text = "短信验证码";
            // 
            // TelephoneSmsTb
            // 
            this.TelephoneSmsTb.Location = new System.Drawing.Point(338, 73);
            this.TelephoneSmsTb.Name = "TelephoneSmsTb";
            this.TelephoneSmsTb.Size = new System.Drawing.Size(78, 21);
            this.TelephoneSmsTb.TabIndex = 51;
            // 
            // labErrMsgTelephone
            // 
            this.labErrMsgTelephone.AutoSize = true;
            this.labErrMsgTelephone.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgTelephone.Location = new System.Drawing.Point(112, 98);
            this.labErrMsgTelephone.Name = "labErrMsgTelephone";
            this.labErrMsgTelephone.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgTelephone.TabIndex = 93;
            this.labErrMsgTelephone.Text = "错误提示";
            this.labErrMsgTelephone.Visible = false;
            // 
            // labmsgTelephone
            // 
            this.labmsgTelephone.AutoSize = true;
            this.labmsgTelephone.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgTelephone.Location = new System.Drawing.Point(112, 98);
            this.labmsgTelephone.Name = "labmsgTelephone";
            this.labmsgTelephone.Size = new System.Drawing.Size(371, 12);
            this.labmsgTelephone.TabIndex = 92;
            this.labmsgTelephone.Text = "请输入常用的邮箱,将来可用来找回密码、获取优惠信息、订单通知等";
            this.labmsgTelephone.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(435, 77);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 91;
            this.label19.Text = "*";
            // 
            // tbTelephone
            // 
            this.tbTelephone.Location = new System.Drawing.Point(112, 73);
            this.tbTelephone.Name = "tbTelephone";
            this.tbTelephone.Size = new System.Drawing.Size(144, 21);
            this.tbTelephone.TabIndex = 50;
            this.tbTelephone.Enter += new System.EventHandler(this.tbTelephone_Enter);
            this.tbTelephone.Leave += new System.EventHandler(this.tbTelephone_Leave);
            // 
            // tbQQ
            // 
            this.tbQQ.Location = new System.Drawing.Point(278, 175);
            this.tbQQ.Name = "tbQQ";
            this.tbQQ.Size = new System.Drawing.Size(151, 21);
            this.tbQQ.TabIndex = 58;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(224, 179);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 12);
            this.label16.TabIndex = 89;
            this.label16.Text = "联系QQ：";
            // 
            // labErrMsgConfirmPwd
            // 
            this.labErrMsgConfirmPwd.AutoSize = true;
            this.labErrMsgConfirmPwd.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgConfirmPwd.Location = new System.Drawing.Point(112, 442);
            this.labErrMsgConfirmPwd.Name = "labErrMsgConfirmPwd";
            this.labErrMsgConfirmPwd.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgConfirmPwd.TabIndex = 88;
            this.labErrMsgConfirmPwd.Text = "错误提示";
            this.labErrMsgConfirmPwd.Visible = false;
            // 
            // labErrMsgPwd
            // 
            this.labErrMsgPwd.AutoSize = true;
            this.labErrMsgPwd.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgPwd.Location = new System.Drawing.Point(112, 391);
            this.labErrMsgPwd.Name = "labErrMsgPwd";
            this.labErrMsgPwd.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgPwd.TabIndex = 87;
            this.labErrMsgPwd.Text = "错误提示";
            this.labErrMsgPwd.Visible = false;
            // 
            // labErrMsgCity
            // 
            this.labErrMsgCity.AutoSize = true;
            this.labErrMsgCity.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgCity.Location = new System.Drawing.Point(112, 310);
            this.labErrMsgCity.Name = "labErrMsgCity";
            this.labErrMsgCity.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgCity.TabIndex = 86;
            this.labErrMsgCity.Text = "错误提示";
            this.labErrMsgCity.Visible = false;
            // 
            // labErrMsgSchool
            // 
            this.labErrMsgSchool.AutoSize = true;
            this.labErrMsgSchool.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgSchool.Location = new System.Drawing.Point(112, 230);
            this.labErrMsgSchool.Name = "labErrMsgSchool";
            this.labErrMsgSchool.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgSchool.TabIndex = 85;
            this.labErrMsgSchool.Text = "错误提示";
            this.labErrMsgSchool.Visible = false;
            // 
            // labErrMsgEMail
            // 
            this.labErrMsgEMail.AutoSize = true;
            this.labErrMsgEMail.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgEMail.Location = new System.Drawing.Point(112, 149);
            this.labErrMsgEMail.Name = "labErrMsgEMail";
            this.labErrMsgEMail.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgEMail.TabIndex = 84;
            this.labErrMsgEMail.Text = "错误提示";
            this.labErrMsgEMail.Visible = false;
            // 
            // labErrMsgUser
            // 
            this.labErrMsgUser.AutoSize = true;
            this.labErrMsgUser.ForeColor = System.Drawing.Color.Red;
            this.labErrMsgUser.Location = new System.Drawing.Point(112, 47);
            this.labErrMsgUser.Name = "labErrMsgUser";
            this.labErrMsgUser.Size = new System.Drawing.Size(53, 12);
            this.labErrMsgUser.TabIndex = 83;
            this.labErrMsgUser.Text = "错误提示";
            this.labErrMsgUser.Visible = false;
            // 
            // labmsgConfirmPwd
            // 
            this.labmsgConfirmPwd.AutoSize = true;
            this.labmsgConfirmPwd.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgConfirmPwd.Location = new System.Drawing.Point(112, 442);
            this.labmsgConfirmPwd.Name = "labmsgConfirmPwd";
            this.labmsgConfirmPwd.Size = new System.Drawing.Size(89, 12);
            this.labmsgConfirmPwd.TabIndex = 82;
            this.labmsgConfirmPwd.Text = "请再次输入密码";
            this.labmsgConfirmPwd.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(435, 429);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 81;
            this.label15.Text = "*";
            // 
            // tbConfirmPwd
            // 
            this.tbConfirmPwd.Location = new System.Drawing.Point(112, 417);
            this.tbConfirmPwd.Name = "tbConfirmPwd";
            this.tbConfirmPwd.PasswordChar = '＊';
            this.tbConfirmPwd.Size = new System.Drawing.Size(315, 21);
            this.tbConfirmPwd.TabIndex = 72;
            this.tbConfirmPwd.Leave += new System.EventHandler(this.tbConfirmPwd_Leave);
            // 
            // labmsgPwd
            // 
            this.labmsgPwd.AutoSize = true;
            this.labmsgPwd.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgPwd.Location = new System.Drawing.Point(112, 391);
            this.labmsgPwd.Name = "labmsgPwd";
            this.labmsgPwd.Size = new System.Drawing.Size(245, 12);
            this.labmsgPwd.TabIndex = 79;
            this.labmsgPwd.Text = "6-16位字符，可有英文、数字和特殊符号组成";
            this.labmsgPwd.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(435, 386);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 78;
            this.label13.Text = "*";
            // 
            // tbPwd
            // 
            this.tbPwd.Location = new System.Drawing.Point(112, 366);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '＊';
            this.tbPwd.Size = new System.Drawing.Size(315, 21);
            this.tbPwd.TabIndex = 71;
            this.tbPwd.Leave += new System.EventHandler(this.tbPwd_Leave);
            // 
            // tbSuggest
            // 
            this.tbSuggest.Location = new System.Drawing.Point(112, 336);
            this.tbSuggest.Name = "tbSuggest";
            this.tbSuggest.Size = new System.Drawing.Size(315, 21);
            this.tbSuggest.TabIndex = 69;
            // 
            // labmsgCity
            // 
            this.labmsgCity.AutoSize = true;
            this.labmsgCity.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgCity.Location = new System.Drawing.Point(112, 310);
            this.labmsgCity.Name = "labmsgCity";
            this.labmsgCity.Size = new System.Drawing.Size(89, 12);
            this.labmsgCity.TabIndex = 76;
            this.labmsgCity.Text = "请输入所在省市";
            this.labmsgCity.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(435, 303);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 74;
            this.label10.Text = "*";
            // 
            // cbDistrict
            // 
            this.cbDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDistrict.FormattingEnabled = true;
            this.cbDistrict.Location = new System.Drawing.Point(308, 286);
            this.cbDistrict.Name = "cbDistrict";
            this.cbDistrict.Size = new System.Drawing.Size(121, 20);
            this.cbDistrict.TabIndex = 67;
            this.cbDistrict.Enter += new System.EventHandler(this.cbDistrict_Enter);
            this.cbDistrict.Leave += new System.EventHandler(this.cbDistrict_Leave);
            // 
            // cbCity
            // 
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Location = new System.Drawing.Point(207, 286);
            this.cbCity.Name = "cbCity";
            this.cbCity.Size = new System.Drawing.Size(95, 20);
            this.cbCity.TabIndex = 65;
            this.cbCity.SelectedIndexChanged += new System.EventHandler(this.cbCity_SelectedIndexChanged);
            this.cbCity.Enter += new System.EventHandler(this.cbCity_Enter);
            this.cbCity.Leave += new System.EventHandler(this.cbCity_Leave);
            // 
            // cbProvince
            // 
            this.cbProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvince.FormattingEnabled = true;
            this.cbProvince.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbProvince.ItemHeight = 12;
            this.cbProvince.Location = new System.Drawing.Point(112, 286);
            this.cbProvince.Name = "cbProvince";
            this.cbProvince.Size = new System.Drawing.Size(87, 20);
            this.cbProvince.TabIndex = 64;
            this.cbProvince.SelectedIndexChanged += new System.EventHandler(this.cbProvince_SelectedIndexChanged);
            this.cbProvince.Enter += new System.EventHandler(this.cbProvince_Enter);
            this.cbProvince.Leave += new System.EventHandler(this.cbProvince_Leave);
            // 
            // tbLinkAddr
            // 
            this.tbLinkAddr.Location = new System.Drawing.Point(112, 256);
            this.tbLinkAddr.Name = "tbLinkAddr";
            this.tbLinkAddr.Size = new System.Drawing.Size(315, 21);
            this.tbLinkAddr.TabIndex = 62;
            // 
            // labmsgSchool
            // 
            this.labmsgSchool.AutoSize = true;
            this.labmsgSchool.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgSchool.Location = new System.Drawing.Point(112, 230);
            this.labmsgSchool.Name = "labmsgSchool";
            this.labmsgSchool.Size = new System.Drawing.Size(149, 12);
            this.labmsgSchool.TabIndex = 68;
            this.labmsgSchool.Text = "学校全称一经注册不可更改";
            this.labmsgSchool.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(435, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 66;
            this.label7.Text = "*";
            // 
            // tbSchool
            // 
            this.tbSchool.Location = new System.Drawing.Point(112, 205);
            this.tbSchool.Name = "tbSchool";
            this.tbSchool.Size = new System.Drawing.Size(317, 21);
            this.tbSchool.TabIndex = 60;
            this.tbSchool.Leave += new System.EventHandler(this.tbSchool_Leave);
            // 
            // tbLinker
            // 
            this.tbLinker.Location = new System.Drawing.Point(112, 175);
            this.tbLinker.Name = "tbLinker";
            this.tbLinker.Size = new System.Drawing.Size(106, 21);
            this.tbLinker.TabIndex = 56;
            // 
            // labmsgEMail
            // 
            this.labmsgEMail.AutoSize = true;
            this.labmsgEMail.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgEMail.Location = new System.Drawing.Point(112, 149);
            this.labmsgEMail.Name = "labmsgEMail";
            this.labmsgEMail.Size = new System.Drawing.Size(371, 12);
            this.labmsgEMail.TabIndex = 61;
            this.labmsgEMail.Text = "请输入常用的邮箱,将来可用来找回密码、获取优惠信息、订单通知等";
            this.labmsgEMail.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(435, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 59;
            this.label5.Text = "*";
            // 
            // tbEMail
            // 
            this.tbEMail.Location = new System.Drawing.Point(112, 124);
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Size = new System.Drawing.Size(317, 21);
            this.tbEMail.TabIndex = 55;
            this.tbEMail.Leave += new System.EventHandler(this.tbEMail_Leave);
            // 
            // labmsgUser
            // 
            this.labmsgUser.AutoSize = true;
            this.labmsgUser.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labmsgUser.Location = new System.Drawing.Point(112, 47);
            this.labmsgUser.Name = "labmsgUser";
            this.labmsgUser.Size = new System.Drawing.Size(365, 12);
            this.labmsgUser.TabIndex = 52;
            this.labmsgUser.Text = "4-20为字符,由英文字母、数字、下划线\"_\"等组成。注册后不可更改";
            this.labmsgUser.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(435, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "*";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(112, 22);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(317, 21);
            this.tbUser.TabIndex = 48;
            this.tbUser.Leave += new System.EventHandler(this.tbUser_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(56, 77);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 12);
            this.label20.TabIndex = 90;
            this.label20.Text = "手机号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(43, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "注册邮箱：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(56, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "用户名：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(43, 421);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 12);
            this.label14.TabIndex = 80;
            this.label14.Text = "确认密码：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(43, 370);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 12);
            this.label12.TabIndex = 77;
            this.label12.Text = "设置密码：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(17, 340);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 12);
            this.label11.TabIndex = 75;
            this.label11.Text = "推荐人用户名：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(43, 290);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 12);
            this.label9.TabIndex = 73;
            this.label9.Text = "所在省市：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(43, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 12);
            this.label8.TabIndex = 70;
            this.label8.Text = "联系地址：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(43, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 12);
            this.label6.TabIndex = 63;
            this.label6.Text = "学校全称：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(56, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 57;
            this.label4.Text = "联系人：";
            // 
            // UCSchoolReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GetTelephoneSmsBtn);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.TelephoneSmsTb);
            this.Controls.Add(this.labErrMsgTelephone);
            this.Controls.Add(this.labmsgTelephone);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbTelephone);
            this.Controls.Add(this.tbQQ);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.labErrMsgConfirmPwd);
            this.Controls.Add(this.labErrMsgPwd);
            this.Controls.Add(this.labErrMsgCity);
            this.Controls.Add(this.labErrMsgSchool);
            this.Controls.Add(this.labErrMsgEMail);
            this.Controls.Add(this.labErrMsgUser);
            this.Controls.Add(this.labmsgConfirmPwd);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbConfirmPwd);
            this.Controls.Add(this.labmsgPwd);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbPwd);
            this.Controls.Add(this.tbSuggest);
            this.Controls.Add(this.labmsgCity);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbDistrict);
            this.Controls.Add(this.cbCity);
            this.Controls.Add(this.cbProvince);
            this.Controls.Add(this.tbLinkAddr);
            this.Controls.Add(this.labmsgSchool);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbSchool);
            this.Controls.Add(this.tbLinker);
            this.Controls.Add(this.labmsgEMail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbEMail);
            this.Controls.Add(this.labmsgUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Name = "UCSchoolReg";
            this.Size = new System.Drawing.Size(529, 475);
            this.Load += new System.EventHandler(this.UCSchoolReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
