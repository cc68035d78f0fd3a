/*
 * Drives the bureau edition's login form and main window against the test service, covering its
 * SMS code, school choice and version check. Form handlers are called by name, and Dialogs.Answer
 * answers every message box and collects its text. Each test first seeds the service's store. It
 * then sets the static FBClientAppCommon values it depends on (RalrovanInfo, WSUrl and the adapter
 * factory), because these values carry over between tests in the shared "client" collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObnoTixWebSrvStub;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.Model.AppCommon;
using TORBENOR.FB.WSAdapter;
using Xunit;
using Wire = TORBENOR.FB.WSAdapter.ObnoTixWebRef;

namespace TORBENOR.FB.Tests
{
    /// <summary>The bureau edition, which the programs start only when RalrovanInfo is set.</summary>
    [Collection("client")]
    public class BureauEditionTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public BureauEditionTests(ServerFixture server)
        {
            this.server = server;
            // xUnit builds a new instance of this class for every test while sharing the fixture,
            // so every test reconnects the client.
            server.ConnectClient();
        }

        /// <summary>
        /// Answers every dialog with OK while the named handler runs, and returns the dialog texts.
        /// An empty list means the step raised no message.
        /// </summary>
        private static List<string> Run(Form frm, string handler, EventArgs e) =>
            Dialogs.Answer(DialogResult.OK, () => AccountTests.Handle(frm, handler, e));

        [Fact]
        public void BureauLoginNeedsTheSmsCodeAndItsMainWindowStopsOnAnExpiredVersion()
        {
            // A bureau account with one school, set up in the service's store.
            server.Register("jyj15", "bureau12");
            // The IsEducationBureau flag makes the stored account a bureau. The single SchoolRec
            // gives SchoolCb the one school that is chosen below.
            var users = server.Store.Load<UserRec>(Store.Users);
            Store.FindUser(users, "jyj15").Madfb.IsEducationBureau = true;
            server.Store.Save(Store.Users, users);
            server.Store.Save(Store.Schools, new List<SchoolRec> { new SchoolRec { UserNo = "jyj15", School = new Wire.EnUserschools { subschool = "实验小学" } } });

            FBClientAppCommon.RalrovanInfo = new DtRalrovanInfo { UserNo = "jyj15", Password = "bureau12", UserName = "区教育局", ProductName = "分班" };
            FBClientAppCommon.AppConfig.WSUrl = null;
            // The factory reads WSUrl only when it is called, so clearing WSUrl here leaves the
            // address to be set later. The form receives the server's address through AppArgs.
            FBClientAppCommon.GetWSAdapter = () => new ObnoTixWebSrvAdapter(FBClientAppCommon.AppConfig.WSUrl.Url);
            ServerFixture.KeepingRememberedLogin(() =>
            {
                using (var login = new loginFrm_JALVEZA2024 { AppArgs = new[] { server.Url } })
                {
                    Assert.Empty(Run(login, "loginFrm_Shown", EventArgs.Empty));
                    AccountTests.Field<ComboBox>(login, "SchoolCb").SelectedItem = "实验小学";
                    AccountTests.Field<TextBox>(login, "ContacterTb").Text = "王老师";
                    AccountTests.Field<TextBox>(login, "ContacterTelephoneTb").Text = "13900001111";
                    Run(login, "linkLabel1_LinkClicked", null);
                    // The code the service stored for this phone number is read back, so the test
                    // can enter both a wrong code and the right one.
                    string code = server.Store.Load<SmsRec>(Store.Sms).Last(x => x.Telephone == "13900001111").Code;

                    var sms = AccountTests.Field<TextBox>(login, "SMSCodeTb");
                    // Picks a code that always differs from the stored one: a stored "000000"
                    // gives "111111", and anything else gives "000000".
                    sms.Text = code == "000000" ? "111111" : "000000";
                    // A wrong code raises exactly one message and leaves DialogResult short of OK,
                    // so the form stays open.
                    Assert.Contains("短信验证码不正确", Assert.Single(Run(login, "btnLogin_Click", EventArgs.Empty)));
                    Assert.NotEqual(DialogResult.OK, login.DialogResult);

                    sms.Text = code;
                    // With the right code no message appears, and the form closes with OK, setting
                    // the logged-in user and the chosen school.
                    Assert.Empty(Run(login, "btnLogin_Click", EventArgs.Empty));
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.Equal("jyj15", FBClientAppCommon.UserInfo.UserNo);
                    Assert.Equal("实验小学", FBClientAppCommon.SubSchoolName);
                }
            });

            // The stand-in answers the version check with "TimeOut".
            using (var fm = new MainFm_JalveZa())
            {
                AccountTests.Handle(fm, "MainForm_Load", EventArgs.Empty);
                // An expired version is marked in the title and switches off creating and deleting
                // divisions.
                Assert.EndsWith("（此版本已过期）", fm.Text);
                Assert.False(AccountTests.Field<ToolStripButton>(fm, "NewFBTs").Enabled);
                Assert.False(AccountTests.Field<ToolStripMenuItem>(fm, "DeleteDivMItem").Enabled);
            }
        }

        [Fact]
        public void BureauLoginWithoutItsAccountOrItsServerIsStoppedWithAMessage()
        {
            // Without RalrovanInfo there is no bureau account, and the login button stays disabled
            // once the form is shown.
            FBClientAppCommon.RalrovanInfo = null;
            FBClientAppCommon.AppConfig.WSUrl = null;
            FBClientAppCommon.GetWSAdapter = () => new ObnoTixWebSrvAdapter(FBClientAppCommon.AppConfig.WSUrl.Url);
            ServerFixture.KeepingRememberedLogin(() =>
            {
                using (var login = new loginFrm_JALVEZA2024 { AppArgs = new[] { server.Url } })
                {
                    Run(login, "loginFrm_Shown", EventArgs.Empty);
                    Assert.False(AccountTests.Field<Control>(login, "btnLogin").Enabled);

                    // An adapter on an address the test expects to fail makes sending the SMS code
                    // end in a single failure message.
                    FBClientAppCommon.WSAdapter = new ObnoTixWebSrvAdapter("http://127.0.0.1:1/FB_2024/WS");
                    AccountTests.Field<TextBox>(login, "ContacterTelephoneTb").Text = "13900002222";
                    Assert.Contains("短信验证码发送失败", Assert.Single(Run(login, "linkLabel1_LinkClicked", null)));
                }
            });
        }
    }
}
