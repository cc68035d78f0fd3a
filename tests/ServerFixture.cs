using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using ObnoTixWebSrvStub;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;
using TORBENOR.FB.WSAdapter;

namespace TORBENOR.FB.Tests
{
    /// <summary>
    /// The stand-in server on a free loopback port with its data in a temp folder, for the tests
    /// that go through the client's adapter.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public string DataDir { get; } = Path.Combine(Path.GetTempPath(), "fbws" + Guid.NewGuid().ToString("N"));
        public Store Store { get; }
        public string Url { get; }
        private readonly SoapHost host;

        public ServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Store = new Store(DataDir);
            host = new SoapHost(new Service(Store), Store);
            host.Start(port);
            new Thread(host.Run) { IsBackground = true }.Start();
            Url = "http://127.0.0.1:" + port + "/FB_2024/WS";
        }

        public ObnoTixWebSrvAdapter Adapter() => new ObnoTixWebSrvAdapter(Url);

        /// <summary>The client's state after its start, as the programs set it, talking to this server.</summary>
        public void ConnectClient()
        {
            if (FBClientAppCommon.AppLog == null) FBClientAppCommon.AppLogInit();
            FBClientAppCommon.ClientAppInfo = new DtClientAppInfo { ClientAppId = "FB_TORBENOR_2018", ClientAppVersion = "1.0.0.0", ClientHostName = "host1" };
            FBClientAppCommon.WSAdapter = Adapter();
            FBClientAppCommon.RalrovanInfo = null;
            FBClientAppCommon.SubSchoolName = null;
        }

        /// <summary>Registers an account the way the registration form does, with the SMS code the server issued.</summary>
        public void Register(string userNo, string password)
        {
            var ws = Adapter();
            string tel = "139" + Math.Abs(userNo.GetHashCode() % 100000000).ToString("D8");
            ws.SendSMS4Reg(tel);
            string code = Store.Load<SmsRec>(Store.Sms).Last(x => x.Telephone == tel).Code;
            var reg = ws.newUserReg(new DtUserReg
            {
                key = "REG_SERVICE_KEY_PLACEHOLDER", userno = userNo, email = userNo + "@school.test", realname = "张老师",
                schoolname = "第一中学", address = "路1号", provinceid = 1, cityid = 1, districtid = 1,
                psdlk = new PasswordCipher().Encrypto(password), tel = tel, telSms = code
            });
            if (!reg.Key) throw new InvalidOperationException(reg.Text);
        }

        /// <summary>
        /// Runs a test that signs in through the client's forms, which remember the login in the
        /// user's registry key, and puts back what that key held before.
        /// </summary>
        public static void KeepingRememberedLogin(Action test)
        {
            var root = Environment.OSVersion.Version.Major >= 6 ? Registry.CurrentUser : Registry.LocalMachine;
            const string keyName = @"Software\ObnoTixClassDiv";
            Dictionary<string, object> before = null;
            using (var key = root.OpenSubKey(keyName))
                if (key != null) before = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            try { test(); }
            finally
            {
                root.DeleteSubKeyTree(keyName, false);
                if (before != null)
                    using (var key = root.CreateSubKey(keyName))
                        foreach (var value in before) key.SetValue(value.Key, value.Value);
            }
        }

        public void Dispose()
        {
            host.Stop();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
