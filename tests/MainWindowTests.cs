/*
 * Drives MainFm's division history, deletion, publish settings and free-division check against the
 * test service. Save creates a master and a solution for a user through the adapter. Private form
 * members are reached by reflection; History, for example, reruns InitFBHistory and returns the
 * lvHistory list it fills. Each test sets FBClientAppCommon.UserInfo to its own user before
 * opening a form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    [Collection("client")]
    public class MainWindowTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public MainWindowTests(ServerFixture server)
        {
            this.server = server;
            server.ConnectClient();
        }

        /// <summary>
        /// Saves a solution with no schema, students or values under a new master with the same
        /// name. A non-null published list goes into EnabledProperties and sets IsWXPublish, while
        /// null stores an empty list and false.
        /// </summary>
        private EnFBSolution Save(string user, string name, string host, bool cloud, string published = null)
        {
            var ws = server.Adapter();
            var master = ws.AddFBMasterEx(user, new EnFbmaster { sname = name }).Key;
            // The short pause keeps successive saves apart in time, and the history test expects
            // the later save to be listed first.
            Thread.Sleep(20);
            return ws.AddFBSolution(new DtTSFBSolution
            {
                Solution = new EnFBSolution { UserNo = user, FbmasterId = master.id, SolutionName = name, ClientHostName = host, IsCloudSln = cloud, EnabledProperties = published ?? "", IsWXPublish = published != null },
                SchemaList = new List<EnFBValueSchema>(), StudentList = new List<EnFBStudent>(), ValueList = new List<EnFBStudentValue>()
            }).Key;
        }

        private static ListView History(MainFm fm)
        {
            typeof(MainFm).GetMethod("InitFBHistory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, null);
            return AccountTests.Field<ListView>(fm, "lvHistory");
        }

        [Fact]
        public void HistoryShowsThisMachinesAndCloudDivisionsNewestFirst()
        {
            // The assertions below expect the host1 local solution and the cloud solution to be
            // listed, and the host2 local solution to be left out.
            var here = Save("zhou05", "本机", "host1", false);
            Save("zhou05", "别的机器", "host2", false);
            Save("zhou05", "云方案", "host2", true);
            here.DataStatusStr = TSJWDataStatus.EnFBSolution.已完成并导出;
            // Uploading a result with status 已完成并导出 is expected to mark that row with √ in
            // SubItems[3].
            server.Adapter().UploadFBResult(here, new List<EnFBStudent>(), new List<EnTableColumn>(), new List<EnTableValue>(), new byte[1], "XCache\\ResultDLoad\\zhou05\\本机.xls");

            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "zhou05" };
            using (var fm = new MainFm())
            {
                var rows = History(fm).Items.Cast<ListViewItem>().ToList();
                Assert.Equal(new[] { "云方案", "本机" }, rows.Select(x => x.SubItems[1].Text));
                // Rows are numbered from 1 in the first column, with the cloud solution, saved
                // last, on top.
                Assert.Equal(new[] { "1", "2" }, rows.Select(x => x.Text));
                Assert.Equal("√", rows[1].SubItems[3].Text);
            }

            Save("trailuser", "体验本机", "host1", false);
            Save("trailuser", "体验云方案", "host2", true);
            // For trailuser only the local host1 solution is listed, and its host2 cloud solution
            // is not.
            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "trailuser" };
            using (var fm = new MainFm())
                Assert.Equal(new[] { "体验本机" }, History(fm).Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text));
        }

        [Fact]
        public void DeleteStopsAtTheFirstFailure()
        {
            Save("wu06", "一", "host1", false);
            var second = Save("wu06", "二", "host1", false);
            Save("wu06", "三", "host1", false);
            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "wu06" };
            using (var fm = new MainFm())
            {
                var list = History(fm);
                // 二 is deleted on the service first, so deleting it from the form fails.
                Assert.True(server.Adapter().DeleteFBSln(second.ID).Key);
                // Reading Handle creates the list's window handle before the items are selected.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                foreach (ListViewItem item in list.Items) item.Selected = true;
                Assert.Equal(3, list.SelectedItems.Count);

                var delete = typeof(MainFm).GetMethod("DeleteDivMItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // The list shows 三, 二, 一 newest first, and every question is answered Yes. 三 is
                // deleted, 二 fails, and deletion stops before 一. The service therefore keeps only
                // 一, two dialogs are raised, and the list then shows only 一.
                var boxes = Dialogs.Answer(DialogResult.Yes, () => delete.Invoke(fm, new object[] { null, EventArgs.Empty }));

                Assert.Equal(new[] { "一" }, server.Adapter().ListFBSolution("wu06", null).Select(x => x.SolutionName));
                Assert.Equal(2, boxes.Count);
                Assert.Equal(new[] { "一" }, list.Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text));
            }
        }

        [Fact]
        public void PublishSettingsAreSavedAndReadBackFromTheService()
        {
            // The solution starts out published with StudentName, Gender and RegisterId.
            var sln = Save("zheng11", "发布", "host1", false, "StudentName,Gender,RegisterId");
            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "zheng11" };
            using (var frm = new ClassDivPublishSetupFm { Sln = sln })
            {
                AccountTests.Handle(frm, "ClassDivPublishSetupFm_Load", EventArgs.Empty);
                var properties = AccountTests.Field<CheckedListBox>(frm, "clbProperties");
                // Items 0 and 2 are checked and the form is saved with OK. The second form, loaded
                // from the service, must show exactly StudentName and RegisterId checked, the
                // by-code option on and the mapping text kept.
                properties.SetItemChecked(0, true);
                properties.SetItemChecked(2, true);
                AccountTests.Field<CheckBox>(frm, "cbSquadNameByCode").Checked = true;
                AccountTests.Field<TextBox>(frm, "txtSquadNameMapping").Text = "A=实验班";
                AccountTests.Click(frm);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            using (var frm = new ClassDivPublishSetupFm { Sln = sln })
            {
                AccountTests.Handle(frm, "ClassDivPublishSetupFm_Load", EventArgs.Empty);
                Assert.Equal(new[] { "StudentName", "RegisterId" }, AccountTests.Field<CheckedListBox>(frm, "clbProperties").CheckedItems.Cast<string>());
                Assert.True(AccountTests.Field<CheckBox>(frm, "cbSquadNameByCode").Checked);
                Assert.Equal("A=实验班", AccountTests.Field<TextBox>(frm, "txtSquadNameMapping").Text);
            }
        }

        [Fact]
        public void FreeDivisionIsOnlyForAccountsTheServiceOpenedItFor()
        {
            server.Register("lin12", "free1234");
            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "lin12" };
            using (var fm = new MainFm())
            {
                // The free-division handler raises one message saying the account lacks the
                // feature, and no master is created for the account.
                var boxes = Dialogs.Answer(DialogResult.OK, () => AccountTests.Handle(fm, "tsbtnNewItem_Free_Click", EventArgs.Empty));
                Assert.StartsWith("免费分班: 您的帐号尚未开通免费分班功能。", Assert.Single(boxes));
            }
            Assert.Empty(server.Adapter().ListFBMaster("lin12"));
        }
    }
}
