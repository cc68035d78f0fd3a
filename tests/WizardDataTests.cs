/*
 * Runs the wizard's import and conversion steps without a form. FBDataImporter analyses the column
 * kinds and loads the sheet into typed values along with a list of bad cells. FBDataConverter then
 * turns that load into a solution for the service and into the table the division engine takes.
 * Sheet gives four students with string cells, one 数学 cell holding 缺考 and a preset class for two
 * of them.
 */
using System.Data;
using System.Linq;
using TORBENOR.FB.ClientUI.Business;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    public class WizardDataTests
    {
        private static DataTable Sheet()
        {
            var dt = new DataTable("2026级");
            foreach (var c in new[] { "序号", "姓名", "性别", "语文", "数学", "预设班级" }) dt.Columns.Add(c, typeof(string));
            dt.Rows.Add("1", "张三", "男", "88", "90", "A");
            dt.Rows.Add("2", "李四", "女", "75.5", "缺考", "");
            dt.Rows.Add("3", "王五", "男", "60", "70", "A");
            dt.Rows.Add("4", "赵六", "女", "92", "85", "");
            return dt;
        }

        [Fact]
        public void ImportKeepsTheKnownColumnsAndListsBadScores()
        {
            var source = Sheet();
            var kinds = FBDataImporter.BuildPropertyAnalysis(source);
            // 序号 comes out as StaffPost, and the load then leaves that column out.
            Assert.Equal(new[] { FBPropertyKind.StaffPost, FBPropertyKind.StudentName, FBPropertyKind.Gender, FBPropertyKind.ScoreValue, FBPropertyKind.ScoreValue, FBPropertyKind.AppointSquad },
                kinds.Select(x => x.PropertyKind).ToArray());

            var load = FBDataImporter.BuildDtExcelLoad(source, kinds);
            Assert.Equal(new[] { "姓名", "性别", "语文", "数学", "预设班级" }, load.Values.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(double), load.Values.Columns["数学"].DataType);
            Assert.Equal(4, load.Values.Rows.Count);
            // The bad cell keeps its row, and its error records the text and the zero-based row 1,
            // which is 李四.
            var err = Assert.Single(load.ErrorList);
            Assert.Equal("缺考", err.Value);
            Assert.Equal(1, err.rowIdx);
        }

        [Fact]
        public void SolutionDataConvertsToTheDivisionTableAndBack()
        {
            var source = Sheet();
            var load = FBDataImporter.BuildDtExcelLoad(source, FBDataImporter.BuildPropertyAnalysis(source));
            var sln = FBDataConverter.ConvertToDtTSFBSolution(load);
            Assert.Contains(FBPropertyKind.SEX.ToString(), sln.Solution.EnabledProperties);
            Assert.Contains("AppointSquad", sln.Solution.EnabledProperties);
            Assert.Equal(4, sln.StudentList.Count);
            // Only the two score columns become schemas, and 张三's ScoreTotal is 88 + 90 = 178.
            Assert.Equal(2, sln.SchemaList.Count);
            Assert.Equal(178, sln.StudentList[0].ScoreTotal);

            var table = FBDataConverter.ConvertTSSlnToTORBENORSln(sln);
            Assert.Equal("语文,数学", table.SubjectNames);
            DataRow li = table.Values.Rows[1];
            Assert.Equal("李四", li["姓名"]);
            Assert.Equal("女", li["性别"]);
            Assert.Equal(75.5, li["语文"]);
            // 李四's 缺考 becomes 0, so the total is 75.5 + 0 = 75.5. The preset class lands in the
            // "easefx" prefixed column, and 数学, the second subject with ID 1, totals 90 + 0 + 70 +
            // 85 = 245.
            Assert.Equal(0d, li["数学"]);
            Assert.Equal(75.5, li["总成绩"]);
            Assert.Equal("A", table.Values.Rows[0]["easefx预设班级"]);
            Assert.Equal(1, table.SubjectScoreList.Single(x => x.SubjectName == "数学").ID);
            Assert.Equal(245d, table.SubjectScoreList.Single(x => x.SubjectName == "数学").TotalSc);
        }

        [Fact]
        public void PresetClassBeforeTheScoresLandsInItsOwnColumn()
        {
            var source = Sheet();
            // Moving 预设班级 to the second column must not shift any values: the class stays in its
            // own column and 语文 keeps 88.
            source.Columns["预设班级"].SetOrdinal(1);
            var table = FBDataConverter.ConvertToDtYKYFBSolution(FBDataImporter.BuildDtExcelLoad(source, FBDataImporter.BuildPropertyAnalysis(source)));
            Assert.Equal("A", table.Values.Rows[0]["easefx预设班级"]);
            Assert.Equal(88d, table.Values.Rows[0]["语文"]);
        }

        [Fact]
        public void TotalTakenAsScoreAndATextColumnOfItsNameKeepTheirOwnValues()
        {
            var source = Sheet();
            source.Columns["语文"].ColumnName = "总分";
            source.Columns["数学"].ColumnName = "成绩值";
            var kinds = FBDataImporter.BuildPropertyAnalysis(source);
            // Index 4 is 成绩值 (after 序号, 姓名, 性别 and 总分), now a text column. Both columns must still
            // give a schema with one value per student, 4 each, including 李四's 缺考.
            kinds[4].PropertyKind = FBPropertyKind.TextValue;   // as set in the column-kind dialog
            var sln = FBDataConverter.ConvertToDtTSFBSolution(FBDataImporter.BuildDtExcelLoad(source, kinds));
            Assert.Equal(2, sln.SchemaList.Count);
            Assert.All(sln.SchemaList, s => Assert.Equal(4, sln.ValueList.Count(v => v.ValueSchemaId == s.ID)));
        }
    }
}
