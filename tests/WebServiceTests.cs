/*
 * Calls the test service through server.Adapter() without opening any form. It covers registration
 * and login with an encrypted password, the trial account, a solution's life from save through
 * upload to delete, and the column-kind analysis of FBColumnValueAnalysis. App is the client
 * identity sent with every login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBENOR.FB.ClientCommon;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    public class WebServiceTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;
        private static readonly DtClientAppInfo App = new DtClientAppInfo { ClientAppId = "FB_TORBENOR_2018", ClientAppVersion = "1.0.0.0", ClientHostName = "host1" };

        public WebServiceTests(ServerFixture server) { this.server = server; }

        [Fact]
        public void RegisteredUserLogsInOnlyWithItsPassword()
        {
            server.Register("wang01", "secret88");
            var ws = server.Adapter();
            Assert.True(ws.userHasReg("wang01"));

            // The password is sent encrypted with PasswordCipher, and a newly registered account
            // comes back with LeaveNum 0.
            var ok = ws.LoginCheck(App, "wang01", null, new PasswordCipher().Encrypto("secret88"));
            Assert.Null(ok.ErrInfo);
            Assert.Equal("wang01", ok.UserInfo.UserNo);
            Assert.Equal(0, ok.UserInfo.LeaveNum);

            // A wrong password returns a result with no user and a non-empty error text; it throws
            // no exception.
            var bad = ws.LoginCheck(App, "wang01", null, new PasswordCipher().Encrypto("wrong"));
            Assert.Null(bad.UserInfo);
            Assert.False(string.IsNullOrEmpty(bad.ErrInfo));
        }

        [Fact]
        public void TrialLoginGivesTheTrialAccount()
        {
            // TrailCheck takes only the app info and returns the limited trailuser account.
            var result = server.Adapter().TrailCheck(App);
            Assert.Equal("trailuser", result.UserInfo.UserNo);
            Assert.True(result.UserInfo.IsLimited);
        }

        [Fact]
        public void SolutionIsSavedListedReadUploadedAndDeleted()
        {
            server.Register("li02", "secret88");
            var ws = server.Adapter();
            var master = ws.AddFBMasterEx("li02", new EnFbmaster { sname = "2026级" }).Key;
            var student = new EnFBStudent { ID = Guid.NewGuid(), RowOrder = 1, StudentName = "李明", Gender = "男" };
            var schema = new EnFBValueSchema { ID = Guid.NewGuid(), PropertyName = "语文", PropertyKind = (int)FBPropertyKind.ScoreValue };
            // One student gets a score of 88.5 for the 语文 schema, and the value refers to the
            // student and the schema by their IDs.
            var sln = new DtTSFBSolution
            {
                Solution = new EnFBSolution { UserNo = "li02", FbmasterId = master.id, SolutionName = master.sname, ClientHostName = "host1", EnabledProperties = "StudentName, Gender" },
                SchemaList = new List<EnFBValueSchema> { schema },
                StudentList = new List<EnFBStudent> { student },
                ValueList = new List<EnFBStudentValue> { new EnFBStudentValue { StudentId = student.ID, ValueSchemaId = schema.ID, ScoreValue = 88.5 } }
            };
            var saved = ws.AddFBSolution(sln).Key;
            Assert.NotEqual(Guid.Empty, saved.ID);
            // Exactly one listed solution must have the new ID.
            Assert.Single(ws.ListFBSolution("li02", null), x => x.ID == saved.ID);

            var data = ws.GetFBSlnData(saved.ID).Key;
            Assert.Equal("李明", data.StudentList.Single().StudentName);
            // The score is looked up through the IDs that GetFBSlnData returns, so the
            // student-to-schema link must survive the round trip.
            Assert.Equal(88.5, data.ValueList.Single(x => x.StudentId == data.StudentList[0].ID && x.ValueSchemaId == data.SchemaList[0].ID).ScoreValue);

            // Uploading with status 已完成并导出 and three bytes must store the status on the solution
            // and the bytes at the store path named by the relative file path.
            saved.DataStatusStr = TSJWDataStatus.EnFBSolution.已完成并导出;
            var up = ws.UploadFBResult(saved, new List<EnFBStudent> { student }, new List<EnTableColumn>(), new List<EnTableValue>(),
                new byte[] { 1, 2, 3 }, "XCache\\ResultDLoad\\li02\\2026级.xls");
            Assert.True(up.Key);
            Assert.Equal(TSJWDataStatus.EnFBSolution.已完成并导出, ws.GetFBSln(saved.ID).DataStatusStr);
            Assert.Equal(new byte[] { 1, 2, 3 }, System.IO.File.ReadAllBytes(server.Store.PathOf("XCache\\ResultDLoad\\li02\\2026级.xls")));

            Assert.True(ws.DeleteFBSln(saved.ID).Key);
            Assert.Empty(ws.ListFBSolution("li02", null));
        }

        [Fact]
        public void ColumnAnalysisRecognisesNameGenderScoreAndPresetClass()
        {
            // kind keeps only the PropertyKind chosen for a title and its values.
            Func<string, IList<string>, FBPropertyKind> kind = (title, v) => FBColumnValueAnalysis.AnalysisColumnValues(title, v).PropertyKind;
            Assert.Equal(FBPropertyKind.StudentName, kind("姓名", new[] { "张三", "李四", "王五" }));
            Assert.Equal(FBPropertyKind.Gender, kind("性别", new[] { "男", "女", "男" }));
            // The title "xb" differs from 性别, yet 男/女 values still make it Gender. A 缺考 among
            // numbers leaves 语文 a score, blanks are allowed for the preset class, and an all-blank
            // column is NA.
            Assert.Equal(FBPropertyKind.Gender, kind("xb", new[] { "男", "女", "女" }));
            Assert.Equal(FBPropertyKind.ScoreValue, kind("语文", new[] { "88", "92.5", "缺考" }));
            Assert.Equal(FBPropertyKind.AppointSquad, kind("预设班级", new[] { "A", "", "B" }));
            Assert.Equal(FBPropertyKind.NA, kind("空列", new[] { "", "" }));
        }
    }
}
