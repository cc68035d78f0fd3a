/*
 * Runs ClassDivImpl directly, without a form. BuildStuAll prepares a seeded student table and
 * subject totals, and doClassDiv divides them into classes. The results are then read back by key
 * through ReadObj, under a temporary data directory that each test deletes in finally. Later tests
 * reuse the divided classes for export tables, score bands, AdjustClass swaps and the scaling of
 * extra subjects. The last test covers the JSON, initials and date-overlap helpers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using TORBENOR.FB.Engine;
using TORBENOR.FB.Model;
using Xunit;

namespace TORBENOR.FB.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// The StuAll table as the wizard hands it to the engine: 序号, 班级, 姓名, 性别, the subjects,
        /// 总成绩, 编号, OthTotalSc, miscible, then FLAG and TOTALORDER (sorted by 总成绩, highest first).
        /// </summary>
        internal static DataTable BuildStuAll(ClassDivImpl div, int count)
        {
            var dt = new DataTable();
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("班级", typeof(int));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("语文", typeof(double));
            dt.Columns.Add("数学", typeof(double));
            dt.Columns.Add("总成绩", typeof(double));
            dt.Columns.Add("编号", typeof(int));
            dt.Columns.Add("OthTotalSc", typeof(double));
            dt.Columns.Add("miscible", typeof(string));
            // Seed 7 makes every call produce the same scores. 语文 ranges from 50 to 99 and 数学 from
            // 40 to 99, since Next(n) returns 0 to n-1.
            var rnd = new Random(7);
            double sum1 = 0, sum2 = 0;
            for (int i = 1; i <= count; i++)
            {
                double s1 = 50 + rnd.Next(50), s2 = 40 + rnd.Next(60);
                sum1 += s1; sum2 += s2;
                // 序号 and 编号 are both i, and 班级 starts empty. Even numbers are boys, so 40 students
                // give 20 of each sex, and every miscible key "k"+i is different.
                dt.Rows.Add(i, DBNull.Value, "学生" + i, i % 2 == 0 ? "男" : "女", s1, s2, s1 + s2, i, 0d, "k" + i);
            }
            // The config names the two subjects, with no extra subject or column and 10 score
            // parts. The totals and averages (rounded to two places) are stored under "StSSToal"
            // before the table is returned.
            div.Config.SUBJECTNAME = "语文,数学";
            div.Config.OTHSUBJECTNAME = "";
            div.Config.OTHCOL = "";
            div.Config.Sparts = 10;
            div.WriteObj(new[]
            {
                new SubjectScore { ID = 0, SubjectName = "语文", TotalSc = sum1, AvgSc = Math.Round(sum1 / count, 2) },
                new SubjectScore { ID = 1, SubjectName = "数学", TotalSc = sum2, AvgSc = Math.Round(sum2 / count, 2) }
            }, "StSSToal");

            // Rows are sorted by miscible for HandleSamePY. FLAG and TOTALORDER are then added and
            // the rows re-sorted by 总成绩, so TOTALORDER runs from 1 to count starting at the
            // highest total, and tied totals still get distinct positions.
            dt.DefaultView.Sort = " miscible ";
            dt = dt.DefaultView.ToTable();
            div.HandleSamePY(ref dt);
            dt.Columns.Add(new DataColumn("FLAG", typeof(int)));
            dt.Columns.Add(new DataColumn("TOTALORDER", typeof(int)));
            dt.DefaultView.Sort = " 总成绩 desc ";
            dt = dt.DefaultView.ToTable();
            for (int i = 0; i < dt.Rows.Count; i++) dt.Rows[i]["TOTALORDER"] = i + 1;
            return dt;
        }

        internal static ClassDivImpl NewDivision(string dir, int masterId)
        {
            return new ClassDivImpl(new EnFbmaster { id = masterId, sname = "测试" }) { Config = new ClassDivConfig { dataPath = dir } };
        }

        [Fact]
        public void DivisionPutsEveryStudentInOneBalancedClass()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fbtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var div = NewDivision(dir, 1);
                var dt = BuildStuAll(div, 40);
                // The arguments are the table, the factor for extra subjects (2 in the scaling
                // test doubles them), the class count and the first class number.
                div.doClassDiv(dt, 1.6, 3, 1);

                var classes = (ClassScore[])div.ReadObj("ListCLS");
                Assert.Equal(3, classes.Length);
                var ids = classes.SelectMany(c => c.Students.Select(s => s.ID)).ToList();
                Assert.Equal(40, ids.Count);
                // The sorted IDs must equal 1 to 40, so a missing or repeated student fails.
                Assert.Equal(Enumerable.Range(1, 40), ids.OrderBy(x => x));
                foreach (var c in classes)
                {
                    // 40 students over 3 classes gives 13 or 14 per class (13+13+14). The 20 boys
                    // and 20 girls give 6 or 7 of each per class, and MNum must equal the class's
                    // boy count.
                    Assert.InRange(c.Students.Count, 13, 14);
                    Assert.InRange(c.Students.Count(s => s.Sex == "男"), 6, 7);
                    Assert.InRange(c.Students.Count(s => s.Sex == "女"), 6, 7);
                    Assert.Equal(c.Students.Count(s => s.Sex == "男"), c.MNum);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ExportTablesUseTheStartNumberAndReopenedScoreBandsCountEveryone()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fbtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var div = NewDivision(dir, 2);
                div.doClassDiv(BuildStuAll(div, 40), 1.6, 3, 7);
                // lastDivConfig records the run's settings, with clsbeginno=7 matching the start
                // number passed to doClassDiv.
                div.WriteObj("clsnum=3;clsbeginno=7;rankdivflag=0;miscflag=0;onlyFirstName=0;sparts=10", "lastDivConfig");
                var classes = (ClassScore[])div.ReadObj("ListCLS");

                // Only tables with a 平均分 row are checked. That row's 班级 must be 7, 8 or 9, the
                // numbers of three classes starting at 7, and must equal the class of the table's
                // first student row.
                foreach (DataTable table in div.CLSToTable(classes, 0))
                {
                    var average = table.Rows.Cast<DataRow>().SingleOrDefault(r => r["姓名"].ToString() == "平均分");
                    if (average == null) continue;
                    var student = table.Rows.Cast<DataRow>().First(r => r["姓名"].ToString() != "平均分");
                    Assert.InRange(Convert.ToInt32(average["班级"]), 7, 9);
                    Assert.Equal(student["班级"].ToString(), average["班级"].ToString());
                }

                // A division opened again in a new session has no score range from the division run.
                var reopened = NewDivision(dir, 2);
                var bands = new ScoreParts[0];
                // ScoreParts builds 10 bands from the classes passed in, and their ANum counts
                // must add up to all 40 students.
                reopened.ScoreParts(classes, ref bands, 10);
                Assert.Equal(40, bands.Sum(b => b.ANum));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void AdjustClassSwapsOnlyAnAllowedPairAndMovesItsSameSoundCount()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fbtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var div = NewDivision(dir, 3);
                div.doClassDiv(BuildStuAll(div, 40), 1.6, 2, 1);
                var classes = (ClassScore[])div.ReadObj("ListCLS");
                var totals = (SubjectScore[])div.ReadObj("ListSSToal");
                var bp = new SubjectScore();
                // ClassSubjectAvg runs first on the same class, total and bp references that
                // AdjustClass takes. Every student is then flagged before the first AdjustClass
                // call.
                div.ClassSubjectAvg(ref classes, ref totals, ref bp);
                foreach (var st in classes.SelectMany(c => c.Students)) st.Flag = true;

                // Every student fixed: no pair is allowed, so nobody moves.
                var before = classes.Select(c => string.Join(",", c.Students.Select(st => st.ID))).ToList();
                div.AdjustClass(ref classes, ref totals, ref bp);
                // Each class was recorded as its ordered list of IDs, so any move or reordering
                // fails this comparison.
                Assert.Equal(before, classes.Select(c => string.Join(",", c.Students.Select(st => st.ID))));

                // One boy free in each class, the one in class 2 with a same-sound key: the pair
                // is swapped and the key's count goes with him.
                Student x = classes[0].Students.First(st => st.Sex == "男"), y = classes[1].Students.First(st => st.Sex == "男");
                x.Flag = y.Flag = false;
                y.SamePYCol = ",1,2,";
                classes[1].htClass[y.SamePYCol] = 1;
                div.AdjustClass(ref classes, ref totals, ref bp);
                Assert.Contains(y, classes[0].Students);
                Assert.Equal(1, classes[0].htClass[y.SamePYCol]);
                Assert.False(classes[1].htClass.Contains(y.SamePYCol));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void StatisticSubjectsDivideWithoutTheirCacheAndScaleByTheFactor()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fbtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var div = NewDivision(dir, 5);
                var dt = BuildStuAll(div, 40);
                // OthTotalSc copies each 语文 score, and no "OthStSSToal" is written for this
                // division, so it divides with no cached totals for the extra subject.
                foreach (DataRow r in dt.Rows) r["OthTotalSc"] = r["语文"];
                div.Config.OTHSUBJECTNAME = "OthTotalSc";
                // dt.Copy() keeps dt untouched by the division, because dt is reused below for the
                // sum and the expected values.
                div.doClassDiv(dt.Copy(), 1.6, 3, 1);
                Assert.Equal(40, ((ClassScore[])div.ReadObj("ListCLS")).Sum(c => c.Students.Count));

                var scaled = NewDivision(dir, 6);
                // This call is made only to write the config and "StSSToal" for division 6. Seed 7
                // makes its scores equal to dt's, and the returned table is discarded.
                BuildStuAll(scaled, 40);
                scaled.Config.OTHSUBJECTNAME = "OthTotalSc";
                double sum = dt.Rows.Cast<DataRow>().Sum(r => (double)r["OthTotalSc"]);
                // Here the cache is present, holding the total and the rounded average of the
                // OthTotalSc column.
                scaled.WriteObj(new[] { new SubjectScore { ID = 0, SubjectName = "OthTotalSc", TotalSc = sum, AvgSc = Math.Round(sum / 40, 2) } }, "OthStSSToal");
                scaled.doClassDiv(dt.Copy(), 2, 3, 1);
                // Each student's row is found by 序号 equal to its ID, and its extra-subject value
                // must be the original times the factor 2, so 73 gives 146.
                foreach (var st in ((ClassScore[])scaled.ReadObj("ListCLS")).SelectMany(c => c.Students))
                    Assert.Equal(2 * (double)dt.Select("序号=" + st.ID)[0]["OthTotalSc"], st.OthSubjects[0].ScNum);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void HelpersGiveValidJsonFullInitialsAndOverlaps()
        {
            var dt = new DataTable();
            dt.Columns.Add("v", typeof(string));
            dt.Columns.Add("b", typeof(bool));
            dt.Rows.Add("a\"b\\c\nd", DBNull.Value);
            // DataTableToJSON upper-cases column names and writes DBNull as an empty string, while
            // DataTableToJSON2 keeps the names and writes null. Both escape the quote, the
            // backslash and the newline.
            Assert.Equal("[{\"V\":\"a\\\"b\\\\c\\nd\",\"B\":\"\"}]", Bfun.DataTableToJSON(dt));
            Assert.Equal("[{\"v\":\"a\\\"b\\\\c\\nd\",\"b\":null}]", Bfun.DataTableToJSON2(dt));

            // 选 and 迅 are read with x, 笋 and 所 with s.
            Assert.Equal("xxss", ChineseConvertor2.Convert("选迅笋所"));

            // Both rows share their first two fields. Against the window given by the last two
            // arguments, the result's third fields are the window's start and the second row's own
            // date.
            var overlap = Bfun.AandB(new[] { new[] { "1", "甲", "2024-01-01" }, new[] { "1", "甲", "2024-01-10" } }, "2024-01-05", "2024-01-20");
            Assert.Equal(new[] { "2024-01-05", "2024-01-10" }, overlap.Select(r => r[2]));
        }
    }
}
