using System.Reflection;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.ClientUI.AccountMng;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    [Collection("client")]
    public class AccountTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public AccountTests(ServerFixture server)
        {
            this.server = server;
            server.ConnectClient();
        }

        [Fact]
        public void LoginSetsTheUserAndRemembersTheCredentials()
        {
            server.Register("zhao03", "secret88");
            Assert.True(LoginAndReg.Login("zhao03", "secret88", null, true, false));
            Assert.Equal("zhao03", FBClientAppCommon.UserInfo.UserNo);

            string pwd;
            string user = LoginAndReg.getCookPwd(out pwd);
            Assert.Equal("zhao03", new PasswordCipher().Decrypto(user));
            Assert.Equal("secret88", new PasswordCipher().Decrypto(pwd));
        }

        [Fact]
        public void RegistrationStopsAtTheFirstInvalidField()
        {
            using (var reg = new UCSchoolReg())
            {
                TextBox user = Field<TextBox>(reg, "tbUser");
                Label userErr = Field<Label>(reg, "labErrMsgUser"), mailErr = Field<Label>(reg, "labErrMsgEMail");
                user.Text = "ab";
                Assert.Null(reg.UserReg());
                Assert.Equal("用户名长度必须为4-16！", userErr.Text);

                user.Text = FBConst.DevUserNo;
                Assert.Null(reg.UserReg());
                Assert.Equal("用户名输入了无效的字符串！", userErr.Text);

                user.Text = "sun04";
                Field<TextBox>(reg, "tbEMail").Text = "";
                Assert.Null(reg.UserReg());
                Assert.Equal("", userErr.Text);
                Assert.Equal("注册邮箱不能为空！", mailErr.Text);
                Assert.False(server.Adapter().userHasReg("sun04"));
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
            var type = o.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
