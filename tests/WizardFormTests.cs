/*
 * Drives ClassDivFrm through Wizard, a subclass that exposes getpinyin and calls non-public
 * handlers by name through reflection. Import writes a generated sheet to an .xls file and imports
 * it on the first page, and Divide runs the division. The resulting classes are read from the
 * form's classScores field. Every test instance starts as user qian07 with its own temporary
 * directory, set as DivDataPath in the constructor and deleted in Dispose. Handlers that raise
 * dialogs run inside Dialogs.Answer so their texts can be checked.
 */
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
        /// <summary>
        /// xUnit creates a new instance for every test, so this initialiser gives each test its own
        /// directory.
        /// </summary>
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

        internal class Wizard : ClassDivFrm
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
                // The user reading table is stored as "UserPYDefine" with columns 汉字 and 拼音, and
                // sets 曾 to zeng.
                frm.ClassDiv.WriteXML(py, "UserPYDefine", false);

                // Keys are upper-case syllables joined by dots. The space in 张 三 is dropped, 曾
                // follows the user table, and a Latin letter passes through as itself.
                Assert.Equal("ZHANG.SAN", frm.PinyinKey("张 三"));
                Assert.Equal("ZENG.QIANG", frm.PinyinKey("曾强"));
                Assert.Equal("LI.A", frm.PinyinKey("李A"));
            }
        }

        internal static DataTable Students(string name, int count)
        {
            var sheet = new DataTable(name);
            foreach (var c in new[] { "姓名", "性别", "语文", "数学" }) sheet.Columns.Add(c);
            var rnd = new Random(3);
            // Seed 3 makes the scores repeat across calls. Every third student is a girl, so 40
            // students give 13 girls and 27 boys.
            for (int i = 1; i <= count; i++) sheet.Rows.Add("学生" + i, i % 3 == 0 ? "女" : "男", 50 + rnd.Next(50), 40 + rnd.Next(60));
            return sheet;
        }

        /// <summary>Imports the sheet from an .xls file on the wizard's first page, confirming the column kinds.</summary>
        internal List<string> Import(Wizard frm, DataTable sheet)
        {
            string file = Path.Combine(dataPath, sheet.TableName + ".xls");
            // The file is named after the table, and the same table name is the sheet that is
            // selected in cbxTable below.
            Assert.True(new DataTableExcelConvertImpl_Aspose().DataSetToExcel(new DataSet { Tables = { sheet } }, FileFormat.Excel97to2003, file).Key);
            AccountTests.Field<RadioButton>(frm, "rbExcel").Checked = true;
            AccountTests.Field<TextBox>(frm, "txtFilename").Text = file;
            var table = AccountTests.Field<ComboBox>(frm, "cbxTable");
            // The sheet name is added to the combo box and selected through the index that Add
            // returns.
            table.SelectedIndex = table.Items.Add(sheet.TableName);
            return Dialogs.Answer(DialogResult.OK, () => frm.Call("btnImport_Click", null, EventArgs.Empty));
        }

        private static void Divide(Wizard frm, int classes)
        {
            // Divide answers no dialogs itself, so its callers wrap it in Dialogs.Answer.
            AccountTests.Field<TabControl>(frm, "tabControl1").SelectedIndex = 1;
            AccountTests.Field<NumericUpDown>(frm, "txtClassnum").Value = classes;
            frm.Call("btnClassDiv_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the 班级 column of the table bound to dgvResult, one entry per shown row.
        /// </summary>
        private static IEnumerable<string> ShownClasses(Wizard frm) =>
            ((DataTable)AccountTests.Field<DataGridView>(frm, "dgvResult").DataSource).Rows.Cast<DataRow>().Select(r => r["班级"].ToString());

        [Fact]
        public void PresetClassOptionIsKeptAndTheWizardReadsIt()
        {
            server.Register("he13", "opts1234");
            Assert.True(LoginAndReg.Login("he13", "opts1234", null, false, false));
            using (var frm = new OptionFrm())
            {
                var preset = AccountTests.Field<CheckBox>(frm, "cbYS");
                // cbYS starts checked for a new account, and unchecking it and saving with OK
                // stores the option with the service.
                Assert.True(preset.Checked);
                preset.Checked = false;
                AccountTests.Click(frm);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // The next session reads the option from the service, and the wizard leaves the preset
            // classes out of the export.
            Assert.True(LoginAndReg.Login("he13", "opts1234", null, false, false));
            using (var frm = new Wizard())
            {
                frm.Call("ClassDivFrm_Shown", null, EventArgs.Empty);
                Assert.False(AccountTests.Field<CheckBox>(frm, "cbYSExp").Checked);
            }
        }

        [Fact]
        public void ImportIsCutToTheTrialSizeWithoutQuotaAndRefusedPastTheQuota()
        {
            server.Register("song14", "quota123");
            Assert.True(LoginAndReg.Login("song14", "quota123", null, false, false));
            // DivDataPath is set again after logging in, so the wizard's files go under this
            // test's directory.
            FBClientAppCommon.AppConfig.DivDataPath = dataPath;
            var master = server.Adapter().AddFBMasterEx("song14", new EnFbmaster { sname = "配额" }).Key;
            using (var frm = new Wizard { FBMaster = master, Option = FBOptions.New })
            {
                Dialogs.Answer(DialogResult.OK, () => frm.Call("ClassDivFrm_Load", null, EventArgs.Empty));
                // Unpaid: at most 500 students, of which about 10% are dropped at random.
                var boxes = Import(frm, Students("配额", 600));
                // 600 rows with no quota are capped at 500 and then reduced to the 450 the last
                // message reports. The limit message is the second dialog.
                Assert.Contains("你还不是会员或余额不足，最多只可排500个学生", boxes[1]);
                Assert.Contains("成功导入 450条记录", boxes.Last());

                // The store gives the account 30, and logging in again loads that value. The 40
                // students exceed it, so the import is refused and CurrentData stays null.
                server.Store.SetLeaveNum("song14", 30);
                Assert.True(LoginAndReg.Login("song14", "quota123", null, false, false));
                boxes = Import(frm, Students("配额", 40));
                Assert.Contains("您导入的人数已经超出你本年度可再分的人员额度限制", boxes.Last());
                Assert.Null(frm.CurrentData);
            }
        }

        [Fact]
        public void RandomDivisionMenuOptionDividesAtRandom()
        {
            // LeaveNum 100 on the user set in the constructor leaves room for the 40-student
            // import.
            FBClientAppCommon.UserInfo.LeaveNum = 100;
            var master = server.Adapter().AddFBMasterEx("qian07", new EnFbmaster { sname = "随机" }).Key;
            using (var frm = new Wizard { FBMaster = master, Option = FBOptions.CreateRandom })
            {
                Dialogs.Answer(DialogResult.OK, () => frm.Call("ClassDivFrm_Load", null, EventArgs.Empty));
                Assert.Contains("成功导入 40条记录", Import(frm, Students("随机", 40)).Last());
                // The random option ticks cbRankDiv, and the division must then run without
                // raising any dialog.
                Assert.True(AccountTests.Field<CheckBox>(frm, "cbRankDiv").Checked);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Divide(frm, 3)));
                // Divided on random totals: no student has a score position.
                Assert.All(AccountTests.Field<ClassScore[]>(frm, "classScores").SelectMany(c => c.Students), st => Assert.Equal(0, st.TotalOrder));
                // Shown again once its cached table is gone, the averages view rebuilds it.
                File.Delete(Path.Combine(dataPath, master.id.ToString(), "dtAdvScores"));
                // btnAvge is passed as the sender, and the shown rows are the three classes
                // followed by the grade average row and the largest average gap row.
                frm.Call("btnStudentlist_Click", AccountTests.Field<Button>(frm, "btnAvge"), EventArgs.Empty);
                Assert.Equal(new[] { "1", "2", "3", "年级均分", "最大均差" }, ShownClasses(frm));

                // 微调 can be clicked above the averages, and says it does not apply.
                var panel = AccountTests.Field<Panel>(frm, "pnlAvge2");
                // The control found 5 pixels inside the panel's corner is the panel itself, so
                // nothing lies over it and 微调 can be clicked.
                Assert.Same(panel, panel.Parent.GetChildAtPoint(panel.Location + new System.Drawing.Size(5, 5)));
                Assert.Contains("随机分班不能使用此功能！", Assert.Single(Dialogs.Answer(DialogResult.OK, () => frm.Call("btnAdjust_Click", null, EventArgs.Empty))));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AdjustSwapsNobodyWhenTheClassesHaveNoSameSexPair(bool boarders)
        {
            FBClientAppCommon.UserInfo.LeaveNum = 100;
            var master = server.Adapter().AddFBMasterEx("qian07", new EnFbmaster { sname = "微调" }).Key;
            using (var frm = new Wizard { FBMaster = master, Option = FBOptions.New })
            {
                Dialogs.Answer(DialogResult.OK, () => frm.Call("ClassDivFrm_Load", null, EventArgs.Empty));
                // One boy and one girl in two classes; the 住校 column divides with an extra subject.
                var sheet = Students("微调", 2);
                sheet.Rows[1]["性别"] = "女";
                // With boarders every student gets 住校 = 是, and the engine's OTHSUBJECTNAME then
                // names an extra subject.
                if (boarders) { sheet.Columns.Add("住校"); foreach (DataRow r in sheet.Rows) r["住校"] = "是"; }
                Assert.Contains("成功导入 2条记录", Import(frm, sheet).Last());
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Divide(frm, 2)));
                var classes = AccountTests.Field<ClassScore[]>(frm, "classScores");
                Assert.Equal(boarders, !string.IsNullOrEmpty(frm.ClassDiv.Config.OTHSUBJECTNAME));
                // Each class holds one student, and the two sexes are recorded before 微调 and must
                // be the same afterwards.
                var sexes = classes.Select(c => c.Students.Single().Sex).ToList();
                Dialogs.Answer(DialogResult.OK, () => frm.Call("btnAdjust_Click", null, EventArgs.Empty));
                Assert.Equal(sexes, classes.Select(c => c.Students.Single().Sex));
            }
        }

        [Fact]
        public void AdjustWeighsTheChosenSubjectGapBetweenTheChosenClasses()
        {
            FBClientAppCommon.UserInfo.LeaveNum = 100;
            // The same division adjusted twice, for 语文 between classes 1 and 3: once unweighted, once
            // with the highest weight on their 语文 gap.
            var gaps = new[] { 0m, 10m }.Select(weight =>
            {
                // Both runs divide the same 40 students, generated with seed 3; only txtSpe
                // differs, with 0 in the first run and 10 in the second.
                var master = server.Adapter().AddFBMasterEx("qian07", new EnFbmaster { sname = "权重" + weight }).Key;
                using (var frm = new Wizard { FBMaster = master, Option = FBOptions.New })
                {
                    Dialogs.Answer(DialogResult.OK, () => frm.Call("ClassDivFrm_Load", null, EventArgs.Empty));
                    Import(frm, Students("权重", 40));
                    Dialogs.Answer(DialogResult.OK, () => Divide(frm, 3));
                    AccountTests.Field<CheckBox>(frm, "chbAuto").Checked = true;
                    // drlClass1 and drlClass2 pick classes 1 and 3 by index.
                    AccountTests.Field<ComboBox>(frm, "drlClass1").SelectedIndex = 0;
                    AccountTests.Field<ComboBox>(frm, "drlClass2").SelectedIndex = 2;
                    AccountTests.Field<ComboBox>(frm, "drlSubject").SelectedIndex = 1;
                    AccountTests.Field<NumericUpDown>(frm, "txtSpe").Value = weight;
                    Dialogs.Answer(DialogResult.OK, () => frm.Call("btnAdjust_Click", null, EventArgs.Empty));
                    var classes = AccountTests.Field<ClassScore[]>(frm, "classScores");
                    Assert.Equal("语文", classes[0].Subjects[0].SubjectName);
                    // Each run returns the absolute gap between the 语文 averages of classes 1 and
                    // 3. The weighted run must end with the smaller gap, and the failure message
                    // shows both gaps.
                    return Math.Abs(classes[0].Subjects[0].AvgSc - classes[2].Subjects[0].AvgSc);
                }
            }).ToList();
            Assert.True(gaps[1] < gaps[0], string.Join(" ", gaps));
        }

        [Fact]
        public void MovedStudentReturnsOnUndoAndExportHoldsEveryStudentOnce()
        {
            var sheet = Students("2026级", 40);
            // The 40 students go through the same import and conversion as the wizard and are
            // saved to the service under a new master, for the Edit option to load.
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
                    // A start number of 5 numbers the three classes 5, 6 and 7, and neither the
                    // load nor the division may raise a dialog.
                    AccountTests.Field<NumericUpDown>(frm, "txtBeginClsNo").Value = 5;
                    Divide(frm, 3);
                });
                Assert.Empty(boxes);

                // A student moved by hand from class 1 to class 3 and the move undone: back in class 1.
                var classes = AccountTests.Field<ClassScore[]>(frm, "classScores");
                int id = classes[0].Students[0].ID;
                // CpStudent moves the student with this ID from class index 0 to index 2 and
                // leaves an entry in historyStudents. BackStudent, given the recorded ClassIndex,
                // brings the student back.
                frm.Call("CpStudent", classes, 0, 2, id);
                Assert.Contains(classes[2].Students, st => st.ID == id);
                var his = frm.historyStudents.Single(h => h._student.ID == id);
                frm.Call("BackStudent", id, his._student.ClassIndex);
                Assert.Contains(classes[0].Students, st => st.ID == id);
                // The next student's move to class index 1 is kept, and it is looked up later in
                // the adjustment record.
                int kept = classes[0].Students[1].ID;
                frm.Call("CpStudent", classes, 0, 1, kept);

                // 微调 swaps students: the score bands are recounted, and the averages show each
                // class under its number from the start number, also when shown again.
                Dialogs.Answer(DialogResult.OK, () => frm.Call("btnAdjust_Click", null, EventArgs.Empty));
                var recount = new ScoreParts[0];
                // Bands recounted from the adjusted classes must equal the ANum counts stored
                // under "ListSps".
                frm.ClassDiv.ScoreParts(classes, ref recount, 10);
                Assert.Equal(recount.SelectMany(b => b.SPC.Select(c => c.ANum)), ((ScoreParts[])frm.ClassDiv.ReadObj("ListSps")).SelectMany(b => b.SPC.Select(c => c.ANum)));
                Assert.Equal(new[] { "5", "6", "7" }, ShownClasses(frm).Take(3));
                // BindDataAvge is called again to check that the numbering survives rebinding.
                frm.Call("BindDataAvge", null, null, null, 0, false);
                Assert.Equal(new[] { "5", "6", "7" }, ShownClasses(frm).Take(3));

                var data = (ExportData)frm.Call("GetExportData");
                Assert.Null(data.ErrInfo);
                Assert.Equal(3, data.SquadCount);
                // The export names classes by letter counted from the start number, so 5, 6 and 7
                // become E, F and G. The kept student's new class, index 1 and number 6, is F.
                Assert.Equal(new[] { "E", "F", "G" }, data.Values.Single(t => t.TableName == "平均分").Rows.Cast<DataRow>().Take(3).Select(r => r["班级"].ToString()));
                var moved = data.Values.Single(t => t.TableName == "调整记录").Rows.Cast<DataRow>().Single(r => (int)r["编号"] == kept);
                Assert.Equal("F", moved["调整后班级"]);
                // The export tables are turned into a DataSet and written to an .xls file, which
                // is then read back sheet by sheet.
                var set = (DataSet)frm.Call("ConvertToDataSet", data.Values, true);
                string file = Path.Combine(dataPath, "result.xls");
                Assert.True(new DataTableExcelConvertImpl_Aspose().DataSetToExcel(set, FileFormat.Excel97to2003, file).Key);

                var excel = new ExcelImportExportImpl_Aspose();
                var sheets = excel.TryListExcelSheets(file).Key.Select(x => x.TABLE_NAME).ToList();
                Assert.Equal("全年级", sheets[0]);
                Assert.Contains("平均分", sheets);
                Assert.Contains("同名同音", sheets);
                // 全年级 comes first, followed by 平均分, 同名同音 and one sheet per class: E班, F班 and G班 in
                // order.
                Assert.Equal(new[] { "E班", "F班", "G班" }, sheets.Where(x => x.EndsWith("班")));
                var all = excel.TryLoadExcelData_StringCell(file, "全年级", true).Key;
                // The sorted names on 全年级 must equal 学生1 to 学生40, so a missing or repeated student
                // fails.
                Assert.Equal(Enumerable.Range(1, 40).Select(i => "学生" + i).OrderBy(x => x), all.Rows.Cast<DataRow>().Select(r => r["姓名"].ToString()).OrderBy(x => x));
            }
        }
    }
}
