/*
 * Divides students into score-balanced classes and caches the results. doClassDiv splits rows by
 * 性别, deals each half back and forth across classes (DoClass, DoClassB) while keeping samepycol
 * groups apart, then honours preset labels (GetYSClass, ChgYSClass). ClassAssign loads the
 * classes, ClassSubjectAvg measures how far the averages stray from the grade, and AdjustClass
 * applies the best single swap each round until a best value repeats. HandleOrdsNum then evens out
 * and fixes the top and bottom ranks before a second search. Results go through WriteObj and
 * WriteXML into a per-plan folder under Config.dataPath, which ReadObj, ReadXML and CLSToTable
 * read back; Config must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using TORBENOR.FB.Model;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Linq;
using SGLibrary.Extend;
using SGLibrary.Framework.ORM;
using SGLibrary.Data;
using System.Collections;

namespace TORBENOR.FB.Engine
{
    /// <summary>
    /// One division job over shared state: Master fixes the cache folder, Config carries the
    /// subject lists, band width and running score range, and the ClassScore arrays passed between
    /// methods by ref hold the classes being balanced. Methods change those arrays in place, so
    /// call order matters: deal the rows, load the classes, compute the spreads, then swap.
    /// </summary>
    public class ClassDivImpl
    {
        /// <summary>
        /// 文件夹操作调用API
        /// </summary>
        /// <param name="FileOp"> 文件夹操作结构体 </param>
        /// <returns> 返回0代表成功，非0代表出错 </returns>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHFileOperation(ref _SHFILEOPSTRUCT FileOp);
        /// <summary>
        /// 文件夹操作结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct _SHFILEOPSTRUCT
        {
            /// <summary>
            /// 消息窗口,一般设置为0.
            /// </summary>
            public IntPtr hwnd;
            /// <summary>
            /// 指定要进行的操作（取值范围在下面的操作常量列表中）
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public int wFunc;
            /// <summary>
            /// 源文件路径
            /// </summary>
            public string pFrom;
            /// <summary>
            /// 目标文件路径
            /// </summary>
            public string pTo;
            /// <summary>
            /// 指定操作的标志参数，其取值范围在下面的常量标志列表中（可以定义多个参数，将其用’或’运算结合起来即可）
            /// </summary>
            public short fFlags;
            /// <summary>
            /// 用户如果进行了取消操作,本参数值为TRUE,否则为False.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            /// <summary>
            /// 一个映像句柄,其内容是指向被重命令的文件指针.本参数在本操作完成之前一直保持为NULL.
            /// </summary>
            public IntPtr hNameMappings;
            /// <summary>
            /// 字符串指针,指向程序窗口显示的标题.
            /// </summary>
            public string lpszProgressTitle;
        };
        private const int FO_DELETE = 0x0003; //执行的操作为"删除"
        private const ushort FOF_NOCONFIRMATION = 0x0010; //不出现确认对话框
        private const ushort FOF_ALLOWUNDO = 0x0040;//保存UNDO信息，能成功的恢复文件
        private const ushort FOF_NOERRORUI = 0x0400; //不出错是不报告用户错误信息
        private const ushort FOF_SILENT = 0x0004; //不显示进度


        /// <summary>
        /// Column name for a student's same-sound group key. HandleSamePY adds it and fills it with
        /// text such as ",4,9,12,". The dealing, preset and swap code reads it, and an empty value
        /// means the student is in no group. Per-class Hashtables count these keys so that two
        /// members of one group are kept out of the same class where possible.
        /// </summary>
        private const string samepyclmName = "samepycol";


        public ClassDivImpl(EnFbmaster master)
        {
            // Only Master is stored. Config has to be assigned before doClassDiv or any cache
            // method runs, because all of them read Config.dataPath or its subject lists.
            this.Master = master;
        }

        /// <summary>
        /// Its id names the per-plan subfolder in getDataPath, so objects built on masters with the
        /// same id read and write the same cached files.
        /// </summary>
        public EnFbmaster Master { get; private set; }
        /// <summary>
        /// Holds SUBJECTNAME, OTHSUBJECTNAME and OTHCOL as comma-separated column names, the band
        /// width Sparts and the cache root dataPath. It also holds MaxGradeScore and MinGradeScore,
        /// which ClassAssign widens and ScoreParts reads.
        /// </summary>
        public ClassDivConfig Config {get; set;}

        /// <summary>
        /// nTotal is the fixed end value and nCurrent the running count of the division.
        /// </summary>
        public delegate void DivProgress(int nTotal, int nCurrent);
        /// <summary>
        /// doClassDiv raises it with nTotal 150 and checks for subscribers before each call, so a
        /// division also runs with no handler attached.
        /// </summary>
        public event DivProgress onDivProgress;

        /// <summary>
        /// dtALL must carry the 性别, 班级, FLAG, 总成绩, 序号 and samepycol columns, since the steps read
        /// them by name. ClassNum is the class count. easeokv multiplies statistic subject values
        /// when it is 2 or more. bgnClass is the displayed number of the first class and is used to
        /// map preset labels. Nothing is returned: results are written to the plan cache, and
        /// onDivProgress reports along the way.
        /// </summary>
        public void doClassDiv(DataTable dtALL, double easeokv, int ClassNum, int bgnClass)
        {
            // Splitting by 性别 gives the male and female tables; rows with any other value land in
            // neither. The view is left on the female filter afterwards, but later code only uses
            // dtALL.Rows.Count, which ignores the view.
            dtALL.DefaultView.RowFilter = " 性别='男' ";
            DataTable dtM = dtALL.DefaultView.ToTable();
            dtALL.DefaultView.RowFilter = " 性别='女' ";
            DataTable dtF = dtALL.DefaultView.ToTable();

            // Progress total. The last report sets the running count to 140 and adds 10, so the
            // final call passes 150 and 150.
            int n = 150;


            // Running progress count. It rises by 10 for each major step and by 1 for each swap
            // round.
            int s = 0;
            // Config lists are taken from the plan cache only when they are empty. Each is later
            // split on commas into column names by ClassAssign and by the branch test further on.
            if (string.IsNullOrEmpty(Config.SUBJECTNAME)) Config.SUBJECTNAME = CConvert.ToString(ReadObj("SUBJECTNAMESTR"));//科目信息

            if (string.IsNullOrEmpty(Config.OTHSUBJECTNAME)) Config.OTHSUBJECTNAME = CConvert.ToString(ReadObj("OTHSUBJECTNAMESTR"));//科目信息
            if (string.IsNullOrEmpty(Config.OTHCOL)) Config.OTHCOL = CConvert.ToString(ReadObj("OthColsSTR"));//科目信息

            int forenum_m = 0;//固定头部数量
            int backnum_m = 0;//固定尾部数量
            int forenum_f = 0;//固定头部数量
            int backnum_f = 0;//固定尾部数量
            int backnum = 0;//女生尾部倒班数量
            // ClassNum must be positive. With 0, the remainder throws DivideByZeroException as
            // soon as either table has rows.
            if (dtM != null && dtM.Rows.Count > 0)
            {
                // Example: 23 male rows in 5 classes give backnum_m 3 and forenum_m 4, that is
                // four full passes over the classes and three rows left over.
                backnum_m = dtM.Rows.Count % ClassNum;
                forenum_m = (dtM.Rows.Count - backnum_m) / ClassNum;
            }
            if (dtF != null && dtF.Rows.Count > 0)
            {
                backnum_f = dtF.Rows.Count % ClassNum;
                forenum_f = (dtF.Rows.Count - backnum_f) / ClassNum;
            }
            // backnum stays 0 when both sexes run the same parity of full passes. Example: 23
            // males and 26 females in 5 classes give 4 and 5 full passes, so the female remainder
            // of 1 becomes backnum and DoClassB jumps once before its tail.
            if (forenum_m % 2 != forenum_f % 2)//男女每班人数奇偶不同时女生尾部倒班
            {
                backnum = backnum_f;
            }

            // Starts null so DoClass creates one Hashtable per class. DoClass runs first because
            // DoClassB needs the male remainder backnum_m to place the female tail. DoClassB
            // reuses the same Hashtables, so samepycol keys counted for males also steer where
            // females go.
            Hashtable[] htClass = null;
            //1.男生排班级
            DoClass(ref dtM, ClassNum, ref htClass);
            //2.女生排班级
            DoClassB(ref dtF, ClassNum, backnum_m, backnum, ref htClass);

            //3.整合班级
            foreach (DataRow dr in dtM.Rows)//防同音字
                if (!string.IsNullOrEmpty(dr[samepyclmName].ToString()))
                {
                    // Set after both deals, so DoClass and DoClassB still placed these rows. From
                    // here FLAG 1 fixes every samepycol group member: ClassAssign turns any FLAG
                    // above 0 into Student.Flag, and AdjustClass never moves a flagged student.
                    dr["FLAG"] = 1;
                }
            foreach (DataRow dr in dtF.Rows)//防同音字
                if (!string.IsNullOrEmpty(dr[samepyclmName].ToString()))
                {
                    dr["FLAG"] = 1;
                }
            s = 10;
            // Reports 10 of 150 once dealing and group fixing are done.
            if (onDivProgress != null) { onDivProgress(n, s); }
            // Presets are processed only when OTHCOL names the easefx预设班级 column; both tables are
            // then read by that column name.
            if (Config.OTHCOL != null && Config.OTHCOL.Contains("easefx预设班级"))
            {
                // Clone copies only the schema and ItemArray only the values, so the merged table
                // is independent of dtM and dtF. GetYSClass needs every labelled student in one
                // table to count them per class.
                DataTable dtAllTmp = dtM.Clone();
                foreach (DataRow dr in dtM.Rows) dtAllTmp.Rows.Add(dr.ItemArray);
                foreach (DataRow dr in dtF.Rows) dtAllTmp.Rows.Add(dr.ItemArray);
                // Holds one row per label with its chosen class. Each table-level ChgYSClass call
                // keys its table by 序号, and the first one also keys this table by 预设班级. The
                // Rows.Find calls further on rely on both keys.
                DataTable dtYsTmp = GetYSClass(dtAllTmp, ClassNum, bgnClass);
                ChgYSClass(ref dtM, dtYsTmp, ClassNum, bgnClass);
                ChgYSClass(ref dtF, dtYsTmp, ClassNum, bgnClass);

                // FLAG 9 is what ChgYSClass writes for a labelled student it could not place.
                // Ordering by label, then class, keeps each label's failures together.
                DataRow[] failedBoys = dtM.Select("easefx预设班级<>'' and FLAG=9", "easefx预设班级,班级");
                DataRow[] failedGirls = dtF.Select("easefx预设班级<>'' and FLAG=9", "easefx预设班级,班级");
                // Male failures come first in the combined array, then female ones, each in the
                // order of its Select.
                DataRow[] failedRows = new DataRow[failedBoys.Length + failedGirls.Length];
                failedBoys.CopyTo(failedRows, 0);
                failedGirls.CopyTo(failedRows, failedBoys.Length);
                int labelNo = 0;
                foreach (DataRow failedRow in failedRows)
                {
                    // A label that parses as an integer names its class directly, so such failures
                    // are left alone; only text labels are retargeted.
                    if (int.TryParse(failedRow["easefx预设班级"].ToString(), out labelNo))
                        continue;
                    // The text label's target becomes the class the failed student already sits
                    // in, and every holder of that label in either table is moved toward it again.
                    // Example: label A targeted class 2 and a member stuck in class 4 failed, so A
                    // now targets 4 and the other A members are traded into 4 where partners
                    // allow.
                    DataRow labelRow = dtYsTmp.Rows.Find(failedRow["easefx预设班级"]);
                    if (labelRow["班级"].ToString() != failedRow["班级"].ToString())
                        labelRow["班级"] = failedRow["班级"];

                    DataRow[] labelRows = dtM.Select("easefx预设班级='" + failedRow["easefx预设班级"].ToString() + "'");
                    for (int rowIdx = 0; rowIdx < labelRows.Length; rowIdx++)
                    {
                        // The row-level overload finds partners through dtM.Rows.Find on 序号, which
                        // works because the table-level call set that key.
                        ChgYSClass(ref labelRows[rowIdx], ref dtM, dtYsTmp);
                    }
                    labelRows = dtF.Select("easefx预设班级='" + failedRow["easefx预设班级"].ToString() + "'");
                    for (int rowIdx = 0; rowIdx < labelRows.Length; rowIdx++)
                    {
                        ChgYSClass(ref labelRows[rowIdx], ref dtF, dtYsTmp);
                    }
                }
                // Both temporary tables are needed only while presets are resolved.
                dtYsTmp.Dispose();
                dtAllTmp.Dispose();
            }
            // Reports 20 of 150 after the preset step, whether or not any presets were processed.
            s+= 10;
            if (onDivProgress != null) { onDivProgress(n, s); }
            //4.把成绩信息写入班级数据结构 计算班级平均分 年级平均分 均差 交换学生
            ClassScore[] ListCLS = new ClassScore[ClassNum];
            // ListCLS, just created, holds one ClassScore per class, with index i standing for
            // class i+1. ListSSToal will hold the cached grade average per subject, which class
            // averages are measured against.
            SubjectScore[] ListSSToal = null;
            // A missing StSSToal file, a failed read or a value of another type leaves ListSSToal
            // null; the empty catch lets the division continue.
            try
            {
                //读出科目统计缓存
                object objTmp = ReadObj("StSSToal");
                if (objTmp != null)
                    ListSSToal = (SubjectScore[])objTmp;
            }
            catch
            {
            }

            // Without cached grade averages, a placeholder subject "-" with average 0 is used.
            // ClassSubjectAvg skips subjects whose grade average is 0, so only the spread of class
            // totals then drives the swaps.
            if (ListSSToal == null)
            {
                SubjectScore temp = new SubjectScore();
                temp.AvgSc = 0;
                temp.BP = 0;
                temp.ID = 0;
                temp.SubjectName = "-";
                temp.TotalSc = 0;
                ListSSToal = new SubjectScore[1] { temp };
            }

            // Grade-wide average and spread. ClassSubjectAvg replaces this object on every call,
            // so later assignments land on the newest one.
            SubjectScore ListSSGradeAvgBp = new SubjectScore();

            //5.对班级进行计算
            ScoreParts[] ListSps = new ScoreParts[1];
            // Kept sorted ascending with 99999 as a sentinel, so element 0 is the lowest rounded
            // spread seen since the last reset.
            List<double> bestBpSums = new List<double>();
            bestBpSums.Add(99999);//目前最大
            // Maps each rounded spread that did not improve on the best to how many times it has
            // come back.
            Hashtable hsBp = new Hashtable();
            // Counts non-improving rounds. Each search loop stops at 100 unless a reset sets it
            // back to 0.
            int tryCount = 0;
            // An empty or comma-only OTHSUBJECTNAME selects the plain path. Otherwise statistic
            // subjects are loaded too and balanced as a second measure. Config.OTHSUBJECTNAME must
            // not be null here.
            if (Config.OTHSUBJECTNAME.Length <= 0 || Config.OTHSUBJECTNAME.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                //把成绩信息写入班级数据结构 整数
                ClassAssign(ref ListCLS, dtF, htClass);
                // Reports progress after the female rows are loaded; dtF is always loaded before
                // dtM.
                s += 10;
                if (onDivProgress != null) { onDivProgress(n, s); }
                // Runs after the female call, so every class's Students list holds its female
                // students first. This second call keeps the lists and adds to ALLNum, FNum and
                // MNum instead of resetting them.
                ClassAssign(ref ListCLS, dtM, htClass);
                s += 10;
                if (onDivProgress != null) { onDivProgress(n, s); }
                //计算班级平均分 年级平均分 均差 
                ClassSubjectAvg(ref ListCLS, ref ListSSToal, ref ListSSGradeAvgBp);

                // One swap per round. A value below the best is recorded as the new best, and
                // three further returns of the best value end the search. Any other value
                // returning five times wipes the record and resets tryCount; every other round
                // adds to tryCount. Example: 5.2, 5.2, 5.2, 5.2 stops on the fourth round, since
                // the first 5.2 becomes the best and the next three reach a count of 3.
                while (tryCount < 100)
                {
                    // Rounding to two decimals lets repeated spreads compare equal both as
                    // Hashtable keys and against bestBpSums[0]. AdjustClass has already made the
                    // swap that produced this value.
                    double bpSum = Math.Round(AdjustClass(ref ListCLS, ref ListSSToal, ref ListSSGradeAvgBp), 2);
                    if (bpSum < bestBpSums[0])
                    {
                        // An improving value is not entered in hsBp and does not add to tryCount.
                        bestBpSums.Add(bpSum);
                        BubbleSortL(bestBpSums);
                    }
                    else
                    {
                        // Hashtable keys are boxed doubles, so equal rounded values share one
                        // counter.
                        if (!hsBp.Contains(bpSum))
                            hsBp.Add(bpSum, 1);
                        else
                            hsBp[bpSum] = Convert.ToInt32(hsBp[bpSum]) + 1;//第n次出现该差值
                        if (bpSum == bestBpSums[0])
                        {
                            // A count of 3 means the best value has now been seen four times,
                            // counting the round that set it.
                            if (Convert.ToInt32(hsBp[bpSum]) >= 3)//最好值出现3次则终止
                            {
                                //就取这个值了
                                ListSSGradeAvgBp.SubjectName = bpSum.ToString();
                                break;
                            }
                        }
                        else
                        {
                            // A worse value seen five times restarts the record from the 99999
                            // sentinel, so the limit of 100 applies afresh after each reset.
                            if (Convert.ToInt32(hsBp[bpSum]) >= 5)//比最好的大出现5次则再从最小找起
                            {
                                bestBpSums = new List<double>();
                                bestBpSums.Add(99999);//目前最大
                                hsBp.Clear();
                                tryCount = 0;
                            }
                            else
                                tryCount++;
                        }
                    }
                    // Each round advances progress by 1, whatever its outcome.
                    s += 1;
                    if (onDivProgress != null) { onDivProgress(n, s); }
                }


                //处理固定头尾数
                HandleOrdsNum(ref ListCLS, dtALL.Rows.Count);

                // HandleOrdsNum, just before, evened out each class's count of top- and
                // bottom-ranked students and fixed those students, using dtALL.Rows.Count as the
                // grade size. The search state is cleared because the fixed students change which
                // swaps are possible, and the second round cannot undo that balance.
                bestBpSums.Clear();
                bestBpSums.Add(99999);//目前最大
                hsBp.Clear();
                //计算班级平均分 年级平均分 均差 
                ClassSubjectAvg(ref ListCLS, ref ListSSToal, ref ListSSGradeAvgBp);
                // The averages were recomputed just before this, since HandleOrdsNum moved
                // students without updating them.
                tryCount = 0;
                // Second search, with the same stopping rule, on the rank-balanced classes.
                while (tryCount < 100)
                {
                    double temp = Math.Round(AdjustClass(ref ListCLS, ref ListSSToal, ref ListSSGradeAvgBp), 2);
                    if (temp < bestBpSums[0])
                    {
                        bestBpSums.Add(temp);
                        BubbleSortL(bestBpSums);
                    }
                    else
                    {
                        if (!hsBp.Contains(temp))
                            hsBp.Add(temp, 1);
                        else
                            hsBp[temp] = Convert.ToInt32(hsBp[temp]) + 1;//第n次某差值
                        if (temp == bestBpSums[0])
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 3)//最好值出现3次则终止
                            {
                                //就取这个值了
                                ListSSGradeAvgBp.SubjectName = temp.ToString();
                                break;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 5)
                            {
                                bestBpSums = new List<double>();
                                bestBpSums.Add(99999);//目前最大
                                hsBp.Clear();
                                tryCount = 0;
                            }
                            else
                                tryCount++;
                        }
                    }
                    s += 1;
                    if (onDivProgress != null) { onDivProgress(n, s); }
                }
                // Builds the score band table from every student's total, with band width
                // Config.Sparts; ListSps is replaced.
                this.ScoreParts(ListCLS, ref ListSps, Config.Sparts);

                //把班级和年级科目信息写入缓存
                WriteObj(ListCLS, "ListCLS");

                // Each structure goes to its own Base64 file in the plan folder and replaces the
                // previous run's file.
                WriteObj(ListSSToal, "ListSSToal");

                WriteObj(ListSSGradeAvgBp, "ListSSGradeAvgBp");
                WriteObj(ListSps, "ListSps");
            }
            else
            {
                // Statistic subjects: grade averages for the OTHSUBJECTNAME columns from the
                // OthStSSToal cache, and their grade-wide summary.
                SubjectScore[] OthListSSToal = null;
                SubjectScore OthListSSGradeAvgBp = new SubjectScore();
                try
                {
                    //读出科目统计缓存
                    object objTmp = ReadObj("OthStSSToal");
                    if (objTmp != null)
                        OthListSSToal = (SubjectScore[])objTmp;
                    // With easeokv of 2 or more, cached statistic averages and every matching cell
                    // of both tables are multiplied by it; a cell of 1 becomes 3 for easeokv 3, so
                    // its deviations weigh more in the combined spread. If the cache is missing,
                    // the first loop throws on the null array, the empty catch swallows the
                    // exception, and no cell is scaled.
                    if (easeokv >= 2)//成绩折算倍数
                    {
                        for (int subjIdx = 0; subjIdx < OthListSSToal.Length; subjIdx++)
                        {
                            // Totals and averages are rounded to two decimals after scaling.
                            OthListSSToal[subjIdx].TotalSc = Math.Round(OthListSSToal[subjIdx].TotalSc * easeokv, 2);
                            OthListSSToal[subjIdx].AvgSc = Math.Round(OthListSSToal[subjIdx].AvgSc * easeokv, 2);
                        }
                        for (int rowIdx = 0; rowIdx < dtM.Rows.Count; rowIdx++)
                        {
                            for (int colIdx = 0; colIdx < dtM.Columns.Count; colIdx++)
                            {
                                // A column is scaled when its name, ignoring case, is one of the
                                // comma-separated names in OTHSUBJECTNAME.
                                if (("," + Config.OTHSUBJECTNAME + ",").ToLower().IndexOf("," + dtM.Columns[colIdx].ColumnName.ToLower() + ",") >= 0)
                                {
                                    dtM.Rows[rowIdx][colIdx] = CConvert.ToDouble(dtM.Rows[rowIdx][colIdx]) * easeokv;
                                }
                            }
                        }
                        // Female cells are scaled with the same name test as the male ones.
                        for (int rowIdx = 0; rowIdx < dtF.Rows.Count; rowIdx++)
                        {
                            for (int colIdx = 0; colIdx < dtF.Columns.Count; colIdx++)
                            {
                                if (("," + Config.OTHSUBJECTNAME + ",").ToLower().IndexOf("," + dtF.Columns[colIdx].ColumnName.ToLower() + ",") >= 0)
                                {
                                    dtF.Rows[rowIdx][colIdx] = CConvert.ToDouble(dtF.Rows[rowIdx][colIdx]) * easeokv;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                //把成绩信息写入班级数据结构 浮点
                ClassAssign2(ref ListCLS, dtF, htClass);
                // Reports progress after the female rows are loaded. ClassAssign2 also builds each
                // class's OthSubjects and OthSubjectsNum arrays, which the five-argument
                // ClassSubjectAvg and AdjustClass need.
                s += 10;
                if (onDivProgress != null) { onDivProgress(n, s); }
                ClassAssign2(ref ListCLS, dtM, htClass);
                s += 10;
                if (onDivProgress != null) { onDivProgress(n, s); }

                //计算班级平均分 年级平均分 均差 
                ClassSubjectAvg(ref ListCLS, 
                    ref ListSSToal,
                    ref OthListSSToal,
                    ref ListSSGradeAvgBp,
                    ref OthListSSGradeAvgBp);

                // Same stopping rule as the plain path, but the value adds the statistic spreads
                // to the regular ones. AdjustClass itself records the split in the two SubjectName
                // fields.
                while (tryCount < 100)
                {
                    double temp = Math.Round(AdjustClass(ref ListCLS,
                    ref ListSSToal,
                    ref OthListSSToal,
                    ref ListSSGradeAvgBp,
                    ref OthListSSGradeAvgBp), 2);
                    if (temp < bestBpSums[0])
                    {
                        bestBpSums.Add(temp);
                        BubbleSortL(bestBpSums);
                    }
                    else
                    {
                        if (!hsBp.Contains(temp))
                            hsBp.Add(temp, 1);
                        else
                            hsBp[temp] = Convert.ToInt32(hsBp[temp]) + 1;//第n次出现该差值
                        if (temp == bestBpSums[0])
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 3)//最好值出现3次则终止
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 5)
                            {
                                bestBpSums = new List<double>();
                                bestBpSums.Add(99999);//目前最大
                                hsBp.Clear();
                                tryCount = 0;
                            }
                            else
                                tryCount++;
                        }
                    }
                    s += 1;
                    if (onDivProgress != null) { onDivProgress(n, s); }
                }
                //处理固定头尾数
                HandleOrdsNum(ref ListCLS, dtALL.Rows.Count);

                // HandleOrdsNum, just before, balanced and fixed the top- and bottom-ranked
                // students, so the search state restarts for the second round.
                bestBpSums.Clear();
                bestBpSums.Add(99999);//目前最大
                hsBp.Clear();
                tryCount = 0;
                // This path has an extra progress step here; either way the count is forced to 140
                // at the end.
                s += 10;
                if (onDivProgress != null) { onDivProgress(n, s); }
                //计算班级平均分 年级平均分 均差 
                ClassSubjectAvg(ref ListCLS, 
                    ref ListSSToal,
                    ref OthListSSToal,
                    ref ListSSGradeAvgBp,
                    ref OthListSSGradeAvgBp);
                // Second search on the rank-balanced classes, with the same stopping rule.
                while (tryCount < 100)
                {
                    double temp = Math.Round(AdjustClass(ref ListCLS,
                    ref ListSSToal,
                    ref OthListSSToal,
                    ref ListSSGradeAvgBp,
                    ref OthListSSGradeAvgBp), 2);
                    if (temp < bestBpSums[0])
                    {
                        bestBpSums.Add(temp);
                        BubbleSortL(bestBpSums);
                    }
                    else
                    {
                        if (!hsBp.Contains(temp))
                            hsBp.Add(temp, 1);
                        else
                            hsBp[temp] = Convert.ToInt32(hsBp[temp]) + 1;//第n次出现该差值
                        if (temp == bestBpSums[0])
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 3)//最好值出现3次则终止
                            {

                                break;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(hsBp[temp]) >= 5)
                            {
                                bestBpSums = new List<double>();
                                bestBpSums.Add(99999);//目前最大
                                hsBp.Clear();
                                tryCount = 0;
                            }
                            else
                                tryCount++;
                        }
                    }
                    s += 1;
                    if (onDivProgress != null) { onDivProgress(n, s); }
                }
                // Score bands use the totals of all students, as on the plain path.
                this.ScoreParts(ListCLS, ref ListSps, Config.Sparts);

                //把班级和年级科目信息写入缓存
                WriteObj(ListCLS, "ListCLS");
                WriteObj(ListSSToal, "ListSSToal");
                WriteObj(ListSSGradeAvgBp, "ListSSGradeAvgBp");
                // OthListSSToal stays null when no OthStSSToal cache was read, and its file is
                // then not written.
                if (OthListSSToal != null)
                    WriteObj(OthListSSToal, "OthListSSToal");
                WriteObj(OthListSSGradeAvgBp, "OthListSSGradeAvgBp");
                WriteObj(ListSps, "ListSps");

            }
            // Forces the count to 140, however many search rounds ran.
            s = 140;
            if (onDivProgress != null) { onDivProgress(n, s); }

            //输出班级表到缓存

            ListSSGradeAvgBp = WriteClassAvgTable(ListCLS, ListSSToal, ListSSGradeAvgBp);

            // WriteClassAvgTable, called just before, cached the per-class summary table and the
            // largest class-average gaps, and returned the grade summary unchanged. This report
            // brings progress to 150 of 150.
            s += 10;
            if (onDivProgress != null) { onDivProgress(n, s); }
        }

        /// <summary>
        /// Builds the class summary cached as dtAdvScores: one row per class with averages and head
        /// counts, then a grade-average row and a largest-gap row. Without subjects it holds head
        /// counts and a 总计 row instead. ListCLS[0] defines the columns, so it needs Subjects, at
        /// least one student and, when ranks exist, FirstOrds and LastOrds. Returns
        /// ListSSGradeAvgBp as given.
        /// </summary>
        private SubjectScore WriteClassAvgTable(ClassScore[] ListCLS, SubjectScore[] ListSSToal, SubjectScore ListSSGradeAvgBp)
        {
            List<SubjectScore> ListMaxAvgBp = new List<SubjectScore>();
            // Skipped for an empty array, which leaves ListMaxAvgBp empty.
            if (ListCLS.Length > 0)
            {
                // One slot per subject, plus a last slot for the class total average. Example:
                // class averages 80.5, 78.0 and 82.25 leave max 82.25 and min 78.0, a gap of 4.25.
                double[] maxAvg = new double[ListCLS[0].Subjects.Length + 1];
                double[] minAvg = new double[ListCLS[0].Subjects.Length + 1];
                for (int subjIdx = 0; subjIdx < maxAvg.Length; subjIdx++)
                {
                    // Starting extremes: a class average of 0 never raises a maximum, and any
                    // average below 99999 lowers the minimum.
                    maxAvg[subjIdx] = 0;
                    minAvg[subjIdx] = 99999;
                }
                SubjectScore ssc1 = new SubjectScore();
                for (int subjIdx = 0; subjIdx < ListCLS[0].Subjects.Length; subjIdx++)
                {
                    ssc1 = new SubjectScore();
                    ssc1.SubjectName = ListCLS[0].Subjects[subjIdx].SubjectName;
                    ssc1.BP = 0;
                    ListMaxAvgBp.Add(ssc1);
                }
                ssc1 = new SubjectScore();
                // The total entry is appended last, matching the last slot of maxAvg and minAvg.
                ssc1.SubjectName = "总成绩";
                ssc1.BP = 0;
                ListMaxAvgBp.Add(ssc1);
                for (int classIdx = 0; classIdx < ListCLS.Length; classIdx++)
                {
                    for (int subjIdx = 0; subjIdx < ListCLS[classIdx].Subjects.Length; subjIdx++)
                    {
                        if (ListCLS[classIdx].Subjects[subjIdx].AvgSc > maxAvg[subjIdx]) //最大均分
                            maxAvg[subjIdx] = ListCLS[classIdx].Subjects[subjIdx].AvgSc;
                        if (ListCLS[classIdx].Subjects[subjIdx].AvgSc < minAvg[subjIdx])//最小均分
                            minAvg[subjIdx] = ListCLS[classIdx].Subjects[subjIdx].AvgSc;
                    }
                    // The total average goes into the slot after the subjects, indexed by the
                    // subject count.
                    if (ListCLS[classIdx].AvgSc > maxAvg[ListCLS[classIdx].Subjects.Length])//总分最大均分
                        maxAvg[ListCLS[classIdx].Subjects.Length] = ListCLS[classIdx].AvgSc;
                    if (ListCLS[classIdx].AvgSc < minAvg[ListCLS[classIdx].Subjects.Length])//总分最小均分
                        minAvg[ListCLS[classIdx].Subjects.Length] = ListCLS[classIdx].AvgSc;
                }
                //写入班级均分差额统计表
                for (int subjIdx = 0; subjIdx < maxAvg.Length - 1; subjIdx++)
                {
                    SubjectScore ssc2 = new SubjectScore();
                    // Reading, changing and storing back keeps the update whether SubjectScore is
                    // a class or a struct; setting BP through the list indexer would not compile
                    // for a struct.
                    ssc2 = ListMaxAvgBp[subjIdx];
                    ssc2.BP = Math.Round(maxAvg[subjIdx] - minAvg[subjIdx], 2);
                    ListMaxAvgBp[subjIdx] = ssc2;
                }
                //总分差额
                SubjectScore ssc3 = new SubjectScore();
                ssc3 = ListMaxAvgBp[ListMaxAvgBp.Count - 1];
                ssc3.BP = Math.Round(maxAvg[maxAvg.Length - 1] - minAvg[minAvg.Length - 1], 2);
                ListMaxAvgBp[ListMaxAvgBp.Count - 1] = ssc3;
            }

            //班级成绩数据表
            DataTable dtCLS = new DataTable();
            // A first subject named "-" is the placeholder ClassAssign sets when SUBJECTNAME is
            // empty, so this branch is taken only when real subjects exist.
            if (ListCLS[0].Subjects[0].SubjectName != "-")
            {
                dtCLS.Columns.Add(new DataColumn("班级", System.Type.GetType("System.String")));
                dtCLS.Columns.Add(new DataColumn("总成绩", System.Type.GetType("System.Double")));
                // Subject columns follow the total, in the Subjects order of the first class.
                SubjectScore[] subjArr = ListCLS[0].Subjects;//遍历普通科目
                if (subjArr != null && subjArr.Length != 0)
                {
                    for (int x = 0; x < subjArr.Length; x++)
                    {
                        dtCLS.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.Double")));
                    }
                }

                dtCLS.Columns.Add(new DataColumn("总人数", System.Type.GetType("System.Int32")));
                dtCLS.Columns.Add(new DataColumn("男生数", System.Type.GetType("System.Int32")));
                dtCLS.Columns.Add(new DataColumn("女生数", System.Type.GetType("System.Int32")));
                // Statistic subjects contribute count columns only, typed as text.
                SubjectScore[] subjsttArr = ListCLS[0].OthSubjects;//遍历统计科目
                if (subjsttArr != null && subjsttArr.Length != 0)
                {
                    for (int x = 0; x < subjsttArr.Length; x++)
                    {
                        // The "obnotix" marker is stripped from statistic subject names for
                        // display. Two names that differ only by the marker share one 人数 column.
                        if (!dtCLS.Columns.Contains(subjsttArr[x].SubjectName.Replace("obnotix", "") + "人数"))
                            dtCLS.Columns.Add(new DataColumn(subjsttArr[x].SubjectName.Replace("obnotix", "") + "人数", System.Type.GetType("System.String")));
                    }
                }
                //对班级名次进行处理
                bool hasRanks = ListCLS[0].Students[0].TotalOrder == 0 ? false : true;

                // Rank columns are added only when the first student of the first class has a
                // nonzero TotalOrder; TotalOrder stays 0 when the input lacks a TOTALORDER column.
                // Titles come from HandleOrdsNum, such as 前6人 and 后6人 for six classes.
                if (hasRanks)
                {
                    dtCLS.Columns.Add(new DataColumn(ListCLS[0].FirstOrds[0].Title, System.Type.GetType("System.Int32")));
                    dtCLS.Columns.Add(new DataColumn(ListCLS[0].LastOrds[0].Title, System.Type.GetType("System.Int32")));
                }

                int TotalNum = 0;
                int FNum = 0;
                int MNum = 0;


                // SSttToTal gathers the grade-wide sum of each statistic count. Its entries are
                // named like the class columns so the grade row can match them by name.
                SubjectScore[] SSttToTal = null;
                //复制统计科目均分表
                if (ListCLS[0].OthSubjectsNum != null)
                {
                    SSttToTal = new SubjectScore[ListCLS[0].OthSubjectsNum.Length];
                    for (int subjIdx = 0; subjIdx < SSttToTal.Length; subjIdx++)
                    {
                        SSttToTal[subjIdx].SubjectName = ListCLS[0].OthSubjectsNum[subjIdx].SubjectName.Replace("obnotix", "") + "人数";
                        SSttToTal[subjIdx].TotalSc = 0;
                    }
                }
                //写入班级均分
                for (int classIdx = 0; classIdx < ListCLS.Length; classIdx++)
                {
                    // One row per class, in array order; 班级 shows the internal class number ID,
                    // which starts at 1.
                    DataRow newrow = dtCLS.NewRow();
                    newrow["班级"] = ListCLS[classIdx].ID.ToString();
                    newrow["总成绩"] = ListCLS[classIdx].AvgSc;
                    for (int subjIdx = 0; subjIdx < ListCLS[classIdx].Subjects.Length; subjIdx++)
                    {
                        newrow[ListCLS[classIdx].Subjects[subjIdx].SubjectName] = ListCLS[classIdx].Subjects[subjIdx].AvgSc;
                    }
                    newrow["总人数"] = ListCLS[classIdx].ALLNum;
                    newrow["男生数"] = ListCLS[classIdx].MNum;
                    newrow["女生数"] = ListCLS[classIdx].FNum;
                    // Statistic counts come from OthSubjectsNum, the number of students with a
                    // value above 0 as counted by ClassSubjectAvg, and are written as text.
                    if (ListCLS[classIdx].OthSubjects != null)
                    {
                        for (int subjIdx = 0; subjIdx < ListCLS[classIdx].OthSubjectsNum.Length; subjIdx++)
                        {
                            double othCount = ListCLS[classIdx].OthSubjectsNum[subjIdx].TotalSc;
                            newrow[ListCLS[classIdx].OthSubjectsNum[subjIdx].SubjectName.Replace("obnotix", "") + "人数"] = othCount.ToString();
                            // Running grade-wide sum of each statistic count.
                            SSttToTal[subjIdx].TotalSc += othCount;
                        }
                    }
                    if (hasRanks)
                    {
                        newrow[ListCLS[classIdx].FirstOrds[0].Title] = ListCLS[classIdx].FirstOrds[0].Num;
                        newrow[ListCLS[classIdx].LastOrds[0].Title] = ListCLS[classIdx].LastOrds[0].Num;
                    }
                    dtCLS.Rows.Add(newrow);
                    // Head counts are summed for the grade row.
                    TotalNum += ListCLS[classIdx].ALLNum;
                    FNum += ListCLS[classIdx].FNum;
                    MNum += ListCLS[classIdx].MNum;
                }
                //对统计科目处理 结束
                //写入年级均分
                if (ListSSToal != null)
                {
                    // Grade row: 总成绩 takes the grade average of per-student totals, and each
                    // subject takes its cached grade average. Names without a column, such as the
                    // "-" placeholder, are skipped.
                    DataRow newrow = dtCLS.NewRow();
                    newrow["班级"] = "年级均分";
                    newrow["总成绩"] = ListSSGradeAvgBp.AvgSc;
                    for (int subjIdx = 0; subjIdx < ListSSToal.Length; subjIdx++)
                    {
                        if (dtCLS.Columns.Contains(ListSSToal[subjIdx].SubjectName))
                            newrow[ListSSToal[subjIdx].SubjectName] = ListSSToal[subjIdx].AvgSc;
                    }
                    // Head counts here are the sums over classes, not values from the cache.
                    newrow["总人数"] = TotalNum;
                    newrow["男生数"] = MNum;
                    newrow["女生数"] = FNum;
                    if (SSttToTal != null && SSttToTal.Length != 0)
                    {
                        for (int subjIdx = 0; subjIdx < SSttToTal.Length; subjIdx++)
                        {
                            if (dtCLS.Columns.Contains(SSttToTal[subjIdx].SubjectName))
                                newrow[SSttToTal[subjIdx].SubjectName] = SSttToTal[subjIdx].TotalSc;
                        }
                    }
                    dtCLS.Rows.Add(newrow);
                }
                //写入最大均差
                if (ListMaxAvgBp != null)
                {
                    // Largest-gap row: the total gap goes under 总成绩 and each subject's gap under
                    // its own column. The last entry, named 总成绩, matches that column and writes
                    // the same value again.
                    DataRow newrow = dtCLS.NewRow();
                    newrow["班级"] = "最大均差";

                    newrow["总成绩"] = ListMaxAvgBp[ListMaxAvgBp.Count - 1].BP;
                    for (int subjIdx = 0; subjIdx < ListMaxAvgBp.Count; subjIdx++)
                    {
                        if (dtCLS.Columns.Contains(ListMaxAvgBp[subjIdx].SubjectName))
                            newrow[ListMaxAvgBp[subjIdx].SubjectName] = ListMaxAvgBp[subjIdx].BP;
                    }
                    dtCLS.Rows.Add(newrow);
                }
            }
            else//全移除班没有科目
            {
                // Layout without subjects: no averages, only identity, head counts and statistic
                // counts.
                if (!dtCLS.Columns.Contains("班级"))
                    dtCLS.Columns.Add(new DataColumn("班级", System.Type.GetType("System.String")));
                if (!dtCLS.Columns.Contains("总人数"))
                    dtCLS.Columns.Add(new DataColumn("总人数", System.Type.GetType("System.Int32")));
                if (!dtCLS.Columns.Contains("男生数"))
                    dtCLS.Columns.Add(new DataColumn("男生数", System.Type.GetType("System.Int32")));
                if (!dtCLS.Columns.Contains("女生数"))
                    dtCLS.Columns.Add(new DataColumn("女生数", System.Type.GetType("System.Int32")));
                // Statistic columns are named as in the subject layout: obnotix is removed and 人数
                // is appended.
                SubjectScore[] subjsttArr = ListCLS[0].OthSubjects;//遍历统计科目
                if (subjsttArr != null && subjsttArr.Length != 0)
                {
                    for (int x = 0; x < subjsttArr.Length; x++)
                    {
                        if (!dtCLS.Columns.Contains(subjsttArr[x].SubjectName.Replace("obnotix", "") + "人数"))
                            dtCLS.Columns.Add(new DataColumn(subjsttArr[x].SubjectName.Replace("obnotix", "") + "人数", System.Type.GetType("System.String")));
                    }
                }
                int TotalNum = 0;
                int FNum = 0;
                int MNum = 0;
                SubjectScore[] SSttToTal = null;
                //复制统计科目均分表
                if (ListCLS[0].OthSubjectsNum != null)
                {
                    SSttToTal = new SubjectScore[ListCLS[0].OthSubjectsNum.Length];
                    for (int subjIdx = 0; subjIdx < SSttToTal.Length; subjIdx++)
                    {
                        SSttToTal[subjIdx].SubjectName = ListCLS[0].OthSubjectsNum[subjIdx].SubjectName.Replace("obnotix", "") + "人数";
                        SSttToTal[subjIdx].TotalSc = 0;
                    }
                }
                //写入班级均分
                for (int classIdx = 0; classIdx < ListCLS.Length; classIdx++)
                {
                    DataRow newrow = dtCLS.NewRow();
                    newrow["班级"] = ListCLS[classIdx].ID.ToString();
                    newrow["总人数"] = ListCLS[classIdx].ALLNum;
                    newrow["男生数"] = ListCLS[classIdx].MNum;
                    newrow["女生数"] = ListCLS[classIdx].FNum;
                    if (ListCLS[classIdx].OthSubjects != null)
                    {
                        for (int subjIdx = 0; subjIdx < ListCLS[classIdx].OthSubjectsNum.Length; subjIdx++)
                        {
                            double othCount = ListCLS[classIdx].OthSubjectsNum[subjIdx].TotalSc;
                            newrow[ListCLS[classIdx].OthSubjectsNum[subjIdx].SubjectName.Replace("obnotix", "") + "人数"] = othCount.ToString();
                            SSttToTal[subjIdx].TotalSc += othCount;
                        }
                    }
                    dtCLS.Rows.Add(newrow);
                    TotalNum += ListCLS[classIdx].ALLNum;
                    FNum += ListCLS[classIdx].FNum;
                    MNum += ListCLS[classIdx].MNum;
                }
                //对统计科目处理 结束
                //写入总计
                DataRow newrow1 = dtCLS.NewRow();
                // The closing 总计 row sums head counts and statistic counts over all classes.
                newrow1["班级"] = "总计";
                newrow1["总人数"] = TotalNum;
                newrow1["男生数"] = MNum;
                newrow1["女生数"] = FNum;
                if (SSttToTal != null)
                {
                    for (int subjIdx = 0; subjIdx < SSttToTal.Length; subjIdx++)
                    {
                        newrow1[SSttToTal[subjIdx].SubjectName] = SSttToTal[subjIdx].TotalSc;
                    }
                }
                dtCLS.Rows.Add(newrow1);
            }
            // Both results go to the plan folder; WriteXML disposes dtCLS after writing it.
            WriteObj(ListMaxAvgBp, "ListMaxAvgBp");
            WriteXML(dtCLS, "dtAdvScores");
            return ListSSGradeAvgBp;
        }

        /// <summary>
        /// 把文件(夹)删除到回收站
        /// </summary>
        /// <param name="path"> 文件(夹)路径 </param>
        /// <returns> 返回0代表成功，非0代表出错 </returns>
        public static int DeleteToRecycleBin(string path)
        {
            // The shell reads pFrom as a list of paths ended by an empty entry, hence the two NUL
            // characters appended to the path. pTo stays null because a delete has no target, and
            // hwnd stays zero.
            _SHFILEOPSTRUCT shf = new _SHFILEOPSTRUCT();
            //初始化操作结构
            shf.wFunc = FO_DELETE;
            //要删除的文件路径
            shf.pFrom = path + '\0' + '\0';
            //删除操作无目标路径
            shf.pTo = null;
            //可撤销、不确认、不显示进度、不报错
            shf.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION | FOF_SILENT | FOF_NOERRORUI;
            // The flags send the item to the Recycle Bin without any dialog or progress window, so
            // failures show up only in this return value.
            return SHFileOperation(ref shf);
        }

        /// <summary>
        /// 写入缓存文件
        /// </summary>
        /// <param name="dt">内存表变量</param>
        /// <param name="FileName">文件名不含扩展名</param>
        public void WriteXML(DataTable dt, string FileName)
        {
            // Stores the file in the plan folder.
            WriteXML(dt, FileName, true);
        }

        /// <summary>
        /// 写入缓存文件
        /// </summary>
        /// <param name="dt">内存表变量</param>
        /// <param name="FileName">文件名不含扩展名</param>
        /// <param name="itemPath">是否按方案编号存放</param>
        public void WriteXML(DataTable dt, string FileName, bool itemPath)
        {
            {
                // Stores dt as XML with its schema, either in the plan folder (itemPath true) or
                // directly in Config.dataPath. A null table writes nothing. Otherwise the table is
                // renamed and disposed, so the caller must not use it afterwards.
                var FPath = "";
                var FFile = "";
                if (dt != null)
                {
                    if (itemPath)
                        FFile = getDataPath(FileName, out FPath);//方案缓存文件夹
                    else
                    {
                        FPath = this.Config.dataPath;
                        FFile = FPath + "\\" + FileName;
                    }

                    // The folder is created on demand, since the plan folder does not exist before
                    // its first write.
                    if (!Directory.Exists(FPath))
                        Directory.CreateDirectory(FPath);
                    // DataTable.WriteXml needs a table name. The obnotix_ prefix plus the file
                    // name supplies one and replaces any name the caller set.
                    dt.TableName = "obnotix_" + FileName;
                    // WriteSchema embeds the column types, so ReadXML gets doubles and ints back
                    // rather than text.
                    dt.WriteXml(FFile, XmlWriteMode.WriteSchema);//写XML，含表结构
                    dt.Dispose();
                }
            }

        }

        /// <summary>
        /// 读取缓存文件
        /// </summary>
        /// <param name="FileName">文件全名含扩展名如:aa.xml,aa.dat</param>
        /// <returns></returns>
        public DataTable ReadXML(string FileName)
        {
            // Reads from the plan folder.
            return ReadXML(FileName, true);
        }
        /// <summary>
        /// 读取缓存文件
        /// </summary>
        /// <param name="FileName">文件全名含扩展名如:aa.xml,aa.dat</param>
        /// <param name="itemPath">是否是方案目录</param>
        /// <returns></returns>
        public DataTable ReadXML(string FileName, bool itemPath)
        {
            {
                // Returns null when the file is missing; otherwise returns a new table filled from
                // the XML and its inline schema. FileName is used as given, so it must match the
                // name passed to WriteXML, which adds no extension.
                DataTable dt = new DataTable();
                string FPath = "";
                string FFile = "";
                if (itemPath)
                    FFile = getDataPath(FileName, out FPath);//如果是测验方案数据,缓存文件夹，考虑方案编号,方便一卡通更换方案时,切换不同的分析
                else
                {
                    FPath = this.Config.dataPath;
                    FFile = FPath + "\\" + FileName;
                }
                if (File.Exists(FFile))
                {
                    dt.ReadXml(FFile);
                    return dt;
                }
                else
                    return null;
            }

        }

        /// <summary>
        /// 返回缓存文件路径(含文件名)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string getDataPath(string filename, out string filepath)
        {
            // The result is dataPath\{Master.id}\filename, joined with backslashes, and the out
            // value is the folder alone. Example: dataPath C:\cache and id 12 give
            // C:\cache\12\dtAdvScores. With filename "" the result ends in a backslash; ClearF()
            // uses only the folder.
            filepath = Config.dataPath;
            filepath = filepath + "\\" + Master.id.ToString();
            return filepath + "\\" + filename;
        }

        /// <summary>
        /// 把集合类写入缓存
        /// </summary>
        /// <param name="obj">引用类型对象</param>
        /// <param name="FileName">方案目录下的文件名</param>
        public void WriteObj(object obj, string FileName)
        {
            // Stores the object in the plan folder.
            WriteObj(obj, FileName, true);
        }

        /// <summary>
        /// 把集合类写入缓存
        /// </summary>
        /// <param name="obj">引用类型对象</param>
        /// <param name="FileName">缓存目录下的文件名</param>
        /// <param name="itemPath">是否是方案目录</param>
        public void WriteObj(object obj, string FileName, bool itemPath)
        {

            {

                // Serializes obj with BinaryFormatter, converts the bytes to Base64 and writes
                // that text, replacing any existing file. obj and everything it references must be
                // serializable, or Serialize throws before the file is opened.
                string FPath = "";
                string FFile = "";
                if (itemPath)
                    FFile = getDataPath(FileName, out FPath);//如果是测验方案数据,缓存文件夹，考虑方案编号,方便一卡通更换方案时,切换不同的分析
                else
                {
                    FPath = this.Config.dataPath;
                    FFile = FPath + "\\" + FileName;
                }
                // Creates the plan folder on first write.
                if (!Directory.Exists(FPath))
                    Directory.CreateDirectory(FPath);
                IFormatter iform = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                Stream mem = new MemoryStream();
                iform.Serialize(mem, obj);
                // Rewinding lets Read copy from the first byte. A MemoryStream returns all
                // requested bytes in one Read, so the buffer is filled completely.
                mem.Seek(0, System.IO.SeekOrigin.Begin);
                byte[] binaryData = new byte[mem.Length];
                mem.Read(binaryData, 0, binaryData.Length);
                string ss = Convert.ToBase64String(binaryData);
                // Base64 is plain ASCII, so GB2312 writes it byte for byte; ReadObj reads with the
                // same encoding.
                StreamWriter sw = new StreamWriter(FFile, false, Encoding.GetEncoding("GB2312"));
                sw.Write(ss);
                sw.Close();
            }
        }

        /// <summary>
        /// 读缓存类文件
        /// </summary>
        /// <param name="FileName">文件全名含扩展名如:aa.xml,aa.dat</param>
        /// <returns></returns>
        public object ReadObj(string FileName)
        {
            // Reads from the plan folder.
            return ReadObj(FileName, true);

        }
        /// <summary>
        /// 读缓存类文件
        /// </summary>
        /// <param name="FileName">文件名不含扩展名如“xx”</param>
        /// <param name="itemPath">是否是方案目录</param>
        /// <returns></returns>
        public object ReadObj(string FileName, bool itemPath)
        {
            {

                // Reverses WriteObj: the file text is turned back into bytes through Base64, then
                // deserialized with BinaryFormatter. Returns null only when the file is missing.
                // Callers cast the result, as doClassDiv does with SubjectScore[].
                string FPath = "";
                string FFile = "";
                if (itemPath)
                    FFile = getDataPath(FileName, out FPath);//如果是测验方案数据,缓存文件夹，考虑方案编号,方便一卡通更换方案时,切换不同的分析
                else
                {
                    FPath = this.Config.dataPath;
                    FFile = FPath + "\\" + FileName;
                }
                if (!File.Exists(FFile))
                    return null;
                StreamReader sr = new StreamReader(FFile, Encoding.GetEncoding("GB2312"));
                string sStr = sr.ReadToEnd();
                // The reader is closed once the text is in memory, so the file is released even
                // when the text below is not Base64.
                sr.Close();
                // Throws FormatException when the file does not hold valid Base64 text.
                byte[] binaryData = Convert.FromBase64String(sStr);
                Stream mem = new MemoryStream(binaryData);
                IFormatter iform = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                if (iform != null && mem != null)
                    return iform.Deserialize(mem);
                else
                    return null;
            }

        }

        #region 清理文件
        /// <summary>
        /// 清除文件夹(包括子文件)
        /// </summary>
        /// <param name="Minutes"></param>
        /// <param name="FPath"></param>
        protected void ClearF(int Minutes, string FPath)
        {
            // Deletes, folder by folder and recursively, every file last written more than Minutes
            // ago. Folders are left in place for ClearEmptyFolder. A missing folder is ignored.
            string[] FArr = null;
            if (!System.IO.Directory.Exists(FPath)) return;
            FArr = System.IO.Directory.GetFiles(FPath);
            DeleteOldFiles(Minutes, FArr);
            // Subfolders are handled after the folder's own files.
            string[] FPArr = System.IO.Directory.GetDirectories(FPath);
            if (FPArr != null && FPArr.Length != 0)
            {
                foreach (string fx in FPArr)
                {
                    ClearF(Minutes, fx);
                }
            }
        }

        /// <summary>
        /// 清除空文件夹(不包括子文件)
        /// </summary>
        /// <param name="FPath"></param>
        protected void ClearEmptyFolder(string FPath)
        {
            // Removes empty folders bottom-up. Children are handled first, so a parent left
            // holding only empty subfolders is removed in the same pass. Config.dataPath itself is
            // never deleted.
            if (!Directory.Exists(FPath)) return;
            string[] strSubPathArr = System.IO.Directory.GetDirectories(FPath);

            if (strSubPathArr != null && strSubPathArr.Length != 0)
            {
                foreach (string fx in strSubPathArr)
                {
                    ClearEmptyFolder(fx);
                }
            }
            if (!Directory.Exists(FPath)) return;
            // Files and subfolders are listed again after the children were handled, so subfolders
            // deleted by the recursion no longer count.
            string[] FArr = System.IO.Directory.GetFiles(FPath);
            strSubPathArr = System.IO.Directory.GetDirectories(FPath);
            if (FArr != null && FArr.Length == 0 && strSubPathArr != null && strSubPathArr.Length == 0 && FPath != Config.dataPath) System.IO.Directory.Delete(FPath);

        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="mArr"></param>
        protected void DeleteOldFiles(int minutes, string[] mArr)
        {
            // Deletes each listed file last written more than minutes ago. For each deletion it
            // appends to Datalog.txt in Config.dataPath a start marker, the path, the write time,
            // an end marker and a blank line. With minutes 0, any file written before the current
            // moment qualifies.
            if (mArr == null) return;
            StreamWriter sw = new StreamWriter(Config.dataPath + "\\Datalog.txt", true, Encoding.GetEncoding("GB2312"));
            try
            {
                foreach (string mFile in mArr)
                {
                    // Example: minutes 60 deletes a file last written 61 minutes ago and keeps one
                    // written 59 minutes ago.
                    if ((System.DateTime.Now - System.IO.File.GetLastWriteTime(mFile)).TotalMinutes > minutes)
                    {
                        sw.WriteLine("<%--");
                        sw.WriteLine(mFile);
                        sw.WriteLine(System.IO.File.GetLastWriteTime(mFile).ToString());
                        sw.WriteLine("--%>");
                        sw.WriteLine("");
                        // The record is written before the delete, so a delete that throws still
                        // leaves its record; finally closes the log either way.
                        File.Delete(mFile);
                    }
                }
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// 清除缓存目录下的某特定目录
        /// </summary>
        /// <param name="subFPath"></param>
        public void ClearSpecF(string subFPath)
        {
            // Deletes every file under dataPath\subFPath regardless of age, then removes the
            // folders left empty.
            ClearF(0, Config.dataPath + "\\" + subFPath);
            ClearEmptyFolder(Config.dataPath + "\\" + subFPath);
        }
        /// <summary>
        /// 清除缓存目录下的某特定目录
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="subFPath"></param>
        public void ClearSpecF(int minutes, string subFPath)
        {
            // Same as the one-argument overload, except that only files older than minutes are
            // deleted.
            ClearF(minutes, Config.dataPath + "\\" + subFPath);
            ClearEmptyFolder(Config.dataPath + "\\" + subFPath);
        }
        /// <summary>
        /// 清除当前方案的缓存
        /// </summary>
        public void ClearF()
        {
            string fpath = "";
            // Only the folder from the out value is used: the current plan's folder
            // dataPath\{Master.id}. It is emptied, then removed if nothing is left in it.
            getDataPath("", out fpath);//如果是测验方案数据,缓存文件夹，考虑方案编号,方便一卡通更换方案时,切换不同的分析
            ClearF(0, fpath);
            ClearEmptyFolder(fpath);
        }
        #endregion

        #region 基本处理方法
        /// <summary>
        /// Maps a column name to a .NET type name: any name containing easefx, plus 姓名 and 性别, is
        /// text, and every other column, scores included, is a double.
        /// </summary>
        public string GetDataType(string fieldname)
        {
            if (fieldname.Contains("easefx"))
                return "System.String";
            switch (fieldname)
            {
                case "姓名":
                case "性别":
                    return "System.String";
                default:
                    return "System.Double";
            }
        }

        /// <summary>
        /// 男生班级操作 各班必须等于分班数
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ClassNum">分班总数</param>
        /// <param name="htClass">班级同拼音计数哈希表</param>
        public void DoClass(ref DataTable dt, int ClassNum, ref Hashtable[] htClass)
        {
            // Deals dt's rows into classes 1..ClassNum, writing the number into 班级 and leaving
            // FLAG 1 rows as they are. The order runs back and forth: with 3 classes it is 1, 2,
            // 3, 3, 2, 1, 1, 2, 3. A row whose samepycol key is already counted in the current
            // class is swapped with a later row or traded with an earlier one.
            IList<Obnotix_StuAll> Lst = new ORConvertImpl<Obnotix_StuAll>().ToEntityList(dt);

            for (int rowIdx = 0; rowIdx < Lst.Count; rowIdx++)
                Lst[rowIdx].RowIdx = rowIdx;
            // curClass and step give the position and direction of the deal; step flips at either
            // end.
            int curClass = 1;//第一班
            int step = 1;//前向1,后向是-1
            // The array is created only on the first call. DoClassB reuses it, so both sexes share
            // the counts.
            if (htClass == null || htClass.Length == 0)
            {
                htClass = new Hashtable[ClassNum];
                for (int classIdx = 0; classIdx < ClassNum; classIdx++)
                {
                    htClass[classIdx] = new Hashtable();
                }
            }
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                // FLAG 1 rows keep their class and do not advance curClass.
                if (CConvert.ToInt32(dt.Rows[n]["FLAG"]) == 1)
                    continue;
                //班级递增或递减
                if (curClass > ClassNum)//固定班级如果等于总班级 下次就减
                {
                    // Past the last class the same class is dealt again and the direction turns,
                    // which gives the doubled 3, 3 and 1, 1 in the order.
                    curClass = ClassNum;
                    step = -1;
                }
                else if (curClass < 1)//固定班级如果等于1 下次就加
                {
                    curClass = 1;
                    step = 1;
                }
                bool HandleDone = false;
                // A row with a samepycol key claims the current class when the class has no such
                // key or has it at count 0; the key is then counted as 1.
                if (!string.IsNullOrEmpty(dt.Rows[n][samepyclmName].ToString()))
                {
                    if (!htClass[curClass - 1].Contains(dt.Rows[n][samepyclmName].ToString()))//本班尚无同音名字
                    {
                        htClass[curClass - 1].Add(dt.Rows[n][samepyclmName].ToString(), 1);//登记 此法也可添加防止无班的问题
                    }
                    else if (CConvert.ToInt32(htClass[curClass - 1][dt.Rows[n][samepyclmName].ToString()]) == 0)//防止无班的问题
                    {
                        htClass[curClass - 1][dt.Rows[n][samepyclmName].ToString()] = 1;//登记
                    }
                    else
                    {
                        // The class already holds this key. First choice: the nearest later row of
                        // the same 性别 whose own key differs and is not counted in this class. The
                        // two rows trade places in dt, and the position is dealt again with the
                        // swapped-in row.
                        string samepystr = dt.Rows[n][samepyclmName].ToString();
                        int nextRow = n;
                        bool ExChanged = false;
                        while (nextRow < dt.Rows.Count - 1)//在后面得到不重音同性名排班级(后面的名字)
                        {
                            nextRow++;
                            if (dt.Rows[nextRow][samepyclmName].ToString() != samepystr //当前记录不是重音名
                                && (!htClass[curClass - 1].Contains(dt.Rows[nextRow][samepyclmName].ToString())//当前班级没有重音名字
                                   || CConvert.ToInt32(htClass[curClass - 1][dt.Rows[nextRow][samepyclmName].ToString()]) == 0)//没有给班级的名字
                                && dt.Rows[n]["性别"].ToString() == dt.Rows[nextRow]["性别"].ToString()//性别相同
                                )
                            {
                                // ExchangeDataRow keeps every other row at its index, so n and
                                // nextRow stay valid after the swap.
                                ExchangeDataRow(dt, nextRow, n);//交换内容
                                ExChanged = true;
                                break;
                            }
                        }
                        // No later row fits. The code walks back through the rows already dealt
                        // and trades class numbers with the first one whose class lacks this key.
                        // Only the 班级 values change, not the row order.
                        if (!ExChanged)
                        {
                            // checkedClasses collects the distinct classes already checked, as
                            // ",1,3,". The scan gives up after ClassNum distinct classes.
                            string checkedClasses = "," + curClass.ToString() + ",";
                            // The current class counts as checked from the start.
                            int checkedCount = 1;
                            for (int prevRow = n - 1; prevRow >= 0; prevRow--)//在前面得到不重音同性名排班级(前面的名字)
                            {
                                int prevClass = CConvert.ToInt32(dt.Rows[prevRow]["班级"]);
                                if (!htClass[prevClass - 1].Contains(samepystr)//某班级没有重音名字
                                    || CConvert.ToInt32(htClass[prevClass - 1][samepystr]) == 0)//没有给班级的名字
                                {
                                    dt.Rows[prevRow]["班级"] = curClass;//修改前面的名字班级
                                    dt.Rows[n]["班级"] = prevClass;//修改当前名字班级
                                    HandleDone = true;//非重音名处理正常
                                    break;
                                }
                                if (!checkedClasses.Contains("," + prevClass.ToString() + ","))
                                {
                                    checkedClasses += prevClass.ToString() + ",";
                                    checkedCount++;
                                    if (checkedCount >= ClassNum)
                                        break;
                                }
                            }
                        }
                        else//交换重音名后要返回指标
                        {
                            // n-- followed by continue deals this position again without advancing
                            // curClass, so the swapped-in row gets the current class.
                            n--;
                            continue;
                        }
                    }
                }
                // After a backward trade the row keeps the class it received, while curClass still
                // advances.
                if (!HandleDone)
                    dt.Rows[n]["班级"] = curClass;
                curClass += step;
            }
        }
        /// <summary>
        /// 女生班级操作 从最后一班开始逆向排班
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ClassNum">分班总数</param>
        /// <param name="MaleBackNum">男生尾部人数</param>
        /// <param name="BackNum"> 最后一轮逆班人数</param>
        /// <param name="htClass">班级同拼音计数哈希表</param>
        public void DoClassB(ref DataTable dt, int ClassNum, int MaleBackNum, int BackNum, ref Hashtable[] htClass)
        {
            // This first pivot value is replaced once pivotOffset is known.
            int pivotIndex = dt.Rows.Count - BackNum;//枢轴
            // Female dealing starts at the last class and heads down, so the female order runs
            // opposite to the male one: with 3 classes it is 3, 2, 1, 1, 2, 3.
            int curClass = ClassNum;//最后一班
            int step = -1;//刚开始须逆向
            int PickUp;
            int pivotOffset = 0;
            if (htClass == null || htClass.Length == 0)
            {
                htClass = new Hashtable[ClassNum];
                for (int classIdx = 0; classIdx < ClassNum; classIdx++)
                {
                    htClass[classIdx] = new Hashtable();
                }
            }
            // pivotOffset is how far the girls' tail spills past the classes left empty by the
            // boys' remainder. With 5 classes, MaleBackNum 3 and BackNum 4, it is 4 - (5 - 3) = 2.
            pivotOffset = BackNum - (ClassNum - MaleBackNum);

            if (pivotOffset < 0)
                pivotOffset = 0;
            // Continuing the example with 40 rows: pivotIndex is 40 - 4 + 2 = 38 and PickUp is 3 -
            // 2 = 1, so after the row at index 37 the deal skips one class. With BackNum 1
            // instead, pivotOffset clamps to 0, pivotIndex is 39 and PickUp is 3.
            pivotIndex = dt.Rows.Count - BackNum + pivotOffset;//枢轴
            curClass = ClassNum;//最后一班
            step = -1;//刚开始须逆向
            PickUp = MaleBackNum - pivotOffset;//到达枢轴后跳过的班级数
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                // FLAG 1 rows are skipped as in DoClass. If the row at pivotIndex-1 is one of
                // them, the jump never fires.
                if (CConvert.ToInt32(dt.Rows[n]["FLAG"]) == 1)
                    continue;
                //班级递增或递减
                if (curClass < 1)//固定班级递增
                {
                    curClass = 1;
                    step = 1;
                }
                else if (curClass > ClassNum)//固定班级递减
                {
                    curClass = ClassNum;
                    step = -1;
                }
                bool HandleDone = false;
                // Same samepycol handling as DoClass: register the key, or else swap with a later
                // row, or else trade classes with an earlier one.
                if (!string.IsNullOrEmpty(dt.Rows[n][samepyclmName].ToString()))
                {
                    if (!htClass[curClass - 1].Contains(dt.Rows[n][samepyclmName].ToString()))//本班尚无同音名字
                    {
                        htClass[curClass - 1].Add(dt.Rows[n][samepyclmName].ToString(), 1);//登记 此法也可添加防止无班的问题
                    }
                    else if (CConvert.ToInt32(htClass[curClass - 1][dt.Rows[n][samepyclmName].ToString()]) == 0)//防止无班的问题
                    {
                        htClass[curClass - 1][dt.Rows[n][samepyclmName].ToString()] = 1;//登记
                    }
                    else
                    {
                        string samepystr = dt.Rows[n][samepyclmName].ToString();
                        int nextRow = n;
                        bool ExChanged = false;
                        while (nextRow < dt.Rows.Count - 1)//在后面得到不重音同性名排班级(后面的名字)
                        {
                            nextRow++;
                            if (dt.Rows[nextRow][samepyclmName].ToString() != samepystr
                                && (!htClass[curClass - 1].Contains(dt.Rows[nextRow][samepyclmName].ToString())
                                   || (htClass[curClass - 1].Contains(dt.Rows[nextRow][samepyclmName].ToString())
                                   && CConvert.ToInt32(htClass[curClass - 1][dt.Rows[nextRow][samepyclmName].ToString()]) == 0))
                                && dt.Rows[n]["性别"].ToString() == dt.Rows[nextRow]["性别"].ToString())
                            {
                                ExchangeDataRow(dt, nextRow, n);
                                ExChanged = true;
                                break;
                            }
                        }

                        if (!ExChanged)
                        {
                            string checkedClasses = "," + curClass.ToString() + ",";
                            int checkedCount = 1;
                            for (int prevRow = n - 1; prevRow >= 0; prevRow--)//在前面得到没有重音名字的班级(前面的名字)
                            {
                                int prevClass = CConvert.ToInt32(dt.Rows[prevRow]["班级"]);
                                if (!htClass[prevClass - 1].Contains(samepystr)
                                    || (htClass[prevClass - 1].Contains(samepystr) && CConvert.ToInt32(htClass[prevClass - 1][samepystr]) == 0))
                                {
                                    dt.Rows[prevRow]["班级"] = curClass;
                                    dt.Rows[n]["班级"] = prevClass;
                                    HandleDone = true;
                                    break;
                                }
                                if (!checkedClasses.Contains("," + prevClass.ToString() + ","))
                                {
                                    checkedClasses += prevClass.ToString() + ",";
                                    checkedCount++;
                                    if (checkedCount >= ClassNum)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else//交换重音名后要返回指标
                        {
                            n--;
                            continue;
                        }
                    }
                }
                if (!HandleDone)
                    dt.Rows[n]["班级"] = curClass;
                curClass += step;
                // Fires at most once, right after the row at pivotIndex-1 is dealt, and only when
                // a female tail exists.
                if (BackNum > 0 && n == pivotIndex - 1)//<--当前决定是倒班的班级需要重新调整
                {
                    // curClass is clamped first, so the jump starts from a valid class in the
                    // current direction.
                    if (curClass < 1)//均衡调整下班级
                    {
                        curClass = 1;
                        step = 1;
                    }
                    else if (curClass > ClassNum)
                    {
                        curClass = ClassNum;
                        step = -1;
                    }
                    // Skips PickUp classes. A result outside 1..ClassNum is clamped at the start
                    // of the next round, which also turns the direction. Example: heading down
                    // with next class 1 and PickUp 3 gives -2, which is dealt as class 1 heading
                    // up.
                    curClass = curClass + step * PickUp;
                }
            }
        }

        /// <summary>
        /// 通过预设班级获取班级并同时处理班级最大班级数问题
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ClassNum"></param>
        /// <param name="bgnClass"></param>
        /// <returns></returns>
        public DataTable GetYSClass(DataTable dt, int ClassNum, int bgnClass)
        {
            // Chooses one class per preset label from the labelled rows. A label whose conversion
            // gives a positive number is that class. Any other label goes to the class holding
            // most of its students, or to the next best class no earlier result holds. Returns a
            // table with 班级, 预设班级 and 人数 per label, sorted by label.
            IList<Obnotix_StuAll> Lst = new ORConvertImpl<Obnotix_StuAll>().ToEntityList(dt);
            Lst = Lst.Where(x => !string.IsNullOrEmpty(x.easefx预设班级)).ToList();

            List<GetYSClassResult> results = new List<GetYSClassResult>();

            // One result per distinct label, with the number of students who carry it.
            foreach(var item in TryCountByKey(Lst, x=> x.easefx预设班级))
                results.Add(new GetYSClassResult() { 人数 = item.Value, 预设班级 = item.Key });

            foreach (var item in results)
            {
                int itmp = ExConvert.TryToInt32(item.预设班级, 0);
                if (itmp > 0)
                {
                    // Numeric labels are taken as displayed class numbers, the same numbering text
                    // labels get through + bgnClass - 1. ChgYSClass converts both back to 1-based
                    // indexes.
                    item.班级 = itmp;
                    continue;
                }
                var labelStudents = Lst.Where(x => x.easefx预设班级 == item.预设班级);

                // Candidates are the classes where this label's students now sit, most students
                // first, followed by every class 1..ClassNum at count 0 as a fallback. Example:
                // label A with 3 students in class 2 and 1 in class 4 tries 2, then 4, then 1 to
                // ClassNum.
                List<KeyValuePair<int, int>> lstClsCount = TryCountByKey(labelStudents, x => x.班级).OrderByDescending(x => x.Value).ToList();
                for(int i = 1; i <= ClassNum; i++)
                    lstClsCount.Add(new KeyValuePair<int, int>(i, 0));
                foreach (var itemOfCount in lstClsCount)
                {
                    // When TryToInt32 gives 0 for this label, the test reduces to whether any
                    // result already holds the candidate, shifted by bgnClass - 1 into displayed
                    // numbering. The first free candidate wins.
                    if(!results.Any(x=> ExConvert.TryToInt32(item.预设班级, 0) == 0 && x.班级 == itemOfCount.Key + bgnClass - 1))
                    {
                        item.班级 = itemOfCount.Key + bgnClass - 1;
                        break;
                    }
                }
                // When every candidate is taken, the label falls back to its most populated class,
                // even though another result already holds it.
                if (item.班级 == 0)
                    item.班级 = lstClsCount[0].Key + bgnClass - 1;
            }
            // Sorted by label. ORConvertImpl turns the results into the table that ChgYSClass keys
            // by 预设班级.
            return new ORConvertImpl<GetYSClassResult>().ToDataTable(results.OrderBy(x => x.预设班级).ToList());
        }
        /// <summary>
        /// 按键计数
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, int>> TryCountByKey<TKey, TSource>(
            IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector)
        {
            // Counts how many items share each key; keys A, B, A give A:2 and B:1. Returns null
            // for a null source. A selector returning null throws, since Dictionary rejects null
            // keys.
            if(source == null)
                return null;

            var dicKeyAndCount = new Dictionary<TKey, int>();
            foreach(var item in source)
            {
                TKey itemKey = keySelector(item);
                if(dicKeyAndCount.ContainsKey(itemKey))
                    dicKeyAndCount[itemKey]++;
                else
                    dicKeyAndCount.Add(itemKey, 1);
            }
            // The dictionary is complete before the method returns, so later changes to source do
            // not alter the counts.
            return dicKeyAndCount.Select(x => new KeyValuePair<TKey, int>(x.Key, x.Value));
        }

        /// <summary>
        /// 按预设班级操作 解析预设写入班级 按含有预设班级优先 顺班安排
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ClassNum"></param>
        public void GetYSClassBak(DataTable dt, int ClassNum, ref DataTable dtData)
        {
            //建立班级临时表结构
            DataTable dtTmp = dtData.Clone();
            //班级集用于临时存储班级号码
            List<int> ListCls = new List<int>();
            // Resolves labels into dtData, which needs 班级, 预设班级 and 人数 columns. Labelled rows of
            // dt are grouped by class and label, each label takes its number or its most populated
            // class, and classes claimed twice are moved to classes still free. ListCls starts as
            // every class 1..ClassNum.
            for (int j = 1; j <= ClassNum; j++)
                ListCls.Add(j);
            //班级统计出预设班级有哪些
            DataRow[] YSDrs = dt.Select("easefx预设班级<>''", "班级,easefx预设班级");
            // Rows come sorted by class, then label, so each (class, label) pair forms one run.
            // Labels are compared after trimming and lower-casing, and each run becomes one dtTmp
            // row with its student count.
            int lastClass = -1;
            string lastLabel = "";
            for (int i = 0; i < YSDrs.Length; i++)
            {
                int clsno = CConvert.ToInt32(YSDrs[i]["班级"]);
                string ysstr = YSDrs[i]["easefx预设班级"].ToString().Trim().ToLower();
                if (lastClass != clsno || lastLabel != ysstr)
                {
                    DataRow drTmp = dtTmp.NewRow();
                    drTmp["班级"] = YSDrs[i]["班级"];
                    drTmp["预设班级"] = YSDrs[i]["easefx预设班级"].ToString().Trim().ToLower();
                    drTmp["人数"] = 1;

                    dtTmp.Rows.Add(drTmp);
                    lastClass = CConvert.ToInt32(YSDrs[i]["班级"]);
                    lastLabel = drTmp["预设班级"].ToString();
                }
                else
                {
                    dtTmp.Rows[dtTmp.Rows.Count - 1]["人数"] = CConvert.ToInt32(dtTmp.Rows[dtTmp.Rows.Count - 1]["人数"]) + 1;
                }
            }

            //计算出可以安排的预设班级结果
            lastLabel = "";
            int curClass = 0;//当前非空班级
            int labelNo = 0;
            // Within a label the most populated class comes first, so the first row seen for a
            // label decides its class.
            DataRow[] drArr1 = dtTmp.Select("", "预设班级,人数 desc,班级");//确保文字班级最大优先
            DataColumn[] dcArr1 = new DataColumn[1] { dtData.Columns["预设班级"] };
            // Keying dtData by label lets Rows.Find work in the last pass and makes a second row
            // for the same label throw.
            dtData.PrimaryKey = dcArr1;//仅针对班级缓存表
            for (int i = 0; i < drArr1.Length; i++)
            {
                if (lastLabel != drArr1[i]["预设班级"].ToString())
                {
                    DataRow drTmp = dtData.NewRow();
                    drTmp["预设班级"] = drArr1[i]["预设班级"];
                    drTmp["人数"] = drArr1[i]["人数"];
                    int iTmp = 0;
                    try
                    {
                        // A label that int.Parse rejects is treated as text: its class is the most
                        // populated one in the data, and that class leaves the free list. Numeric
                        // labels keep their number and do not touch the free list.
                        iTmp = int.Parse(drArr1[i]["预设班级"].ToString());
                        drTmp["班级"] = iTmp;
                        curClass = iTmp;
                    }
                    catch
                    {
                        drTmp["班级"] = drArr1[i]["班级"];
                        curClass = System.Convert.ToInt32(drArr1[i]["班级"]);
                        ListCls.Remove(curClass);
                    }
                    dtData.Rows.Add(drTmp);
                    lastLabel = drArr1[i]["预设班级"].ToString();
                    continue;
                }
                // A later, smaller group of the same text label. When another dtData row already
                // holds the chosen class, the label moves to this group's class, which then leaves
                // the free list.
                if (!int.TryParse(lastLabel, out labelNo))//是数字的跳过
                {
                    if (dtData.Select(" 班级=" + curClass.ToString()).Length > 1)//去除逻辑班级
                    {
                        dtData.Rows[dtData.Rows.Count - 1]["班级"] = drArr1[i]["班级"];
                        ListCls.Remove(System.Convert.ToInt32(drArr1[i]["班级"]));
                    }
                }
            }
            curClass = 0;
            // After sorting by class, neighbours with the same class collide, and each later one
            // takes the lowest free class left. Once the free list is empty, the collision stays.
            DataRow[] drArr2 = dtData.Select("", "班级");
            foreach (DataRow dr in drArr2)
            {
                int itmp = Convert.ToInt32(dr["班级"]);
                if (curClass != itmp)
                {
                    curClass = itmp;
                    continue;
                }
                else
                {
                    if (ListCls.Count > 0)
                    {
                        dtData.Rows.Find(dr["预设班级"])["班级"] = ListCls[0];
                        ListCls.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// 交换数据行
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="s">源行</param>
        /// <param name="d">目标行</param>
        public void ExchangeDataRow(DataTable dt, int s, int d)
        {
            // Swaps the contents of rows s and d by copying both into new rows and putting each
            // copy at the other's position; every other row keeps its index. For a moment a copy
            // and its original coexist, so no unique key may cover the copied columns.
            DataRow dr1 = dt.NewRow();
            DataRow dr2 = dt.NewRow();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                dr1[i] = dt.Rows[s][i];
                dr2[i] = dt.Rows[d][i];
            }
            // Removing and reinserting at s leaves index d pointing at the same row, so the second
            // pair of calls hits the intended row when s and d differ.
            dt.Rows.RemoveAt(s);
            dt.Rows.InsertAt(dr2, s);
            dt.Rows.RemoveAt(d);
            dt.Rows.InsertAt(dr1, d);
        }

        /// <summary>
        /// 计算班级整数平均分
        /// </summary>
        /// <param name="ClS"></param>
        /// <param name="dt"></param>
        /// <param name="htClass"></param>
        public void ClassAssign(ref ClassScore[] ClS, DataTable dt, Hashtable[] htClass)
        {
            string[] SubjArr = Config.SUBJECTNAME.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] OthColsArr = Config.OTHCOL.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool ExistTOTALORDER = dt.Columns.Contains("TOTALORDER");
            for (int classIdx = 0; classIdx < ClS.Length; classIdx++)
            {
                ClS[classIdx].ID = classIdx + 1;
                if (ClS[classIdx].Students == null)
                    ClS[classIdx].Students = new List<Student>();
                if (SubjArr != null && SubjArr.Length != 0)
                {
                    SubjectScore[] ss = new SubjectScore[SubjArr.Length];
                    for (int subjIdx = 0; subjIdx < SubjArr.Length; subjIdx++)
                    {
                        ss[subjIdx].ID = subjIdx;
                        ss[subjIdx].SubjectName = SubjArr[subjIdx];
                    }
                    ClS[classIdx].Subjects = ss;
                }
                else
                {
                    SubjectScore[] ss = new SubjectScore[1];
                    ss[0].ID = 0;
                    ss[0].SubjectName = "-";
                    ClS[classIdx].Subjects = ss;
                }
                ClS[classIdx].htClass = htClass[classIdx];
            }
            //班级值统计结束开始综合处理
            double maxScore = 0;
            // Sentinels for the observed score range. A score of 0 never raises maxScore, and no
            // score of 99999 or more lowers minScore.
            double minScore = 99999;
            for (int rowIdx = 0; rowIdx < dt.Rows.Count; rowIdx++)//从综合表添加学生
            {
                Student stu = new Student();
                stu.ID = CConvert.ToInt32(dt.Rows[rowIdx]["序号"]);
                stu.Name = dt.Rows[rowIdx]["姓名"].ToString();
                stu.Sex = dt.Rows[rowIdx]["性别"].ToString();
                stu.ClassIndex = CConvert.ToInt32(dt.Rows[rowIdx]["班级"]);
                stu.TotalScore = CConvert.ToDouble(dt.Rows[rowIdx]["总成绩"]);
                stu.Flag = CConvert.ToInt32(dt.Rows[rowIdx]["FLAG"]) > 0 ? true : false;
                if (!string.IsNullOrEmpty(dt.Rows[rowIdx][samepyclmName].ToString()))
                    stu.SamePYCol = dt.Rows[rowIdx][samepyclmName].ToString();
                if (ExistTOTALORDER)
                    stu.TotalOrder = CConvert.ToInt32(dt.Rows[rowIdx]["TOTALORDER"]);
                if (stu.TotalScore > maxScore)//找出学生成绩最大最小值
                {
                    maxScore = stu.TotalScore;
                }
                if (stu.TotalScore < minScore)
                {
                    minScore = stu.TotalScore;
                }
                //添加学生各科成绩 添加学生平均分
                if (SubjArr != null && SubjArr.Length != 0)
                {
                    StuSubjectScore[] sss = new StuSubjectScore[SubjArr.Length];
                    for (int subjIdx = 0; subjIdx < SubjArr.Length; subjIdx++)
                    {
                        sss[subjIdx].ID = subjIdx;
                        sss[subjIdx].SubjectName = SubjArr[subjIdx]; 
                        sss[subjIdx].ScNum = CConvert.ToDouble(dt.Rows[rowIdx][SubjArr[subjIdx]]);
                    }
                    stu.Subjects = sss;
                    stu.AvgScore = Math.Round(stu.TotalScore / SubjArr.Length, 2);
                }
                else
                {
                    StuSubjectScore[] sss = new StuSubjectScore[1];
                    sss[0].ID = 0;
                    sss[0].SubjectName = "-";
                    sss[0].ScNum = 0;
                    stu.Subjects = sss;
                    stu.AvgScore = 0;
                }

                //把学生其他列写入对象
                if (OthColsArr != null && OthColsArr.Length != 0)
                {
                    OthCols[] ss = new OthCols[OthColsArr.Length];
                    for (int colIdx = 0; colIdx < OthColsArr.Length; colIdx++)
                    {
                        ss[colIdx].ID = colIdx;
                        ss[colIdx].ColName = OthColsArr[colIdx];
                        ss[colIdx].ColValue = CConvert.ToString(dt.Rows[rowIdx][OthColsArr[colIdx]]);
                    }
                    stu.OthColsn = ss;
                }
                //把学生对象写入班级
                int clsi = CConvert.ToInt32(dt.Rows[rowIdx]["班级"]) - 1;
                ClS[clsi].ALLNum++;
                if (stu.Sex == "女")
                    ClS[clsi].FNum++;
                else
                    ClS[clsi].MNum++;
                ClS[clsi].Students.Add(stu);
            }

            if (Config.MaxGradeScore < maxScore)//找出各班级中最大值成绩
            {
                Config.MaxGradeScore = maxScore;
            }
            if (Config.MinGradeScore > minScore)//找出各班级中最小值成绩
            {
                Config.MinGradeScore = minScore;
            }
        }

        /// <summary>
        /// 计算班级浮点平均分
        /// </summary>
        /// <param name="ClS"></param>
        /// <param name="dt"></param>
        /// <param name="htClass"></param>
        public void ClassAssign2(ref ClassScore[] ClS, DataTable dt, Hashtable[] htClass)
        {
            string[] SubjArr = Config.SUBJECTNAME.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] OthArr = Config.OTHSUBJECTNAME.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] OthColsArr = Config.OTHCOL.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool ExistTOTALORDER = dt.Columns.Contains("TOTALORDER");
            for (int classIdx = 0; classIdx < ClS.Length; classIdx++)
            {
                ClS[classIdx].ID = classIdx + 1;
                if (ClS[classIdx].Students == null)
                    ClS[classIdx].Students = new List<Student>();
                if (SubjArr != null && SubjArr.Length != 0)
                {
                    SubjectScore[] ss = new SubjectScore[SubjArr.Length];
                    for (int subjIdx = 0; subjIdx < SubjArr.Length; subjIdx++)
                    {
                        ss[subjIdx].ID = subjIdx;
                        ss[subjIdx].SubjectName = SubjArr[subjIdx];
                    }
                    ClS[classIdx].Subjects = ss;//普通科目
                }
                else
                {
                    SubjectScore[] ss = new SubjectScore[1];
                    ss[0].ID = 0;
                    ss[0].SubjectName = "-";
                    ClS[classIdx].Subjects = ss;
                }
                if (OthArr != null && OthArr.Length != 0)
                {
                    SubjectScore[] ssStt = new SubjectScore[OthArr.Length];
                    SubjectScore[] ssSttNum = new SubjectScore[OthArr.Length];
                    for (int subjIdx = 0; subjIdx < OthArr.Length; subjIdx++)
                    {
                        ssStt[subjIdx].ID = subjIdx;
                        ssStt[subjIdx].SubjectName = OthArr[subjIdx];
                        ssSttNum[subjIdx].ID = subjIdx;
                        ssSttNum[subjIdx].SubjectName = OthArr[subjIdx];
                    }
                    ClS[classIdx].OthSubjects = ssStt;////用于计算统计科目的均分
                    ClS[classIdx].OthSubjectsNum = ssSttNum;//用于计算统计科目的人数
                }
                ClS[classIdx].htClass = htClass[classIdx];
            }

            //班级值统计结束开始综合处理
            double maxScore = 0;
            double minScore = 99999;
            for (int rowIdx = 0; rowIdx < dt.Rows.Count; rowIdx++)//从综合表添加学生
            {
                Student stu = new Student();
                stu.ID = CConvert.ToInt32(dt.Rows[rowIdx]["序号"]);
                stu.Name = dt.Rows[rowIdx]["姓名"].ToString();
                stu.Sex = dt.Rows[rowIdx]["性别"].ToString();
                stu.ClassIndex = CConvert.ToInt32(dt.Rows[rowIdx]["班级"]);
                stu.TotalScore = CConvert.ToDouble(dt.Rows[rowIdx]["总成绩"]);
                stu.Flag = CConvert.ToInt32(dt.Rows[rowIdx]["FLAG"]) > 0 ? true : false;
                if (!string.IsNullOrEmpty(dt.Rows[rowIdx][samepyclmName].ToString()))
                    stu.SamePYCol = dt.Rows[rowIdx][samepyclmName].ToString();
                if (ExistTOTALORDER)
                    stu.TotalOrder = CConvert.ToInt32(dt.Rows[rowIdx]["TOTALORDER"]);
                if (stu.TotalScore > maxScore)//找出学生成绩最大最小值
                {
                    maxScore = stu.TotalScore;
                }
                if (stu.TotalScore < minScore)
                {
                    minScore = stu.TotalScore;
                }
                //添加学生各科成绩 添加学生平均分 
                if (SubjArr != null && SubjArr.Length != 0)
                {
                    StuSubjectScore[] sss = new StuSubjectScore[SubjArr.Length];
                    for (int subjIdx = 0; subjIdx < SubjArr.Length; subjIdx++)
                    {
                        sss[subjIdx].ID = subjIdx;
                        sss[subjIdx].SubjectName = SubjArr[subjIdx];
                        sss[subjIdx].ScNum = CConvert.ToDouble(dt.Rows[rowIdx][SubjArr[subjIdx]]);
                    }
                    stu.Subjects = sss;
                    stu.AvgScore = Math.Round(stu.TotalScore / SubjArr.Length, 2);
                }
                else
                {
                    StuSubjectScore[] sss = new StuSubjectScore[1];
                    sss[0].ID = 0;
                    sss[0].SubjectName = "-";
                    sss[0].ScNum = 0;
                    stu.Subjects = sss;
                    stu.AvgScore = 0;
                }
                //统计科目
                if (OthArr != null && OthArr.Length != 0)
                {
                    StuSubjectScore[] sss = new StuSubjectScore[OthArr.Length];
                    for (int subjIdx = 0; subjIdx < OthArr.Length; subjIdx++)
                    {
                        sss[subjIdx].ID = subjIdx;
                        sss[subjIdx].SubjectName = OthArr[subjIdx];
                        sss[subjIdx].ScNum = CConvert.ToDouble(dt.Rows[rowIdx][OthArr[subjIdx]]);
                    }
                    stu.OthSubjects = sss;
                }
                //把学生其他列写入对象
                if (OthColsArr != null && OthColsArr.Length != 0)
                {
                    OthCols[] ss = new OthCols[OthColsArr.Length];
                    for (int colIdx = 0; colIdx < OthColsArr.Length; colIdx++)
                    {
                        ss[colIdx].ID = colIdx;
                        ss[colIdx].ColName = OthColsArr[colIdx];
                        ss[colIdx].ColValue = CConvert.ToString(dt.Rows[rowIdx][OthColsArr[colIdx]]);
                    }
                    stu.OthColsn = ss;
                }
                //把学生对象写入班级
                int clsi = CConvert.ToInt32(dt.Rows[rowIdx]["班级"]) - 1;
                ClS[clsi].ALLNum++;
                if (stu.Sex == "女")
                    ClS[clsi].FNum++;
                else
                    ClS[clsi].MNum++;
                ClS[clsi].Students.Add(stu);
            }

            if (Config.MaxGradeScore < maxScore)//找出各班级中最大值成绩
            {
                Config.MaxGradeScore = maxScore;
            }
            if (Config.MinGradeScore > minScore)//找出各班级中最小值成绩
            {
                Config.MinGradeScore = minScore;
            }
        }

        /// <summary>
        /// 班级数据表计算平均分
        /// </summary>
        /// <param name="Cls"></param>
        /// <returns></returns>
        public void ClassSubjectAvg(ref ClassScore[] Cls, ref SubjectScore[] SSToal, ref SubjectScore SSGradeAvgBp)
        {
            int AllNum = 0;
            if (SSToal != null)
                for (int subjIdx = 0; subjIdx < SSToal.Length; subjIdx++)
                {
                    SSToal[subjIdx].BP = 0;
                }
            SSGradeAvgBp = new SubjectScore();
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)//对班级进行处理
            {
                List<Student> stuArr = Cls[classIdx].Students;
                SubjectScore[] subjArr = Cls[classIdx].Subjects;
                if (subjArr != null && stuArr != null)
                {
                    Cls[classIdx].TotalSc = 0;
                    for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)
                    {
                        subjArr[subjIdx].TotalSc = 0;
                    }
                    for (int stuIdx = 0; stuIdx < stuArr.Count; stuIdx++)//对班级学生循环
                    {
                        for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)//对学生所有科目循环
                        {
                            subjArr[subjIdx].TotalSc += stuArr[stuIdx].Subjects[subjIdx].ScNum;
                        }
                    }
                    for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)//计算科目平均分
                    {
                        Cls[classIdx].TotalSc += subjArr[subjIdx].TotalSc;//计算班级总分
                        if (stuArr.Count > 0)
                            subjArr[subjIdx].AvgSc = Math.Round(subjArr[subjIdx].TotalSc / stuArr.Count, 2);//计算班级科目均分
                        if (SSToal != null
                            && SSToal.Length > subjIdx
                            && SSToal[subjIdx].AvgSc != 0)//如果年级平均分等于0则跳过
                        {
                            subjArr[subjIdx].BP = subjArr[subjIdx].AvgSc - SSToal[subjIdx].AvgSc;
                            SSToal[subjIdx].BP += Math.Abs(Math.Round(subjArr[subjIdx].BP, 2));
                        }
                    }
                    if (Cls[classIdx].ALLNum != 0)
                        Cls[classIdx].AvgSc = Math.Round(Cls[classIdx].TotalSc / Cls[classIdx].ALLNum, 2);//计算班级平均分
                    AllNum += Cls[classIdx].ALLNum;
                    SSGradeAvgBp.TotalSc += Cls[classIdx].TotalSc;
                }
            }
            if (AllNum > 0)
                SSGradeAvgBp.AvgSc = Math.Round(SSGradeAvgBp.TotalSc / AllNum, 2);
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
            {
                Cls[classIdx].AvgScBP = Cls[classIdx].AvgSc - SSGradeAvgBp.AvgSc;
                SSGradeAvgBp.BP += Math.Abs(Math.Round(Cls[classIdx].AvgScBP, 2));
            }
        }

        /// <summary>
        /// 班级数据表计算平均分(含统计科目)
        /// </summary>
        /// <param name="Cls"></param>
        /// <returns></returns>
        public void ClassSubjectAvg(ref ClassScore[] Cls, 
            ref SubjectScore[] SSToal,
            ref SubjectScore[] OthSSToal,  
            ref SubjectScore SSGradeAvgBp,
            ref SubjectScore OthSSGradeAvgBp)
        {
            int AllNum = 0;
            if (SSToal != null)
                for (int subjIdx = 0; subjIdx < SSToal.Length; subjIdx++)
                {
                    SSToal[subjIdx].BP = 0;
                }
            if (OthSSToal != null)
                for (int subjIdx = 0; subjIdx < OthSSToal.Length; subjIdx++)
                {
                    OthSSToal[subjIdx].BP = 0;
                }
            SSGradeAvgBp = new SubjectScore();//年级科目均分差    最大均差  科目均差
            OthSSGradeAvgBp = new SubjectScore();//年级科目均分差    最大均差  科目均差
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)//对班级进行处理
            {
                List<Student> stuArr = Cls[classIdx].Students;
                SubjectScore[] subjArr = Cls[classIdx].Subjects;
                SubjectScore[] subjsttArr = Cls[classIdx].OthSubjects;
                SubjectScore[] subjsttNumArr = Cls[classIdx].OthSubjectsNum;
                if (subjArr != null && stuArr != null)
                {
                    Cls[classIdx].TotalSc = 0;
                    Cls[classIdx].OthTotalSc = 0;
                    for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)
                    {
                        subjArr[subjIdx].TotalSc = 0;
                    }
                    for (int subjIdx = 0; subjIdx < subjsttArr.Length; subjIdx++)
                    {
                        subjsttArr[subjIdx].TotalSc = 0;
                        subjsttNumArr[subjIdx].TotalSc = 0;
                    }
                    for (int stuIdx = 0; stuIdx < stuArr.Count; stuIdx++)//对班级学生循环
                    {
                        for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)//对学生所有科目循环
                        {
                            subjArr[subjIdx].TotalSc += stuArr[stuIdx].Subjects[subjIdx].ScNum;
                        }
                        for (int subjIdx = 0; subjIdx < subjsttArr.Length; subjIdx++)//对学生所有统计科目循环
                        {
                            double stv = stuArr[stuIdx].OthSubjects[subjIdx].ScNum;
                            if (stv > 0)//有成绩的才加进去
                            {
                                subjsttArr[subjIdx].TotalSc += stuArr[stuIdx].OthSubjects[subjIdx].ScNum;//科目总分
                                subjsttNumArr[subjIdx].TotalSc++;//统计个数
                            }
                        }
                    }
                    for (int subjIdx = 0; subjIdx < subjsttArr.Length; subjIdx++)//统计计算科目平均分
                    {
                        Cls[classIdx].OthTotalSc += subjsttArr[subjIdx].TotalSc;//计算班级总分
                        if (stuArr.Count > 0)
                            subjsttArr[subjIdx].AvgSc = Math.Round(subjsttArr[subjIdx].TotalSc / stuArr.Count, 2);//计算班级科目均分
                        if (OthSSToal != null
                            && OthSSToal.Length != 0
                            && OthSSToal[subjIdx].AvgSc != 0)
                        {
                            subjsttArr[subjIdx].BP = subjsttArr[subjIdx].AvgSc - OthSSToal[subjIdx].AvgSc;
                            OthSSToal[subjIdx].BP += Math.Abs(Math.Round(subjsttArr[subjIdx].BP, 2));//班级科目个数均差统计 目标是减小该值
                        }
                    }
                    for (int subjIdx = 0; subjIdx < subjArr.Length; subjIdx++)//普通科目计算科目平均分
                    {
                        Cls[classIdx].TotalSc += subjArr[subjIdx].TotalSc;//计算班级总分
                        if (stuArr.Count > 0)
                            subjArr[subjIdx].AvgSc = Math.Round(subjArr[subjIdx].TotalSc / stuArr.Count, 2);//计算班级科目均分
                        if (SSToal != null
                            && SSToal.Length != 0
                            && SSToal[subjIdx].AvgSc != 0)
                        {
                            subjArr[subjIdx].BP = subjArr[subjIdx].AvgSc - SSToal[subjIdx].AvgSc;
                            SSToal[subjIdx].BP += Math.Abs(Math.Round(subjArr[subjIdx].BP, 2));//班级科目均差统计 目标是减小该值
                        }
                    }
                    if (Cls[classIdx].ALLNum != 0)
                    {
                        Cls[classIdx].AvgSc = Math.Round(Cls[classIdx].TotalSc / Cls[classIdx].ALLNum, 2);
                        Cls[classIdx].OthAvgSc = Math.Round(Cls[classIdx].OthTotalSc / Cls[classIdx].ALLNum, 2);
                    }
                    AllNum += Cls[classIdx].ALLNum;
                    SSGradeAvgBp.TotalSc += Cls[classIdx].TotalSc;
                    OthSSGradeAvgBp.TotalSc += Cls[classIdx].OthTotalSc;
                }
            }
            if (AllNum > 0)
            {
                SSGradeAvgBp.AvgSc = Math.Round(SSGradeAvgBp.TotalSc / AllNum, 2);
                OthSSGradeAvgBp.AvgSc = Math.Round(OthSSGradeAvgBp.TotalSc / AllNum, 2);
            }
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
            {
                //班级均分差
                Cls[classIdx].AvgScBP = Cls[classIdx].AvgSc - SSGradeAvgBp.AvgSc;
                SSGradeAvgBp.BP += Math.Abs(Math.Round(Cls[classIdx].AvgScBP, 2));//班级均分差相对年级均分差 目标是减小该值

                //班级统计分均分差
                Cls[classIdx].OthAvgScBP = Cls[classIdx].OthAvgSc - OthSSGradeAvgBp.AvgSc;
                OthSSGradeAvgBp.BP += Math.Abs(Math.Round(Cls[classIdx].OthAvgScBP, 2));//班级统计分均分差相对年级均分差 目标是减小该值
            }
        }

        /// <summary>
        /// 得到最大均差班级
        /// </summary>
        /// <param name="Cls"></param>
        /// <param name="SSToal"></param>
        /// <param name="SSGradeAvgBp"></param>
        /// <param name="MaxClass"></param>
        /// <param name="MinClass"></param>
        /// <param name="SubjIndex"></param>
        public void GetMaxBPClass(ref ClassScore[] Cls, ref SubjectScore[] SSToal, ref SubjectScore SSGradeAvgBp,
            ref int MaxClass, ref int MinClass, ref int SubjIndex)
        {
            double maxb = 0;
            double minb = 0;
            int tmpindex = 0;
            if (SSToal != null)
                for (int subjIdx = 0; subjIdx < SSToal.Length; subjIdx++)
                {
                    if (maxb < SSToal[subjIdx].BP)
                    {
                        maxb = SSToal[subjIdx].BP;
                        tmpindex = subjIdx;
                    }
                }
            if (maxb < SSGradeAvgBp.BP)
            {
                maxb = SSGradeAvgBp.BP;
                tmpindex = -1;//-1表示交换总分
            }

            SubjIndex = tmpindex;//确定交换科目
            MaxClass = 0;
            MinClass = 0;
            maxb = -99999;
            minb = 99999;

            if (tmpindex == -1)//总分均分问题太大
            {
                for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                {
                    if (maxb < Cls[classIdx].AvgScBP)
                    {
                        maxb = Cls[classIdx].AvgScBP;
                        MaxClass = classIdx;//最大均分班级
                    }
                    if (minb > Cls[classIdx].AvgScBP)
                    {
                        minb = Cls[classIdx].AvgScBP;
                        MinClass = classIdx;//最小均分班级
                    }
                }
            }
            else//该科目均分问题太大
            {
                for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                {
                    if (maxb < Cls[classIdx].Subjects[tmpindex].BP)
                    {
                        maxb = Cls[classIdx].Subjects[tmpindex].BP;
                        MaxClass = classIdx;//最大均分班级
                    }
                    if (minb > Cls[classIdx].Subjects[tmpindex].BP)
                    {
                        minb = Cls[classIdx].Subjects[tmpindex].BP;
                        MinClass = classIdx;//最小均分班级
                    }
                }
            }
        }


        /// <summary>
        /// 得到最大均差班级(统计和非统计科目)
        /// </summary>
        /// <param name="Cls"></param>
        /// <param name="SSToal"></param>
        /// <param name="SSGradeAvgBp"></param>
        /// <param name="MaxClass"></param>
        /// <param name="MinClass"></param>
        /// <param name="SubjIndex"></param>
        /// <param name="kind"></param>
        public void GetMaxBPClass(ref ClassScore[] Cls,
            ref SubjectScore[] SSToal,
            ref SubjectScore[] OthSSToal,
            ref SubjectScore SSGradeAvgBp,
            ref SubjectScore OthSSGradeAvgBp,
            ref int MaxClass, 
            ref int MinClass, 
            ref int SubjIndex,
            ref int kind)
        {
            double maxb = 0d;
            double minb = 0d;
            int tmpindex = 0;
            #region default
            if (SSToal != null)
                for (int subjIdx = 0; subjIdx < SSToal.Length; subjIdx++)
                {
                    if (maxb < SSToal[subjIdx].BP)
                    {
                        maxb = SSToal[subjIdx].BP;
                        tmpindex = subjIdx;
                    }
                }
            if (maxb < SSGradeAvgBp.BP)
            {
                maxb = SSGradeAvgBp.BP;
                tmpindex = -1;//-1表示交换总分
            }
            int tmpindex2 = 0;
            double maxb2 = 0;
            // OthSSToal is null when the statistic cache is absent; then only the statistic total
            // can win below.
            if (OthSSToal != null)
                for (int subjIdx = 0; subjIdx < OthSSToal.Length; subjIdx++)
                {
                    if (maxb2 < OthSSToal[subjIdx].BP)
                    {
                        maxb2 = OthSSToal[subjIdx].BP;
                        tmpindex2 = subjIdx;
                    }
                }
            if (maxb2 < OthSSGradeAvgBp.BP)
            {
                maxb2 = OthSSGradeAvgBp.BP;
                tmpindex2 = -1;//-1表示交换总分
            }

            SubjIndex = tmpindex;//确定交换科目
            kind = 1;
            if (tmpindex == -1)
                maxb = SSGradeAvgBp.BP;
            else if (SSToal != null)
                maxb = SSToal[tmpindex].BP;
            if (tmpindex2 == -1)//如果统计科目年级均分差大于最大均差
            {
                if (OthSSGradeAvgBp.BP > maxb)
                {
                    kind = 2;
                    SubjIndex = -1;
                }
            }
            else
            {
                if (OthSSToal != null && OthSSToal[tmpindex2].BP > maxb)
                {
                    kind = 2;
                    SubjIndex = tmpindex2;
                }
            }

            MaxClass = 0;
            MinClass = 0;
            maxb = -99999;
            minb = 99999;

            if (kind == 1)//需要改动的是非统计科目
            {
                if (tmpindex == -1)//总分均分问题太大
                {
                    for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                    {
                        if (maxb < Cls[classIdx].AvgScBP)
                        {
                            maxb = Cls[classIdx].AvgScBP;
                            MaxClass = classIdx;//最大均分班级
                        }
                        if (minb > Cls[classIdx].AvgScBP)
                        {
                            minb = Cls[classIdx].AvgScBP;
                            MinClass = classIdx;//最小均分班级
                        }
                    }
                }
                else//该科目均分问题太大
                {
                    for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                    {
                        if (maxb < Cls[classIdx].Subjects[tmpindex].BP)
                        {
                            maxb = Cls[classIdx].Subjects[tmpindex].BP;
                            MaxClass = classIdx;//最大均分班级
                        }
                        if (minb > Cls[classIdx].Subjects[tmpindex].BP)
                        {
                            minb = Cls[classIdx].Subjects[tmpindex].BP;
                            MinClass = classIdx;//最小均分班级
                        }
                    }
                }
            }
            else//需要改动的是统计科目
            {
                if (tmpindex2 == -1)//统计科目总分均分问题太大
                {
                    for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                    {
                        if (maxb < Cls[classIdx].OthAvgScBP)
                        {
                            maxb = Cls[classIdx].OthAvgScBP;
                            MaxClass = classIdx;//最大均分班级
                        }
                        if (minb > Cls[classIdx].OthAvgScBP)
                        {
                            minb = Cls[classIdx].OthAvgScBP;
                            MinClass = classIdx;//最小均分班级
                        }
                    }
                }
                else//该统计科目的均分问题太大
                {
                    for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
                    {
                        if (maxb < Cls[classIdx].OthSubjects[tmpindex2].BP)
                        {
                            maxb = Cls[classIdx].OthSubjects[tmpindex2].BP;
                            MaxClass = classIdx;//最大均分班级
                        }
                        if (minb > Cls[classIdx].OthSubjects[tmpindex2].BP)
                        {
                            minb = Cls[classIdx].OthSubjects[tmpindex2].BP;
                            MinClass = classIdx;//最小均分班级
                        }
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// set Classes
        /// </summary>
        /// <param name="Cls"></param>
        /// <param name="Cls2"></param>
        public void ClassCopy(ref ClassScore[] Cls, ref ClassScore[] Cls2)
        {
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
            {
                Cls2[classIdx].Subjects = new SubjectScore[Cls[classIdx].Subjects.Length];
                Cls[classIdx].Subjects.CopyTo(Cls2[classIdx].Subjects, 0);
                Cls2[classIdx].Students = new List<Student>();
                for (int stuIdx = 0; stuIdx < Cls[classIdx].Students.Count; stuIdx++)
                {
                    Cls2[classIdx].Students.Add(Cls[classIdx].Students[stuIdx]);
                }
                Cls2[classIdx].ALLNum = Cls[classIdx].ALLNum;
                Cls2[classIdx].AvgSc = Cls[classIdx].AvgSc;
                Cls2[classIdx].AvgScBP = Cls[classIdx].AvgScBP;
                Cls2[classIdx].FNum = Cls[classIdx].FNum;
                Cls2[classIdx].ID = Cls[classIdx].ID;
                Cls2[classIdx].MNum = Cls[classIdx].MNum;
                Cls2[classIdx].TotalSc = Cls[classIdx].TotalSc;
                Cls2[classIdx].TotalSubjectBP = Cls[classIdx].TotalSubjectBP;
                if (Cls[classIdx].FirstOrds != null)
                {
                    Cls2[classIdx].FirstOrds = new ClassOrdNums[Cls[classIdx].FirstOrds.Length];
                    Cls[classIdx].FirstOrds.CopyTo(Cls2[classIdx].FirstOrds, 0);
                }
                if (Cls[classIdx].LastOrds != null)
                {
                    Cls2[classIdx].LastOrds = new ClassOrdNums[Cls[classIdx].LastOrds.Length];
                    Cls[classIdx].LastOrds.CopyTo(Cls2[classIdx].LastOrds, 0);
                }
                Cls2[classIdx].htClass = Cls[classIdx].htClass;
            }
        }

        /// <summary>
        /// set Classes(include stat subj)
        /// </summary>
        /// <param name="Cls"></param>
        /// <param name="Cls2"></param>
        public void ClassCopy2(ref ClassScore[] Cls, ref ClassScore[] Cls2)
        {
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)
            {
                Cls2[classIdx].Subjects = new SubjectScore[Cls[classIdx].Subjects.Length];
                Cls[classIdx].Subjects.CopyTo(Cls2[classIdx].Subjects, 0);
                Cls2[classIdx].OthSubjects = new SubjectScore[Cls[classIdx].OthSubjects.Length];
                Cls[classIdx].OthSubjects.CopyTo(Cls2[classIdx].OthSubjects, 0);
                Cls2[classIdx].OthSubjectsNum = new SubjectScore[Cls[classIdx].OthSubjectsNum.Length];
                Cls[classIdx].OthSubjectsNum.CopyTo(Cls2[classIdx].OthSubjectsNum, 0);

                Cls2[classIdx].Students = new List<Student>();
                for (int stuIdx = 0; stuIdx < Cls[classIdx].Students.Count; stuIdx++)
                {
                    Cls2[classIdx].Students.Add(Cls[classIdx].Students[stuIdx]);
                }
                Cls2[classIdx].ALLNum = Cls[classIdx].ALLNum;
                Cls2[classIdx].AvgSc = Cls[classIdx].AvgSc;
                Cls2[classIdx].AvgScBP = Cls[classIdx].AvgScBP;
                Cls2[classIdx].FNum = Cls[classIdx].FNum;
                Cls2[classIdx].ID = Cls[classIdx].ID;
                Cls2[classIdx].MNum = Cls[classIdx].MNum;
                Cls2[classIdx].TotalSc = Cls[classIdx].TotalSc;
                Cls2[classIdx].TotalSubjectBP = Cls[classIdx].TotalSubjectBP;
                Cls2[classIdx].OthAvgSc = Cls[classIdx].OthAvgSc;
                Cls2[classIdx].OthAvgScBP = Cls[classIdx].OthAvgScBP;
                Cls2[classIdx].OthTotalSc = Cls[classIdx].OthTotalSc;
                Cls2[classIdx].OthTotalSubjectBP = Cls[classIdx].OthTotalSubjectBP;
                if (Cls[classIdx].FirstOrds != null)
                {
                    Cls2[classIdx].FirstOrds = new ClassOrdNums[Cls[classIdx].FirstOrds.Length];
                    Cls[classIdx].FirstOrds.CopyTo(Cls2[classIdx].FirstOrds, 0);
                }
                if (Cls[classIdx].LastOrds != null)
                {
                    Cls2[classIdx].LastOrds = new ClassOrdNums[Cls[classIdx].LastOrds.Length];
                    Cls[classIdx].LastOrds.CopyTo(Cls2[classIdx].LastOrds, 0);
                }
                Cls2[classIdx].htClass = Cls[classIdx].htClass;
            }
        }

        /// <summary>
        /// 统计各分数段内的学生人数
        /// </summary>
        /// <param name="Cls"></param>
        public void ScoreParts(ClassScore[] Cls, ref ScoreParts[] Sp, double Sparts)
        {
            //统计成绩的范围分布情况
            // The students' own top total covers a division reopened in a new session, where
            // ClassAssign has not set the range.
            double MaxScSc = Math.Max(Config.MaxGradeScore, Cls.SelectMany(c => c.Students).Select(st => st.TotalScore).DefaultIfEmpty(0).Max());
            double MinScSc = Config.MinGradeScore;
            double temp = MaxScSc % Sparts;
            double max = 0;
            if (temp > 0)
                max = MaxScSc - temp + Sparts * 2;
            else
                max = MaxScSc - temp + Sparts;                   //总成绩大于等于max开始

            double min = MinScSc - MinScSc % Sparts;  //总成绩小于等于min开始
            int lineskip = CConvert.ToInt32((max - min) / Sparts);
            Sp = new ScoreParts[lineskip];
            for (int part = 0; part < lineskip; part++)//每行为三个数字分别是 起始总成绩 结束总成绩 总人数
            {
                Sp[part].StartS = max - (part) * Sparts;
                Sp[part].EndS = max - (part + 1) * Sparts;
                Sp[part].SPC = new ScorePartClass[Cls.Length];
            }
            for (int classIdx = 0; classIdx < Cls.Length; classIdx++)//班级统计分布情况
            {
                for (int stuIdx = 0; stuIdx < Cls[classIdx].Students.Count; stuIdx++)
                {
                    for (int part = 0; part < Sp.Length; part++)
                    {
                        if (Cls[classIdx].Students[stuIdx].TotalScore < Sp[part].StartS
                            && Cls[classIdx].Students[stuIdx].TotalScore >= Sp[part].EndS)
                        {
                            Sp[part].ANum++;//某分值某班人数
                            Sp[part].SPC[classIdx].ANum++;//某分值某班人数
                            if (Cls[classIdx].Students[stuIdx].Sex == "女")
                            {
                                Sp[part].FNum++;
                                Sp[part].SPC[classIdx].FNum++;
                            }
                            else
                            {
                                Sp[part].MNum++;
                                Sp[part].SPC[classIdx].MNum++;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 处理头尾固定数量
        /// </summary>
        /// <param name="CLS"></param>
        /// <param name="GradeNums"></param>
        public void HandleOrdsNum(ref ClassScore[] CLS, int GradeNums)
        {
            for (int classIdx = 0; classIdx < CLS.Length; classIdx++)
            {
                CLS[classIdx].FirstOrds = new ClassOrdNums[1];
                CLS[classIdx].FirstOrds[0].Id = CLS.Length;
                CLS[classIdx].FirstOrds[0].Num = 0;//某班的前ClassNum个数
                CLS[classIdx].FirstOrds[0].Title = "前" + CLS.Length.ToString() + "人";

                CLS[classIdx].LastOrds = new ClassOrdNums[1];
                CLS[classIdx].LastOrds[0].Id = GradeNums - CLS.Length + 1;
                CLS[classIdx].LastOrds[0].Num = 0;//某班的后ClassNum个数
                CLS[classIdx].LastOrds[0].Title = "后" + CLS.Length.ToString() + "人";
                for (int n = 0; n < CLS[classIdx].Students.Count; n++)
                {
                    if (CLS[classIdx].Students[n].TotalOrder <= CLS[classIdx].FirstOrds[0].Id)
                        CLS[classIdx].FirstOrds[0].Num++;
                    if (CLS[classIdx].Students[n].TotalOrder >= CLS[classIdx].LastOrds[0].Id)
                        CLS[classIdx].LastOrds[0].Num++;
                }
            }
            HandleOrds(ref CLS);
        }

        /// <summary>
        /// 班级两位学生交换班级
        /// </summary>
        /// <param name="maxcls"></param>
        /// <param name="mincls"></param>
        /// <param name="cstudentid">发生交换的最大班级学生列表ID</param>
        /// <returns></returns>
        public static bool ChgStudent(ref ClassScore[] CLS, int maxcls, int mincls, int cstudentid, bool firstord)
        {
            double minGap = 9000;
            int indexid = -1;
            if (cstudentid < 0)
                return false;
            Student cstu = CLS[maxcls].Students[cstudentid];
            for (int i = 0; i < CLS[mincls].Students.Count; i++)//班级统计分布情况
            {
                if (!string.IsNullOrEmpty(CLS[mincls].Students[i].SamePYCol)
                    && CLS[mincls].Students[i].SamePYCol.Equals(cstu.SamePYCol))//如果同音字
                {
                    indexid = i;
                    break;
                }
                if (CLS[mincls].Students[i].Sex == cstu.Sex
                    && CLS[mincls].Students[i].Flag == false
                    && string.IsNullOrEmpty(CLS[mincls].Students[i].SamePYCol)
                    && ((firstord && CLS[mincls].Students[i].TotalOrder > CLS[mincls].FirstOrds[0].Id)
                     || ((!firstord) && CLS[mincls].Students[i].TotalOrder < CLS[mincls].LastOrds[0].Id))
                    && Math.Abs(CLS[mincls].Students[i].TotalScore - cstu.TotalScore) < minGap)
                {
                    minGap = Math.Abs(CLS[mincls].Students[i].TotalScore - cstu.TotalScore);
                    indexid = i;
                }
            }
            if (indexid >= 0)
            {
                Student stu = CLS[mincls].Students[indexid];
                int icls = stu.ClassIndex;
                stu.ClassIndex = cstu.ClassIndex;
                cstu.ClassIndex = icls;
                if (!cstu.Flag)
                    cstu.Flag = true;
                if (!stu.Flag)
                    stu.Flag = true;
                CLS[mincls].Students.RemoveAt(indexid);
                CLS[mincls].Students.Insert(indexid, cstu);
                CLS[maxcls].Students.RemoveAt(cstudentid);
                CLS[maxcls].Students.Insert(cstudentid, stu);
                if (firstord)
                {
                    CLS[maxcls].FirstOrds[0].Num--;
                    CLS[mincls].FirstOrds[0].Num++;
                }
                else
                {
                    CLS[maxcls].LastOrds[0].Num--;
                    CLS[mincls].LastOrds[0].Num++;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 处理头尾固定数量
        /// </summary>
        /// <param name="CLS"></param>
        protected static void HandleOrds(ref ClassScore[] CLS)
        {
            int maxi = -1;
            int mini = -1;
            int max = 0;
            int min = 99999;
            #region 处理固定头部数量
            for (int i2 = 0; i2 < CLS.Length; i2++)
            {
                maxi = -1;
                mini = -1;
                max = 0;
                min = 99999;
                for (int classIdx = 0; classIdx < CLS.Length; classIdx++)
                {
                    if (CLS[classIdx].FirstOrds[0].Num > max)
                    {
                        max = CLS[classIdx].FirstOrds[0].Num;
                        maxi = classIdx;//最大班级
                    }
                    if (CLS[classIdx].FirstOrds[0].Num < min)
                    {
                        min = CLS[classIdx].FirstOrds[0].Num;
                        mini = classIdx;//最小班级
                    }
                }
                if (maxi >= 0 && mini >= 0 && maxi != mini && max > 1)//最大的班级和最小的班级  交换一名同性别并且在后面同成绩最接近的学生
                {
                    int finish = CLS[maxi].FirstOrds[0].Id;
                    Student stu0 = CLS[maxi].Students.Find(delegate(Student s) { return s.TotalOrder <= finish && s.Flag == false;});
                    if (stu0 != null && stu0.Name != null)//find ok
                        ChgStudent(ref CLS, maxi, mini, CLS[maxi].Students.IndexOf(stu0), true);
                }
                else
                    break;
            }
            #endregion
            #region 处理固定尾部数量
            for (int i2 = 0; i2 < CLS.Length; i2++)
            {
                maxi = -1;
                mini = -1;
                max = 0;
                min = 99999;
                for (int classIdx = 0; classIdx < CLS.Length; classIdx++)
                {
                    if (CLS[classIdx].LastOrds[0].Num > max)
                    {
                        max = CLS[classIdx].LastOrds[0].Num;
                        maxi = classIdx;//最大班级
                    }
                    if (CLS[classIdx].LastOrds[0].Num < min)
                    {
                        min = CLS[classIdx].LastOrds[0].Num;
                        mini = classIdx;//最小班级
                    }
                }
                if (maxi >= 0 && mini >= 0 && maxi != mini && max > 1)//最大的班级和最小的班级  交换一名同性别并且在后面同成绩最接近的学生
                {
                    int finish = CLS[0].LastOrds[0].Id;
                    Student stu0 = CLS[maxi].Students.Find(delegate(Student s) { return s.TotalOrder >= finish && s.Flag == false; });
                    if (stu0!=null&&stu0.Name != null)//find ok
                        ChgStudent(ref CLS, maxi, mini, CLS[maxi].Students.IndexOf(stu0), false);
                }
                else
                    break;
            }
            #endregion
            #region 刷新固定头尾数量
            for (int i2 = 0; i2 < CLS.Length; i2++)
            {
                CLS[i2].FirstOrds[0].Num = 0;//某班的前ClassNum个数
                CLS[i2].LastOrds[0].Num = 0;//某班的后ClassNum个数
                for (int n = 0; n < CLS[i2].Students.Count; n++)
                {
                    if (CLS[i2].Students[n].TotalOrder <= CLS[i2].FirstOrds[0].Id)
                    {
                        CLS[i2].FirstOrds[0].Num++;
                        Student stn = CLS[i2].Students[n];
                        stn.Flag = true;
                        CLS[i2].Students.RemoveAt(n);
                        CLS[i2].Students.Insert(n, stn);
                    }
                    else if (CLS[i2].Students[n].TotalOrder >= CLS[i2].LastOrds[0].Id)
                    {
                        CLS[i2].LastOrds[0].Num++;
                        Student stn = CLS[i2].Students[n];
                        stn.Flag = true;
                        CLS[i2].Students.RemoveAt(n);
                        CLS[i2].Students.Insert(n, stn);
                    }
                }
            }
            #endregion
        }

        #endregion 基本处理方法

        #region 班级操作方法

        /// <summary>
        /// 调整班级交换学生
        /// </summary>
        /// <param name="ClS"></param>
        public double AdjustClass(ref ClassScore[] ClS, ref SubjectScore[] SSToal, ref SubjectScore SSGradeAvgBp)
        {
            int maxc = 0;
            int minc = 0;
            int index = -2;

            GetMaxBPClass(ref ClS, ref SSToal, ref SSGradeAvgBp, ref maxc, ref minc, ref index);//获取均差最大的班级 和均差最小 和问题科目 index -1表示交换总分高的Students以调整均差

            ClassScore[] ClS2 = new ClassScore[ClS.Length];
            ClassCopy(ref ClS, ref ClS2);//复制一份班级表

            BPPosition[] bpArr = new BPPosition[ClS2[maxc].Students.Count * ClS2[minc].Students.Count];
            int bpIndex = 0;
            Student stu1 = new Student();//交换学生
            for (int i = 0; i < ClS2[maxc].Students.Count; i++)//遍历两个班级的学生记录
            {
                if (ClS2[maxc].Students[i].Flag)
                {
                    continue;
                }

                for (int j = 0; j < ClS2[minc].Students.Count; j++)
                {
                    if (ClS2[maxc].Students[i].Sex == ClS2[minc].Students[j].Sex
                        && !ClS2[minc].Students[j].Flag
                        && ((string.IsNullOrEmpty(ClS2[maxc].Students[i].SamePYCol) ||
                                 ClS2[minc].htClass == null ||
                                 !ClS2[minc].htClass.Contains(ClS2[maxc].Students[i].SamePYCol) ||
                                 CConvert.ToInt32(ClS2[minc].htClass[ClS2[maxc].Students[i].SamePYCol]) <= 0)
                        && (string.IsNullOrEmpty(ClS2[minc].Students[j].SamePYCol) ||
                                 ClS2[maxc].htClass == null ||
                                 !ClS2[maxc].htClass.Contains(ClS2[minc].Students[j].SamePYCol) ||
                                 CConvert.ToInt32(ClS2[maxc].htClass[ClS2[minc].Students[j].SamePYCol]) <= 0)))//如果两人性别相同,对方都未固定,且对方班级都没有其同音名
                    {
                        #region 处理换班

                        stu1 = ClS2[maxc].Students[i];
                        ClS2[maxc].Students[i] = ClS2[minc].Students[j];
                        ClS2[minc].Students[j] = stu1;

                        ClassSubjectAvg(ref ClS2, ref SSToal, ref SSGradeAvgBp);//班级表重新计算均差

                        bpArr[bpIndex].m = i;
                        bpArr[bpIndex].n = j;
                        bpArr[bpIndex].value = SSGradeAvgBp.BP;//年级科目均差                         

                        bpArr[bpIndex].IsSet = true;
                        if (SSToal != null)
                        {
                            for (int n = 0; n < SSToal.Length; n++)
                            {
                                bpArr[bpIndex].value += SSToal[n].BP;//年级科目均差
                            }
                        }
                        bpIndex++;
                        ClassCopy(ref ClS, ref ClS2);
                        #endregion
                    }
                }
            }
            //比较每次交换班级对年级均分差的影响
            BPPosition Minbp = new BPPosition();
            // If no pair was allowed, bpIndex stays 0 and the guard below makes no swap.
            Minbp.value = 99999;
            double bpSum = 0;
            for (int n = 0; n < bpArr.Length; n++)
            {
                if (!bpArr[n].IsSet)//找出交换未设置
                {
                    continue;
                }
                else
                {
                    bpSum = bpArr[n].value;//取得均差
                    if (bpSum < Minbp.value)//更新最小均差为目前最佳方案
                    {
                        Minbp.value = bpSum;
                        Minbp.m = bpArr[n].m;
                        Minbp.n = bpArr[n].n;
                    }
                }
            }
            if (bpIndex > 0 && (ClS[maxc].Students.Count > Minbp.m)
                && (ClS[minc].Students.Count > Minbp.n))
            {
                Student stu2 = ClS[maxc].Students[Minbp.m];
                Student stu3 = ClS[minc].Students[Minbp.n];
                stu3.ClassIndex = maxc + 1;
                ClS[maxc].Students[Minbp.m] = stu3;
                stu2.ClassIndex = minc + 1;
                ClS[minc].Students[Minbp.n] = stu2;
                if (!string.IsNullOrEmpty(ClS[maxc].Students[Minbp.m].SamePYCol))
                {
                    // Each student's same-sound count moves with it: stu3's from minc to maxc here,
                    // stu2's from maxc to minc below.
                    if (ClS[minc].htClass != null && ClS[minc].htClass.Count > 0 && ClS[minc].htClass.Contains(ClS[maxc].Students[Minbp.m].SamePYCol))
                    {
                        int ihtClass = CConvert.ToInt32(ClS[minc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol]) - 1;
                        if (ihtClass > 0)
                            ClS[minc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol] = ihtClass;
                        else
                            ClS[minc].htClass.Remove(ClS[maxc].Students[Minbp.m].SamePYCol);//不存在的班级等于 0 
                        if (!ClS[maxc].htClass.Contains(ClS[maxc].Students[Minbp.m].SamePYCol))
                            ClS[maxc].htClass.Add(ClS[maxc].Students[Minbp.m].SamePYCol, 1);
                        else
                            ClS[maxc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol] = CConvert.ToInt32(ClS[maxc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol]) + 1;
                    }
                }
                if (!string.IsNullOrEmpty(ClS[minc].Students[Minbp.n].SamePYCol))
                {
                    if (ClS[maxc].htClass != null && ClS[maxc].htClass.Count > 0 && ClS[maxc].htClass.Contains(ClS[minc].Students[Minbp.n].SamePYCol))
                    {
                        int ihtClass = CConvert.ToInt32(ClS[maxc].htClass[ClS[minc].Students[Minbp.n].SamePYCol]) - 1;
                        if (ihtClass > 0)
                            ClS[maxc].htClass[ClS[minc].Students[Minbp.n].SamePYCol] = ihtClass;
                        else
                            ClS[maxc].htClass.Remove(ClS[minc].Students[Minbp.n].SamePYCol);//不存在的班级等于 0 
                        if (!ClS[minc].htClass.Contains(ClS[minc].Students[Minbp.n].SamePYCol))
                            ClS[minc].htClass.Add(ClS[minc].Students[Minbp.n].SamePYCol, 1);
                        else
                            ClS[minc].htClass[ClS[minc].Students[Minbp.n].SamePYCol] = CConvert.ToInt32(ClS[minc].htClass[ClS[minc].Students[Minbp.n].SamePYCol]) + 1;
                    }
                }
            }
            ClassSubjectAvg(ref ClS, ref SSToal, ref SSGradeAvgBp);//班级表重新计算均差 
            bpSum = SSGradeAvgBp.BP;//年级科目均差
            if (SSToal != null)
            {
                for (int n = 0; n < SSToal.Length; n++)
                {
                    bpSum += SSToal[n].BP;//年级科目均差
                }
            }
            return bpSum;
        }


        /// <summary>
        /// 调整班级交换学生
        /// </summary>
        /// <param name="ClS"></param>
        public double AdjustClass(ref ClassScore[] ClS,
            ref SubjectScore[] SSToal,
            ref SubjectScore[] OthSSToal, 
            ref SubjectScore SSGradeAvgBp,
            ref SubjectScore OthSSGradeAvgBp)
        {
            int maxc = 0;
            int minc = 0;
            int index = -2;
            int kind = 1;
            GetMaxBPClass(ref ClS,
                ref SSToal,
                ref OthSSToal,
                ref SSGradeAvgBp,
                ref OthSSGradeAvgBp,
                ref maxc,
                ref minc,
                ref index,
                ref kind);//获取均差最大的班级 和均差最小 和问题科目 index -1表示交换总分高的Students以调整均差

            ClassScore[] ClS2 = new ClassScore[ClS.Length];
            ClassCopy2(ref ClS, ref ClS2);//复制一份班级表

            BPPosition[] bpArr = new BPPosition[ClS2[maxc].Students.Count * ClS2[minc].Students.Count];
            int bpIndex = 0;
            Student stu1 = new Student();//交换学生
            for (int i = 0; i < ClS2[maxc].Students.Count; i++)//遍历两个班级的学生记录
            {
                if (ClS2[maxc].Students[i].Flag)
                {
                    continue;
                }

                for (int j = 0; j < ClS2[minc].Students.Count; j++)
                {
                    if (ClS2[maxc].Students[i].Sex == ClS2[minc].Students[j].Sex
                        && !ClS2[minc].Students[j].Flag
                        && ((string.IsNullOrEmpty(ClS2[maxc].Students[i].SamePYCol) ||
                                 ClS2[minc].htClass == null ||
                                 !ClS2[minc].htClass.Contains(ClS2[maxc].Students[i].SamePYCol) ||
                                 CConvert.ToInt32(ClS2[minc].htClass[ClS2[maxc].Students[i].SamePYCol]) <= 0)
                        && (string.IsNullOrEmpty(ClS2[minc].Students[j].SamePYCol) ||
                                 ClS2[maxc].htClass == null ||
                                 !ClS2[maxc].htClass.Contains(ClS2[minc].Students[j].SamePYCol) ||
                                 CConvert.ToInt32(ClS2[maxc].htClass[ClS2[minc].Students[j].SamePYCol]) <= 0)))//如果两人性别相同,对方都未固定,且对方班级都没有其同音名
                    {
                        #region 处理换班
                        stu1 = ClS2[maxc].Students[i];
                        ClS2[maxc].Students[i] = ClS2[minc].Students[j];
                        ClS2[minc].Students[j] = stu1;

                        ClassSubjectAvg(ref ClS2, ref SSToal, ref OthSSToal, ref SSGradeAvgBp, ref OthSSGradeAvgBp);//班级表重新计算均差

                        bpArr[bpIndex].m = i;
                        bpArr[bpIndex].n = j;
                        bpArr[bpIndex].value = SSGradeAvgBp.BP + OthSSGradeAvgBp.BP;//年级科目均差                         

                        bpArr[bpIndex].IsSet = true;
                        if (SSToal != null)
                        {
                            for (int n = 0; n < SSToal.Length; n++)
                            {
                                bpArr[bpIndex].value += SSToal[n].BP;//年级科目均差
                            }
                        }
                        if (OthSSToal != null)
                        {
                            for (int n = 0; n < OthSSToal.Length; n++)
                            {
                                bpArr[bpIndex].value += OthSSToal[n].BP;//年级科目均差
                            }
                        }
                        bpIndex++;
                        ClassCopy2(ref ClS, ref ClS2);
                        #endregion
                    }
                }
            }
            //比较每次交换班级对年级均分差的影响
            BPPosition Minbp = new BPPosition();
            Minbp.value = 99999;
            double bpSum = 0;
            for (int n = 0; n < bpArr.Length; n++)
            {
                if (!bpArr[n].IsSet)//找出交换未设置
                {
                    continue;
                }
                else
                {
                    bpSum = bpArr[n].value;//取得均差
                    if (bpSum < Minbp.value)//更新最小均差为目前最佳方案
                    {
                        Minbp.value = bpSum;
                        Minbp.m = bpArr[n].m;
                        Minbp.n = bpArr[n].n;
                    }
                }
            }
            if (bpIndex > 0 && (ClS[maxc].Students.Count > Minbp.m)
                && (ClS[minc].Students.Count > Minbp.n))
            {
                Student stu2 = ClS[maxc].Students[Minbp.m];
                Student stu3 = ClS[minc].Students[Minbp.n];
                stu3.ClassIndex = maxc + 1;
                ClS[maxc].Students[Minbp.m] = stu3;
                stu2.ClassIndex = minc + 1;
                ClS[minc].Students[Minbp.n] = stu2;
                if (!string.IsNullOrEmpty(ClS[maxc].Students[Minbp.m].SamePYCol))
                {
                    if (ClS[minc].htClass != null && ClS[minc].htClass.Count > 0 && ClS[minc].htClass.Contains(ClS[maxc].Students[Minbp.m].SamePYCol))
                    {
                        int ihtClass = CConvert.ToInt32(ClS[minc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol]) - 1;
                        if (ihtClass > 0)
                            ClS[minc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol] = ihtClass;
                        else
                            ClS[minc].htClass.Remove(ClS[maxc].Students[Minbp.m].SamePYCol);//不存在的班级等于 0 
                        if (!ClS[maxc].htClass.Contains(ClS[maxc].Students[Minbp.m].SamePYCol))
                            ClS[maxc].htClass.Add(ClS[maxc].Students[Minbp.m].SamePYCol, 1);
                        else
                            ClS[maxc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol] = CConvert.ToInt32(ClS[maxc].htClass[ClS[maxc].Students[Minbp.m].SamePYCol]) + 1;
                    }
                }
                if (!string.IsNullOrEmpty(ClS[minc].Students[Minbp.n].SamePYCol))
                {
                    if (ClS[maxc].htClass != null && ClS[maxc].htClass.Count > 0 && ClS[maxc].htClass.Contains(ClS[minc].Students[Minbp.n].SamePYCol))
                    {
                        int ihtClass = CConvert.ToInt32(ClS[maxc].htClass[ClS[minc].Students[Minbp.n].SamePYCol]) - 1;
                        if (ihtClass > 0)
                            ClS[maxc].htClass[ClS[minc].Students[Minbp.n].SamePYCol] = ihtClass;
                        else
                            ClS[maxc].htClass.Remove(ClS[minc].Students[Minbp.n].SamePYCol);//不存在的班级等于 0 
                        if (!ClS[minc].htClass.Contains(ClS[minc].Students[Minbp.n].SamePYCol))
                            ClS[minc].htClass.Add(ClS[minc].Students[Minbp.n].SamePYCol, 1);
                        else
                            ClS[minc].htClass[ClS[minc].Students[Minbp.n].SamePYCol] = CConvert.ToInt32(ClS[minc].htClass[ClS[minc].Students[Minbp.n].SamePYCol]) + 1;
                    }
                }
            }
            ClassSubjectAvg(ref ClS, ref SSToal, ref OthSSToal, ref SSGradeAvgBp, ref OthSSGradeAvgBp);//班级表重新计算均差 
            double dOth = 0;
            bpSum = SSGradeAvgBp.BP;//年级科目均差
            if (SSToal != null)
            {
                for (int n = 0; n < SSToal.Length; n++)
                {
                    bpSum += SSToal[n].BP;//年级科目均差
                }
            }
            dOth = OthSSGradeAvgBp.BP;//年级统计科目均差
            if (OthSSToal != null)
            {
                for (int n = 0; n < OthSSToal.Length; n++)
                {
                    dOth += OthSSToal[n].BP;//年级科目均差
                }
            }
            SSGradeAvgBp.SubjectName = bpSum.ToString();
            OthSSGradeAvgBp.SubjectName = dOth.ToString();
            return bpSum + dOth;//年级科目均差加上年级统计科目均差
        }

        #endregion 班级操作方法

        #region 排序
        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="list"></param>
        public void BubbleSortL(List<double> list)
        {
            int i, j;
            double temp;
            bool done = false;
            j = 1;
            while ((j < list.Count) && (!done))
            {
                done = true;
                for (i = 0; i < list.Count - j; i++)
                {
                    if (list[i] > list[i + 1])
                    {
                        done = false;
                        temp = list[i];
                        list[i] = list[i + 1];
                        list[i + 1] = temp;
                    }
                }
                j++;
            }

        }

        #endregion

        #region 数据转换

        /// <summary>
        /// 把班级表转换成数据库表用于输出三表
        /// </summary>
        /// <param name="ClS"></param>
        /// <param name="ClassNum">0 输出所有班级对象  数字-输出对应ID的班级对象 ps:索引号为ClassNum-1</param>
        /// <returns></returns>
        public DataTable[] CLSToTable(ClassScore[] ClS, int ClassNum)
        {
            if (ClS == null || ClS.Length == 0) return null;
            DataTable[] dts = new DataTable[1];
            string lastDivConfig = ReadObj("lastDivConfig").ToString();
            int bginNo = 1;
            if (!string.IsNullOrEmpty(lastDivConfig))
            {
                string[] strArr = lastDivConfig.Split(';');
                foreach (string s in strArr)//从上一次设置参数参数导入
                    if (s.Contains("clsbeginno="))
                    {
                        bginNo = CConvert.ToInt32(s.Replace("clsbeginno=", ""));
                        if (bginNo == 0) bginNo = 1;
                        break;
                    }
            }
            #region 科目班级表

            if (ClS[0].Subjects[0].SubjectName != "-")
            {
                if (ClassNum > 0 && ClS.Length >= ClassNum)
                {
                    DataTable dt = new DataTable();
                    ClassScore Cls = ClS[ClassNum - 1];
                    dt.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("总成绩", System.Type.GetType("System.Double")));
                    SubjectScore[] subjArr = ClS[ClassNum - 1].Subjects;

                    //把科目字段标题都复制到班级表中
                    SubjectScore[] subjsttArr = null;
                    if (subjArr != null && subjArr.Length != 0)
                    {
                        for (int x = 0; x < subjArr.Length; x++)
                        {
                            if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.Double")));
                        }
                    }
                    if ((ClS[ClassNum - 1].OthSubjects != null) &&
                        ClS[ClassNum - 1].OthSubjects.Length != 0)
                    {
                        subjArr = ClS[ClassNum - 1].OthSubjects;
                        subjsttArr = new SubjectScore[subjArr.Length];
                        subjArr.CopyTo(subjsttArr, 0);
                        for (int x = 0; x < subjsttArr.Length; x++)
                        {
                            subjsttArr[x].TotalSc = 0;
                        }
                        if (subjArr != null && subjArr.Length != 0)
                        {
                            for (int x = 0; x < subjArr.Length; x++)
                            {
                                if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                    dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.String")));
                            }
                        }
                    }
                    OthCols[] othsArr = null;
                    if (ClS[ClassNum - 1].Students.Count > 0)
                    {
                        othsArr = ClS[ClassNum - 1].Students[0].OthColsn;//从第1个学生中获取
                    }
                    if (othsArr != null && othsArr.Length != 0)
                    {
                        for (int x = 0; x < othsArr.Length; x++)
                        {
                            if (!dt.Columns.Contains(othsArr[x].ColName))
                                dt.Columns.Add(new DataColumn(othsArr[x].ColName, System.Type.GetType("System.String")));
                        }
                    }

                    for (int i = 0; i < Cls.Students.Count; i++)
                    {
                        DataRow newrow = dt.NewRow();
                        newrow["序号"] = i + 1;
                        newrow["编号"] = Cls.Students[i].ID;
                        newrow["姓名"] = Cls.Students[i].Name;
                        newrow["性别"] = Cls.Students[i].Sex;
                        newrow["班级"] = Cls.Students[i].ClassIndex + bginNo - 1;
                        newrow["总成绩"] = Cls.Students[i].TotalScore;
                        for (int j = 0; j < Cls.Students[i].Subjects.Length; j++)
                        {
                            newrow[Cls.Students[i].Subjects[j].SubjectName] = Cls.Students[i].Subjects[j].ScNum;
                        }
                        if (Cls.Students[i].OthSubjects != null)
                        {
                            for (int j = 0; j < Cls.Students[i].OthSubjects.Length; j++)
                            {
                                newrow[Cls.Students[i].OthSubjects[j].SubjectName] = (Cls.Students[i].OthSubjects[j].ScNum > 0
                                    ? "是" : "");
                                if (newrow[Cls.Students[i].OthSubjects[j].SubjectName].ToString() == "是")
                                    subjsttArr[j].TotalSc++;
                            }
                        }
                        if (Cls.Students[i].OthColsn != null)
                        {
                            for (int j = 0; j < Cls.Students[i].OthColsn.Length; j++)
                            {
                                newrow[Cls.Students[i].OthColsn[j].ColName] = Cls.Students[i].OthColsn[j].ColValue;
                            }
                        }

                        dt.Rows.Add(newrow);
                    }
                    DataRow newrow2 = dt.NewRow();
                    newrow2["姓名"] = "平均分";
                    newrow2["班级"] = Cls.ID;
                    newrow2["总成绩"] = Cls.AvgSc;
                    for (int j = 0; j < Cls.Subjects.Length; j++)
                    {
                        newrow2[Cls.Subjects[j].SubjectName] = Cls.Subjects[j].AvgSc;
                    }
                    if (subjsttArr != null)
                    {
                        for (int j = 0; j < subjsttArr.Length; j++)
                        {
                            newrow2[subjsttArr[j].SubjectName] = subjsttArr[j].TotalSc;
                        }
                    }

                    dt.Rows.Add(newrow2);
                    dts[0] = dt;
                }
                else if (ClS.Length > 0 && ClassNum == 0)
                {
                    dts = new DataTable[ClS.Length];
                    for (int I = 0; I < ClS.Length; I++)
                    {
                        DataTable dt = new DataTable();
                        ClassScore Cls = ClS[I];
                        dt.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));
                        dt.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                        dt.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                        dt.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                        dt.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));
                        dt.Columns.Add(new DataColumn("总成绩", System.Type.GetType("System.Double")));
                        SubjectScore[] subjArr = ClS[I].Subjects;

                        //把科目字段标题都复制到班级表中
                        SubjectScore[] subjsttArr = null;
                        if (subjArr != null && subjArr.Length != 0)
                        {
                            for (int x = 0; x < subjArr.Length; x++)
                            {
                                if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                    dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.Double")));
                            }
                        }
                        if ((ClS[I].OthSubjects != null) &&
                            ClS[I].OthSubjects.Length != 0)
                        {
                            subjArr = ClS[I].OthSubjects;
                            subjsttArr = new SubjectScore[subjArr.Length];
                            subjArr.CopyTo(subjsttArr, 0);
                            for (int x = 0; x < subjsttArr.Length; x++)
                            {
                                subjsttArr[x].TotalSc = 0;
                            }
                            if (subjArr != null && subjArr.Length != 0)
                            {
                                for (int x = 0; x < subjArr.Length; x++)
                                {
                                    if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                        dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.String")));
                                }
                            }
                        }
                        OthCols[] othsArr = null;
                        if (ClS[I].Students.Count > 0)
                        {
                            othsArr = ClS[I].Students[0].OthColsn;//从第1个学生中获取
                        }
                        if (othsArr != null && othsArr.Length != 0)
                        {
                            for (int x = 0; x < othsArr.Length; x++)
                            {
                                if (!dt.Columns.Contains(othsArr[x].ColName))
                                    dt.Columns.Add(new DataColumn(othsArr[x].ColName, System.Type.GetType("System.String")));
                            }
                        }

                        for (int i = 0; i < Cls.Students.Count; i++)
                        {
                            DataRow newrow = dt.NewRow();
                            newrow["序号"] = i + 1;
                            newrow["编号"] = Cls.Students[i].ID;
                            newrow["姓名"] = Cls.Students[i].Name;
                            newrow["性别"] = Cls.Students[i].Sex;
                            newrow["班级"] = Cls.Students[i].ClassIndex + bginNo - 1;
                            newrow["总成绩"] = Cls.Students[i].TotalScore;
                            for (int j = 0; j < Cls.Students[i].Subjects.Length; j++)
                            {
                                newrow[Cls.Students[i].Subjects[j].SubjectName] = Cls.Students[i].Subjects[j].ScNum;
                            }
                            if (Cls.Students[i].OthSubjects != null)
                            {
                                for (int j = 0; j < Cls.Students[i].OthSubjects.Length; j++)
                                {
                                    newrow[Cls.Students[i].OthSubjects[j].SubjectName] = (Cls.Students[i].OthSubjects[j].ScNum > 0
                                        ? "是" : "");
                                    if (newrow[Cls.Students[i].OthSubjects[j].SubjectName].ToString() == "是")
                                        subjsttArr[j].TotalSc++;
                                }
                            }
                            if (Cls.Students[i].OthColsn != null)
                            {
                                for (int j = 0; j < Cls.Students[i].OthColsn.Length; j++)
                                {
                                    newrow[Cls.Students[i].OthColsn[j].ColName] = Cls.Students[i].OthColsn[j].ColValue;
                                }
                            }

                            dt.Rows.Add(newrow);
                        }
                        DataRow newrow2 = dt.NewRow();
                        newrow2["姓名"] = "平均分";
                        newrow2["班级"] = Cls.ID + bginNo - 1;
                        newrow2["总成绩"] = Cls.AvgSc;
                        for (int j = 0; j < Cls.Subjects.Length; j++)
                        {
                            newrow2[Cls.Subjects[j].SubjectName] = Cls.Subjects[j].AvgSc;
                        }
                        if (subjsttArr != null)
                        {
                            for (int j = 0; j < subjsttArr.Length; j++)
                            {
                                newrow2[subjsttArr[j].SubjectName] = subjsttArr[j].TotalSc;
                            }
                        }
                        dt.Rows.Add(newrow2);

                        dts[I] = dt;
                    }
                }
            }
            #endregion
            #region 班级表
            else if (ClassNum > 0 && ClS.Length >= ClassNum)
            {
                DataTable dt = new DataTable();
                ClassScore Cls = ClS[ClassNum - 1];
                dt.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));
                dt.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                dt.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));

                SubjectScore[] subjArr = null;
                SubjectScore[] subjsttArr = null;
                if ((ClS[ClassNum - 1].OthSubjects != null) &&
                    ClS[ClassNum - 1].OthSubjects.Length != 0)
                {
                    subjArr = ClS[ClassNum - 1].OthSubjects;
                    subjsttArr = new SubjectScore[subjArr.Length];
                    subjArr.CopyTo(subjsttArr, 0);
                    for (int x = 0; x < subjsttArr.Length; x++)
                    {
                        subjsttArr[x].TotalSc = 0;
                    }
                    if (subjArr != null && subjArr.Length != 0)
                    {
                        for (int x = 0; x < subjArr.Length; x++)
                        {
                            if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.String")));
                        }
                    }
                }
                OthCols[] othsArr = null;
                if (ClS[ClassNum - 1].Students.Count > 0)
                {
                    othsArr = ClS[ClassNum - 1].Students[0].OthColsn;//从第1个学生中获取
                }
                if (othsArr != null && othsArr.Length != 0)
                {
                    for (int x = 0; x < othsArr.Length; x++)
                    {
                        if (!dt.Columns.Contains(othsArr[x].ColName))
                            dt.Columns.Add(new DataColumn(othsArr[x].ColName, System.Type.GetType("System.String")));
                    }
                }

                for (int i = 0; i < Cls.Students.Count; i++)
                {
                    DataRow newrow = dt.NewRow();
                    newrow["序号"] = i + 1;
                    newrow["编号"] = Cls.Students[i].ID;
                    newrow["姓名"] = Cls.Students[i].Name;
                    newrow["性别"] = Cls.Students[i].Sex;
                    newrow["班级"] = Cls.Students[i].ClassIndex + bginNo - 1;
                    if (Cls.Students[i].OthSubjects != null)
                    {
                        for (int j = 0; j < Cls.Students[i].OthSubjects.Length; j++)
                        {
                            newrow[Cls.Students[i].OthSubjects[j].SubjectName] = (Cls.Students[i].OthSubjects[j].ScNum > 0
                                ? "是" : "");
                            if (newrow[Cls.Students[i].OthSubjects[j].SubjectName].ToString() == "是")
                                subjsttArr[j].TotalSc++;
                        }
                    }
                    if (Cls.Students[i].OthColsn != null)
                    {
                        for (int j = 0; j < Cls.Students[i].OthColsn.Length; j++)
                        {
                            newrow[Cls.Students[i].OthColsn[j].ColName] = Cls.Students[i].OthColsn[j].ColValue;
                        }
                    }
                    dt.Rows.Add(newrow);
                }
                DataRow newrow2 = dt.NewRow();
                newrow2["姓名"] = "总计";
                if (subjsttArr != null)
                {
                    for (int j = 0; j < subjsttArr.Length; j++)
                    {
                        newrow2[subjsttArr[j].SubjectName] = subjsttArr[j].TotalSc;
                    }
                }
                dt.Rows.Add(newrow2);
                dts[0] = dt;
            }
            else if (ClS.Length > 0 && ClassNum == 0)
            {
                dts = new DataTable[ClS.Length];
                for (int I = 0; I < ClS.Length; I++)
                {
                    DataTable dt = new DataTable();
                    ClassScore Cls = ClS[I];
                    dt.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));

                    SubjectScore[] subjArr = null;
                    SubjectScore[] subjsttArr = null;
                    if ((ClS[I].OthSubjects != null) &&
                        ClS[I].OthSubjects.Length != 0)
                    {
                        subjArr = ClS[I].OthSubjects;
                        subjsttArr = new SubjectScore[subjArr.Length];
                        subjArr.CopyTo(subjsttArr, 0);
                        for (int x = 0; x < subjsttArr.Length; x++)
                        {
                            subjsttArr[x].TotalSc = 0;
                        }
                        if (subjArr != null && subjArr.Length != 0)
                        {
                            for (int x = 0; x < subjArr.Length; x++)
                            {
                                if (!dt.Columns.Contains(subjArr[x].SubjectName))
                                    dt.Columns.Add(new DataColumn(subjArr[x].SubjectName, System.Type.GetType("System.String")));
                            }
                        }
                    }
                    OthCols[] othsArr = null;
                    if (ClS[I].Students.Count > 0)
                    {
                        othsArr = ClS[I].Students[0].OthColsn;//从第1个学生中获取
                    }
                    if (othsArr != null && othsArr.Length != 0)
                    {
                        for (int x = 0; x < othsArr.Length; x++)
                        {
                            if (!dt.Columns.Contains(othsArr[x].ColName))
                                dt.Columns.Add(new DataColumn(othsArr[x].ColName, System.Type.GetType("System.String")));
                        }
                    }

                    for (int i = 0; i < Cls.Students.Count; i++)
                    {
                        DataRow newrow = dt.NewRow();
                        newrow["序号"] = i + 1;
                        newrow["编号"] = Cls.Students[i].ID;
                        newrow["姓名"] = Cls.Students[i].Name;
                        newrow["性别"] = Cls.Students[i].Sex;
                        newrow["班级"] = Cls.Students[i].ClassIndex + bginNo - 1;
                        if (Cls.Students[i].OthSubjects != null)
                        {
                            for (int j = 0; j < Cls.Students[i].OthSubjects.Length; j++)
                            {
                                newrow[Cls.Students[i].OthSubjects[j].SubjectName] = (Cls.Students[i].OthSubjects[j].ScNum > 0
                                    ? "是" : "");
                                if (newrow[Cls.Students[i].OthSubjects[j].SubjectName].ToString() == "是")
                                    subjsttArr[j].TotalSc++;
                            }
                        }
                        if (Cls.Students[i].OthColsn != null)
                        {
                            for (int j = 0; j < Cls.Students[i].OthColsn.Length; j++)
                            {
                                newrow[Cls.Students[i].OthColsn[j].ColName] = Cls.Students[i].OthColsn[j].ColValue;
                            }
                        }
                        dt.Rows.Add(newrow);
                    }
                    DataRow newrow2 = dt.NewRow();
                    newrow2["姓名"] = "总计";
                    if (subjsttArr != null)
                    {
                        for (int j = 0; j < subjsttArr.Length; j++)
                        {
                            newrow2[subjsttArr[j].SubjectName] = subjsttArr[j].TotalSc;
                        }
                    }
                    dt.Rows.Add(newrow2);

                    dts[I] = dt;
                }
            }
            #endregion
            return dts;
        }

        /// <summary>
        /// 输出班级到excel
        /// </summary>
        /// <param name="CLS"></param>
        /// <param name="dts"></param>
        /// <param name="ClassNum"></param>
        public void SaveClassToExcel(ClassScore[] CLS, DataTable[] dts, int ClassNum, string FileName)
        {
            DataTable[] dtArr = CLSToTable(CLS, ClassNum);
            for (int I = 0; I < dtArr.Length; I++)
            {

                DataTable dt = dtArr[I];
                if (dt == null) continue;
                int row = dt.Rows.Count;
                int col = dt.Columns.Count;
                for (int col2 = 0; col2 < col; col2++)
                {
                }
                for (int row2 = 0; row2 <= row - 1; row2++)
                {
                    string val = "";
                    for (int col2 = 0; col2 <= col - 1; col2++)
                    {
                        val = val + CConvert.ToString(dt.Rows[row2][col2]) + "\t";
                    }
                    val = val + "\n";
                }
            }
            for (int I = 0; I < dts.Length; I++)
            {
                DataTable dt = dts[I];
                if (dt == null)
                    continue;
                int row = dt.Rows.Count;
                int col = dt.Columns.Count;
                for (int col2 = 0; col2 < col; col2++)
                {
                }
                for (int row2 = 0; row2 <= row - 1; row2++)
                {
                    string val = "";
                    for (int col2 = 0; col2 <= col - 1; col2++)
                    {
                        val = val + CConvert.ToString(dt.Rows[row2][col2]) + "\t";
                    }
                    val = val + "\n";
                }
            }
        }

        /// <summary>
        /// 输出班级班级表和班/年级科目表到excel形式的txt
        /// </summary>
        /// <param name="CLS"></param>
        /// <param name="dts"></param>
        /// <param name="ClassNum"></param>
        public bool CreatClassToExcelFile(string schoolname, ClassScore[] CLS, DataTable[] dts, int ClassNum, string FileName, bool expYS)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append(schoolname + " \n\n");
            DataTable[] dtArr = CLSToTable(CLS, ClassNum);
            for (int I = 0; I < dtArr.Length; I++)
            {
                stb.Append(CConvert.ToString(I + 1) + "班 \n");
                DataTable dt = dtArr[I];
                if (dt == null)
                    continue;
                int row = dt.Rows.Count;
                int col = dt.Columns.Count;
                var colname = "";
                for (int col2 = 0; col2 < col; col2++)
                {
                    if (!expYS && dt.Columns[col2].ColumnName.Trim() == "easefx预设班级")
                        continue;
                    colname = colname + dt.Columns[col2].ColumnName + "\t";

                }
                stb.Append(colname + "\n");
                for (int row2 = 0; row2 <= row - 1; row2++)
                {
                    string val = "";
                    for (int col2 = 0; col2 <= col - 1; col2++)
                    {
                        if (!expYS && dt.Columns[col2].ColumnName.Trim() == "easefx预设班级")
                            continue;
                        val = val + CConvert.ToString(dt.Rows[row2][col2]) + "\t";
                    }
                    val = val + "\n";
                    stb.Append(val);
                }
            }
            for (int I = 0; I < dts.Length; I++)
            {
                DataTable dt = dts[I];
                if (dt == null)
                    continue;
                int row = dt.Rows.Count;
                int col = dt.Columns.Count;
                stb.Append("\n");
                stb.Append("\n");
                stb.Append(CConvert.ToString(dt.TableName) + " \n");
                for (int col2 = 0; col2 < col; col2++)
                {
                    stb.Append(dt.Columns[col2].ColumnName + "\t");
                }
                stb.Append("\n");
                for (int row2 = 0; row2 <= row - 1; row2++)
                {
                    string val = "";
                    for (int col2 = 0; col2 <= col - 1; col2++)
                    {
                        val = val + CConvert.ToString(dt.Rows[row2][col2]) + "\t";
                    }
                    val = val + "\n";
                    stb.Append(val);
                }
            }
            
            try
            {
                StreamWriter sw = new StreamWriter(FileName, false, Encoding.GetEncoding("GB2312"));
                sw.Write(stb.ToString());
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 查出同音字学生
        /// </summary>
        /// <param name="CLS"></param>
        public DataTable Findmiscible(ClassScore[] CLS)
        {
            DataTable dt = new DataTable();
            if (!dt.Columns.Contains("序号"))
                dt.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));

            if (!dt.Columns.Contains("姓名"))
                dt.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
            if (!dt.Columns.Contains("性别"))
                dt.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
            if (!dt.Columns.Contains("班级"))
                dt.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));
            if (!dt.Columns.Contains("miscible"))
                dt.Columns.Add(new DataColumn("miscible", System.Type.GetType("System.String")));
            string lastDivConfig = ReadObj("lastDivConfig").ToString();//读取方案配置
            int bginNo = 1;
            if (!string.IsNullOrEmpty(lastDivConfig))
            {
                string[] strArr = lastDivConfig.Split(';');
                foreach (string s in strArr)
                    if (s.Contains("clsbeginno="))
                    {
                        bginNo = CConvert.ToInt32(s.Replace("clsbeginno=", ""));
                        if (bginNo == 0) bginNo = 1;
                        break;
                    }
            }
            for (int i = 0; i < CLS.Length; i++)
            {
                for (int ii = 0; ii < CLS[i].Students.Count; ii++)
                {
                    if (!string.IsNullOrEmpty(CLS[i].Students[ii].SamePYCol))
                    {
                        DataRow newrow = dt.NewRow();
                        newrow["序号"] = CLS[i].Students[ii].ID;
                        newrow["姓名"] = CLS[i].Students[ii].Name;
                        newrow["性别"] = CLS[i].Students[ii].Sex;
                        newrow["班级"] = i + bginNo;
                        newrow["miscible"] = CLS[i].Students[ii].SamePYCol;
                        dt.Rows.Add(newrow);
                    }
                }
            }
            dt.DefaultView.Sort = " miscible";
            dt = dt.DefaultView.ToTable();
            string j = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (j != dt.Rows[i]["miscible"].ToString())
                {
                    j = dt.Rows[i]["miscible"].ToString();
                    DataRow newrow = dt.NewRow();
                    dt.Rows.InsertAt(newrow, i);
                }
            }
            if (dt.Columns.Contains("miscible"))
                dt.Columns.Remove("miscible");
            return dt;
        }

        /// <summary>
        /// 同音字处理(同音字班级的人数与其他班每人不同可能导致交换班级时同音字情况，也导致最大均差不理想)
        /// </summary>
        /// <param name="dt"></param>
        public void HandleSamePY(ref DataTable dt)
        {
            dt.Columns.Add(samepyclmName, System.Type.GetType("System.String"));
            string strTmp1 = "";
            string strTmp2 = "";
            int index = 0;
            int num = 0;
            #region 产生额外缓存
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["miscible"].ToString().Trim() != strTmp1)
                {
                    if (num > 1)
                    {
                        for (; index < i; index++)
                        {
                            dt.Rows[index][samepyclmName] = strTmp2;
                        }
                    }
                    strTmp1 = dt.Rows[i]["miscible"].ToString().Trim();
                    num = 1;
                    index = i;
                    strTmp2 = "," + dt.Rows[i]["序号"].ToString() + ",";
                }
                else
                {
                    num++;
                    strTmp2 = strTmp2 + dt.Rows[i]["序号"].ToString() + ",";
                }
            }
            if (num > 1)
            {
                for (; index < dt.Rows.Count; index++)
                {
                    dt.Rows[index][samepyclmName] = strTmp2;
                }
            }
            #endregion
        }

        /// <summary>
        /// 根据预设班级修改行的交换班级
        /// </summary>
        /// <param name="drChg">要修改数据行</param>
        /// <param name="dt">班级信息表</param>
        /// <param name="dtYSClass">预设班级结果</param>
        public void ChgYSClass(ref DataRow drChg, ref DataTable dt, DataTable dtYSClass)
        {
            DataRow drFind = dtYSClass.Rows.Find(drChg["easefx预设班级"]);
            int iPrClass = -1;
            if (drFind != null)
                iPrClass = CConvert.ToInt32(drFind["班级"]);
            if (iPrClass < 0)
                return; 
            int iChgClass = CConvert.ToInt32(drChg["班级"]);
            if (!iChgClass.Equals(iPrClass))
            {
                double chgval = 90000;
                int chgRow = -1;//班级临时表要交换的人
                dt.DefaultView.RowFilter = " 班级=" + iPrClass.ToString() + " ";
                DataTable dttmp = dt.DefaultView.ToTable();//获取预设班级
                dt.DefaultView.RowFilter = "";
                for (int iCk = 0; iCk < dttmp.Rows.Count; iCk++)
                {
                    if (!dttmp.Rows[iCk][samepyclmName].ToString().Equals("") && dttmp.Rows[iCk][samepyclmName].ToString().Equals(drChg[samepyclmName].ToString()))
                    {
                        chgRow = iCk;
                        break;
                    }
                    else if (
                        (CConvert.ToInt32(dttmp.Rows[iCk]["FLAG"]) < 1 //未固定的人
                          || CConvert.ToInt32(dttmp.Rows[iCk]["FLAG"]) == 9
                          || (!dttmp.Rows[iCk]["easefx预设班级"].ToString().Equals("")
                              && dtYSClass.Rows.Find(dttmp.Rows[iCk]["easefx预设班级"])["班级"].ToString().Equals(iChgClass.ToString())))
                        && Math.Abs(CConvert.ToDouble(dttmp.Rows[iCk]["总成绩"]) - CConvert.ToDouble(drChg["总成绩"])) < chgval)//未固定的成绩差值最小的人
                    {
                        chgval = Math.Abs(CConvert.ToDouble(dttmp.Rows[iCk]["总成绩"]) - CConvert.ToDouble(drChg["总成绩"]));
                        chgRow = iCk;
                    }
                }
                if (chgRow >= 0)
                {
                    //修改原始表的副本
                    DataRow dr = dt.Rows.Find(dttmp.Rows[chgRow]["序号"]);
                    if (dr != null)//找到本人
                    {
                        drChg["班级"] = iPrClass;
                        dr["班级"] = iChgClass;
                        drChg["FLAG"] = 1;//固定住自己
                    }
                }
                else//凡是无法交换的过滤掉
                {
                    drChg["FLAG"] = 9;//不能交换,本方法不能实现
                }
            }
            else
                drChg["FLAG"] = 1;//本来就有,方便换班和出错处理之后的换班
        }

        /// <summary>
        /// 通过预设班级安排固定班级
        /// </summary>
        /// <param name="dt">班级信息表</param>
        /// <param name="dtYSClass">预设班级结果</param>
        /// <param name="classNum">要安排的班级数</param>
        /// <param name="bgnClass">班级起始值</param>
        public void ChgYSClass(ref DataTable dt, DataTable dtYSClass, int classNum, int bgnClass)
        {
            StringBuilder strTmp = new StringBuilder();
            DataColumn[] dataColumn = new DataColumn[1] { dt.Columns["序号"] };
            dt.PrimaryKey = dataColumn;
            dataColumn[0] = dtYSClass.Columns["预设班级"];
            dtYSClass.PrimaryKey = dataColumn;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["easefx预设班级"].ToString().Trim().Equals(""))
                    continue;
                DataRow drFind = dtYSClass.Rows.Find(dt.Rows[i]["easefx预设班级"]);
                int iPrClass = -1;
                if (drFind != null)
                {
                    iPrClass = CConvert.ToInt32(drFind["班级"]);
                    if (iPrClass - bgnClass + 1 > 0)
                        iPrClass = iPrClass - bgnClass + 1;
                }
               
                if (iPrClass > classNum || iPrClass <= 0)//预设班级超出班级范围,记录不处理
                    strTmp.AppendLine(
                        dt.Rows[i]["序号"].ToString() + "\t"
                        + dt.Rows[i]["姓名"].ToString() + "\t"
                        + dt.Rows[i]["性别"].ToString() + "\t"
                        + dt.Rows[i]["班级"].ToString() + "\t"
                        + dt.Rows[i]["FLAG"].ToString() + "\t"
                        + iPrClass.ToString() + " \n");
                else
                {
                    int iChgClass = CConvert.ToInt32(dt.Rows[i]["班级"]);
                    if (iChgClass.Equals(iPrClass))
                    {
                        dt.Rows[i]["FLAG"] = 1;//如果班级已满足,则指名此人不再处理
                    }
                    else
                    {
                        double chgval = 90000;
                        int chgRow = -1;//班级临时表要交换的人
                        dt.DefaultView.RowFilter = " 班级=" + iPrClass.ToString() + " ";
                        DataTable dtTmp = dt.DefaultView.ToTable();
                        dt.DefaultView.RowFilter = "";
                        double drChgVal = CConvert.ToDouble(dt.Rows[i]["总成绩"]);
                        for (int iCk = 0; iCk < dtTmp.Rows.Count; iCk++)//查找合适的换班学生
                        {
                            int partnerFlag = CConvert.ToInt32(dtTmp.Rows[iCk]["FLAG"]);
                            //未固定的同音名学生且预设班级不同,直接交换
                            if (partnerFlag < 1
                                && !dtTmp.Rows[iCk][samepyclmName].ToString().Equals("")
                                && dtTmp.Rows[iCk][samepyclmName].ToString().Equals(dt.Rows[i][samepyclmName].ToString())
                                && !dt.Rows[i]["easefx预设班级"].ToString().Equals(dtTmp.Rows[iCk]["easefx预设班级"]))
                            {
                                chgRow = iCk;
                                break;
                            }
                            double partnerScore = CConvert.ToDouble(dtTmp.Rows[iCk]["总成绩"]);
                            string partnerLabel = dtTmp.Rows[iCk]["easefx预设班级"].ToString();
                            string partnerTarget = string.IsNullOrEmpty(partnerLabel) ? null : dtYSClass.Rows.Find(dtTmp.Rows[iCk]["easefx预设班级"])["班级"].ToString();
                            if (Math.Abs(partnerScore - drChgVal) < chgval)
                                if (partnerFlag < 1
                                    || partnerTarget == (iChgClass + bgnClass - 1).ToString()
                                    )//成绩差值最小
                                {
                                    chgval = Math.Abs(partnerScore - drChgVal);
                                    chgRow = iCk;
                                }
                        }
                        if (chgRow < 0)//如果班级的学生不能互换,强制替换,强制完成流程
                        {
                            for (int iCk = 0; iCk < dtTmp.Rows.Count; iCk++)
                            {
                                int partnerFlag = CConvert.ToInt32(dtTmp.Rows[iCk]["FLAG"]);
                                double partnerScore = CConvert.ToDouble(dtTmp.Rows[iCk]["总成绩"]);
                                string partnerLabel = dtTmp.Rows[iCk]["easefx预设班级"].ToString();
                                if (Math.Abs(partnerScore - drChgVal) < chgval)
                                    if (partnerFlag == 1 && string.IsNullOrEmpty(partnerLabel))//已固定但无预设班级的人
                                    {
                                        chgval = Math.Abs(partnerScore - drChgVal);
                                        chgRow = iCk;
                                    }
                            }
                        }
                        if (chgRow >= 0)
                        {
                            //修改原始表的副本
                            DataRow dr = dt.Rows.Find(dtTmp.Rows[chgRow]["序号"]);
                            if (dr != null)
                            {
                                dt.Rows[i]["班级"] = iPrClass;
                                dr["班级"] = iChgClass;
                                dt.Rows[i]["FLAG"] = 1;//也可以通过班级判断排除错误
                            }
                            else
                            {
                                strTmp.AppendLine(
                                        dtTmp.Rows[chgRow]["序号"].ToString() + "\t"
                                        + dtTmp.Rows[chgRow]["姓名"].ToString() + "\t"
                                        + dtTmp.Rows[chgRow]["性别"].ToString() + "\t"
                                        + dtTmp.Rows[chgRow]["班级"].ToString() + "\t"
                                        + dt.Rows[i]["FLAG"].ToString() + "\t未找到序号 \n");
                            }
                        }
                        else//凡是无法交换的完全不处理
                        {
                            dt.Rows[i]["FLAG"] = 9;//不能交换,本方法不能实现
                            strTmp.AppendLine(
                                    dt.Rows[i]["序号"].ToString() + "\t"
                                    + dt.Rows[i]["姓名"].ToString() + "\t"
                                    + dt.Rows[i]["性别"].ToString() + "\t"
                                    + dt.Rows[i]["班级"].ToString() + "\t"
                                    + dt.Rows[i]["FLAG"].ToString() + "\t未找到成绩匹配学生 \n");
                        }
                    }
                } 
            }
            if (strTmp.Length > 0)
            {
                try
                {
                    string strFPath = "";
                    string fFile = getDataPath("NoYSHis.txt", out strFPath);
                    if (strFPath != "")
                    {
                        if (!Directory.Exists(strFPath))
                            Directory.CreateDirectory(strFPath);
                        StreamWriter sw = new StreamWriter(fFile, true, Encoding.GetEncoding("GB2312"));
                        string strTime = "------分班时间：" + DateTime.Now.ToString();
                        sw.WriteLine();
                        sw.WriteLine(strTime);
                        sw.Write(strTmp.ToString());
                        sw.WriteLine(strTime);
                        sw.Close();
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// 公开接口的预设班级对象
        /// </summary>
        public class Obnotix_StuAll
        {
            public int RowIdx {get; set;}
            [OrmValue()]
            public int 序号 { get; set; }
            [OrmValue()]
            public int 班级 { get; set; }
            [OrmValue()]
            public string 姓名 { get; set; }
            [OrmValue()]
            public string 性别 { get; set; }
            [OrmValue()]
            public double 总成绩 { get; set; }
            [OrmValue()]
            public double OthTotalSc { get; set; }
            [OrmValue()]
            public string miscible { get; set; }
            [OrmValue()]
            public string easefx预设班级 { get; set; }
            [OrmValue()]
            public string samepycol { get; set; }
            [OrmValue()]
            public int FLAG { get; set; }
            [OrmValue()]
            public int TOTALORDER { get; set; }

            public override string ToString()
            {
                return RowIdx.ToUniform_LFill(3, ' ')
                     + (" 序号: " + 序号).ToUniform_LFill(10, ' ')
                     + (" 班级: " + 班级).ToUniform_LFill(10, ' ')
                     + (" 姓名: " + 姓名).ToUniform_LFill(10, ' ')
                     + (" 性别: " + 性别).ToUniform_LFill(10, ' ')
                     + (" 总成绩: " + 总成绩).ToUniform_LFill(10, ' ')
                     + (" OthTotalSc: " + OthTotalSc).ToUniform_LFill(10, ' ')
                     + (" miscible: " + miscible).ToUniform_LFill(10, ' ')
                     + (" 预设: " + easefx预设班级).ToUniform_LFill(10, ' ')
                     + (" samepycol: " + samepycol).ToUniform_LFill(10, ' ')
                     + (" FLAG: " + FLAG).ToUniform_LFill(10, ' ')
                     + (" TOTALORDER: " + TOTALORDER).ToUniform_LFill(10, ' ');
            }
        }
        /// <summary>
        /// 班级结果表
        /// </summary>
        public class GetYSClassResult
        {
            [OrmValue()]
            public int 班级 { get; set; }
            [OrmValue()]
            public string 预设班级 { get; set; }
            [OrmValue()]
            public int 人数 { get; set; }

            public override string ToString()
            {
                return "预设班级: " + 预设班级
                    + " 班级: " + 班级
                    + " 人数: " + 人数;
            }
        }
    }
}
