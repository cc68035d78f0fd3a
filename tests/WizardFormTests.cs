using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SGLibrary.Excel;
using SGLibrary.ExcelImportExport.ByAspose;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI;
using TORBENOR.FB.ClientUI.Business;
using TORBENOR.FB.Engine;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    [Collection("client")]
    public class WizardFormTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "fbdiv" + Guid.NewGuid().ToString("N"));

        public WizardFormTests(ServerFixture server)
        {
            this.server = server;
            Directory.CreateDirectory(dataPath);
            server.ConnectClient();
            FBClientAppCommon.UserInfo = new DtUserInfo { UserNo = "qian07" };
            FBClientAppCommon.AppConfig.DivDataPath = dataPath;
        }

        public void Dispose() { Directory.Delete(dataPath, true); }

        private class Wizard : ClassDivFrm
        {
            public string PinyinKey(string name) => getpinyin(name);
            public object Call(string method, params object[] args) =>
                typeof(ClassDivFrm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, args);
        }

        [Fact]
        public void PinyinKeyUsesTheUserDefinedReadingFirst()
        {
            using (var frm = new Wizard { ClassDiv = EngineTests.NewDivision(dataPath, 1) })
            {
                var py = new DataTable();
                py.Columns.Add("汉字");
                py.Columns.Add("拼音");
                py.Rows.Add("曾", "zeng");
                frm.ClassDiv.WriteXML(py, "UserPYDefine", false);

                Assert.Equal("ZHANG.SAN", frm.PinyinKey("张 三"));
                Assert.Equal("ZENG.QIANG", frm.PinyinKey("曾强"));
                Assert.Equal("LI.A", frm.PinyinKey("李A"));
            }
        }

        [Fact]
        public void MovedStudentReturnsOnUndoAndExportHoldsEveryStudentOnce()
        {
            var sheet = new DataTable("2026级");
            foreach (var c in new[] { "姓名", "性别", "语文", "数学" }) sheet.Columns.Add(c);
            var rnd = new Random(3);
            for (int i = 1; i <= 40; i++) sheet.Rows.Add("学生" + i, i % 3 == 0 ? "女" : "男", 50 + rnd.Next(50), 40 + rnd.Next(60));
            var sln = FBDataConverter.ConvertToDtTSFBSolution(FBDataImporter.BuildDtExcelLoad(sheet, FBDataImporter.BuildPropertyAnalysis(sheet)));
            var master = server.Adapter().AddFBMasterEx("qian07", new EnFbmaster { sname = "2026级" }).Key;
            sln.Solution.UserNo = "qian07";
            sln.Solution.FbmasterId = master.id;
            sln.Solution.SolutionName = master.sname;
            sln.Solution.ClientHostName = "host1";
            server.Adapter().AddFBSolution(sln);

            using (var frm = new Wizard { FBMaster = master, Option = FBOptions.Edit })
            {
                var boxes = Dialogs.Answer(DialogResult.OK, () =>
                {
                    frm.Call("ClassDivFrm_Load", null, EventArgs.Empty);
                    AccountTests.Field<TabControl>(frm, "tabControl1").SelectedIndex = 1;
                    AccountTests.Field<NumericUpDown>(frm, "txtClassnum").Value = 3;
                    frm.Call("btnClassDiv_Click", null, EventArgs.Empty);
                });
                Assert.Empty(boxes);

                // A student moved by hand from class 1 to class 3 and the move undone: back in class 1.
                var classes = AccountTests.Field<ClassScore[]>(frm, "classScores");
                int id = classes[0].Students[0].ID;
                frm.Call("CpStudent", classes, 0, 2, id);
                Assert.Contains(classes[2].Students, st => st.ID == id);
                var his = frm.historyStudents.Single(h => h._student.ID == id);
                frm.Call("BackStudent", id, his._student.ClassIndex);
                Assert.Contains(classes[0].Students, st => st.ID == id);

                var data = (ExportData)frm.Call("GetExportData");
                Assert.Null(data.ErrInfo);
                Assert.Equal(3, data.SquadCount);
                var set = (DataSet)frm.Call("ConvertToDataSet", data.Values, true);
                string file = Path.Combine(dataPath, "result.xls");
                Assert.True(new DataTableExcelConvertImpl_Aspose().DataSetToExcel(set, FileFormat.Excel97to2003, file).Key);

                var excel = new ExcelImportExportImpl_Aspose();
                var sheets = excel.TryListExcelSheets(file).Key.Select(x => x.TABLE_NAME).ToList();
                Assert.Equal("全年级", sheets[0]);
                Assert.Contains("平均分", sheets);
                Assert.Contains("同名同音", sheets);
                Assert.Equal(3, sheets.Count(x => x.EndsWith("班")));
                var all = excel.TryLoadExcelData_StringCell(file, "全年级", true).Key;
                Assert.Equal(Enumerable.Range(1, 40).Select(i => "学生" + i).OrderBy(x => x), all.Rows.Cast<DataRow>().Select(r => r["姓名"].ToString()).OrderBy(x => x));
            }
        }
    }
}
