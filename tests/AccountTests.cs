/*
 * These tests drive the client's account features against a server fixture: login with remembered
 * credentials, password change, WeChat unbinding, registration checks, region lists and
 * unhandled-error reporting. Most tests register a user through the fixture and log in with
 * LoginAndReg. They then set a form's private controls and invoke its private click handler
 * through the Field and Handle helpers. Dialogs.Answer runs the action with OK as the reply to
 * every message box, and it gives back the texts shown. All tests read and change the static
 * FBClientAppCommon state: the current user, the session and the adapter.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.ClientUI.AccountMng;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    /// <summary>
    /// xUnit does not run tests of one named collection in parallel, which matters here because
    /// every test changes the shared static client state.
    /// </summary>
    [Collection("client")]
    public class AccountTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit builds a new instance for each test, so ConnectClient runs before every test,
        /// while the fixture itself is shared by the whole class.
        /// </summary>
        public AccountTests(ServerFixture server)
        {
            this.server = server;
            server.ConnectClient();
        }

        [Fact]
        public void LoginSetsTheUserAndRemembersTheCredentials()
        {
            ServerFixture.KeepingRememberedLogin(() =>
            {
                server.Register("zhao03", "secret88");
                Assert.True(LoginAndReg.Login("zhao03", "secret88", null, true, false));
                Assert.Equal("zhao03", FBClientAppCommon.UserInfo.UserNo);

                string pwd;
                // getCookPwd gives the stored user name and puts the stored password in its out
                // parameter. Both are held encrypted, so a new PasswordCipher must be able to turn
                // them back into the plain values.
                string user = LoginAndReg.getCookPwd(out pwd);
                Assert.Equal("zhao03", new PasswordCipher().Decrypto(user));
                Assert.Equal("secret88", new PasswordCipher().Decrypto(pwd));
            });
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPasswordAndThenLogsInWithTheNewOne()
        {
            server.Register("feng09", "first111");
            Assert.True(LoginAndReg.Login("feng09", "first111", null, false, false));
            using (var frm = new modifyPwdFrm())
            {
                Field<TextBox>(frm, "txtOldPwd").Text = "wrong111";
                Field<TextBox>(frm, "txtNewPwd").Text = "second22";
                Field<TextBox>(frm, "txtConfirmPwd").Text = "second22";
                // A wrong old password must produce exactly one message and leave the form open,
                // so the same text boxes are used again for the second attempt.
                Assert.Contains("原密码错误！", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Click(frm))));
                Field<TextBox>(frm, "txtOldPwd").Text = "first111";
                Assert.Contains("密码修改成功！", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Click(frm))));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // The failed login runs inside Answer because it shows its own error message, and it
            // must return false.
            Assert.Contains("密码错误", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Assert.False(LoginAndReg.Login("feng09", "first111", null, false, false)))));
            Assert.True(LoginAndReg.Login("feng09", "second22", null, false, false));
        }

        [Fact]
        public void WeChatUnbindingNeedsTheRightPassword()
        {
            server.Register("chen10", "bind1234");
            // The copied session gets its own client id, so the bind call does not reuse the
            // logged-in client's identity.
            var session = FBClientAppCommon.ClientAppInfo.Clone();
            session.ClientId = Guid.NewGuid();
            // The binding is made directly on the server with the encrypted password, so the login
            // that follows loads the WeChat nickname into UserInfo.
            Assert.NotNull(server.Adapter().BindingWeiXin("chen10", new PasswordCipher().Encrypto("bind1234"), session).UserInfo);
            Assert.True(LoginAndReg.Login("chen10", "bind1234", null, false, false));
            Assert.NotEmpty(FBClientAppCommon.UserInfo.WeiXinnickname);
            using (var frm = new UnbindingWeiXinFm())
            {
                Field<TextBox>(frm, "txtPwd").Text = "nope1234";
                Assert.Contains("密码错误", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Click(frm))));
                // A wrong password must leave the binding on the server untouched.
                Assert.NotEmpty(server.Adapter().GetMadfb("chen10").WeiXinnickname);
                Field<TextBox>(frm, "txtPwd").Text = "bind1234";
                Assert.Contains("解除微信绑定成功", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Click(frm))));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // A successful unbinding clears the nickname both on the server and in the client's
            // cached UserInfo.
            Assert.Null(server.Adapter().GetMadfb("chen10").WeiXinnickname);
            Assert.Null(FBClientAppCommon.UserInfo.WeiXinnickname);
        }

        /// <summary>Runs a form's event handler, declared on the form or a base form, as a click does.</summary>
        internal static void Handle(Form frm, string handler, EventArgs e)
        {
            var type = frm.GetType();
            while (type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, e });
        }

        internal static void Click(Form frm) => Handle(frm, "btnOK_Click", EventArgs.Empty);

        [Fact]
        public void RegistrationStopsAtTheFirstInvalidField()
        {
            using (var reg = new UCSchoolReg())
            {
                TextBox user = Field<TextBox>(reg, "tbUser");
                Label userErr = Field<Label>(reg, "labErrMsgUser"), mailErr = Field<Label>(reg, "labErrMsgEMail");
                user.Text = "ab";
                // UserReg returns null while a field is invalid, and it stops at the first failing
                // check. A two-character name fails the 4-16 length rule before any other check
                // runs.
                Assert.Null(reg.UserReg());
                Assert.Equal("用户名长度必须为4-16！", userErr.Text);

                user.Text = FBConst.DevUserNo;
                Assert.Null(reg.UserReg());
                Assert.Equal("用户名输入了无效的字符串！", userErr.Text);

                user.Text = "sun04";
                Field<TextBox>(reg, "tbEMail").Text = "";
                Assert.Null(reg.UserReg());
                // Once the name passes, its error label is cleared and the empty e-mail is
                // reported instead. Nothing reaches the server, as the next assertion shows.
                Assert.Equal("", userErr.Text);
                Assert.Equal("注册邮箱不能为空！", mailErr.Text);
                Assert.False(server.Adapter().userHasReg("sun04"));
            }
        }

        [Fact]
        public void RegistrationRegionsFollowTheProvinceAndAFailedLoadIsReported()
        {
            using (var reg = new UCSchoolReg())
            {
                ComboBox province = Field<ComboBox>(reg, "cbProvince"), city = Field<ComboBox>(reg, "cbCity"), district = Field<ComboBox>(reg, "cbDistrict");
                // The province list is filled by calling the private loader directly, as the
                // control is never shown in this test.
                typeof(UCSchoolReg).GetMethod("InitProvinceList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reg, null);
                province.SelectedItem = "北京市";
                city.SelectedIndex = 1;
                district.SelectedItem = "海淀区";
                province.SelectedItem = "广东省";
                // A new province reloads the city list with the first city selected and rebuilds
                // the districts, so the district chosen under the previous province is gone.
                Assert.Equal(0, city.SelectedIndex);
                Assert.DoesNotContain("海淀区", district.Items.Cast<object>());

                // The service can't be reached: the selection reports it instead of throwing.
                FBClientAppCommon.WSAdapter = new WSAdapter.ObnoTixWebSrvAdapter("http://127.0.0.1:1/FB_2024/WS");
                // Selecting a province loads its regions through the unreachable adapter, and this
                // must give exactly one message.
                Assert.Contains("数据读取失败", Assert.Single(Dialogs.Answer(DialogResult.OK, () => province.SelectedItem = "上海市")));
            }
        }

        [Fact]
        public void UnhandledErrorIsReportedWithoutAThread()
        {
            // Mono raises Application.ThreadException with no sender.
            var boxes = Dialogs.Answer(DialogResult.OK, () =>
                FBClientAppCommon.OnThreadException(null, new System.Threading.ThreadExceptionEventArgs(new System.Exception("网络中断"))));
            Assert.Contains("网络中断", Assert.Single(boxes));
        }

        internal static T Field<T>(object o, string name)
        {
            // Like Handle, this walks up the base types for a private instance field, so controls
            // declared on a base class are found. A missing name throws NullReferenceException,
            // and the value is cast to T without a check.
            var type = o.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
