/*
 * Exports a finished class division to an Excel file and a server upload, and moves selected
 * students between classes. btnExpExcel_Click checks the head-count quota and asks for a path. It
 * gets the tables from GetExportData, optionally replaces class numbers with squad names, and
 * copies them through ConvertToDataSet. It then uploads the converted result, the average table's
 * cells and the workbook bytes, and only then writes the local file with an extra help sheet.
 * cbxChgClass_SelectedIndexChanged calls CpStudent for each checked grid row; CpStudent rewrites
 * classScores and saves historyStudents under "STChgHis", which GetExportData later reads to build
 * the adjustment record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORBENOR.FB.Engine;
using System.IO;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientUI.Business;
using SGLibrary;
using System.Diagnostics;
using TORBENOR.FB.ClientBizLogic;
using SGLibrary.Excel;
using SGLibrary.Extend;
using SGLibrary.ExcelImportExport.ByAspose;

namespace TORBENOR.FB.ClientUI
{
    public partial class ClassDivFrm : Form
    {
        /// <summary>
        /// Throws at the first difference and returns quietly on a full match. Tables must match in
        /// column and row counts, in column names and captions by position, and in every cell
        /// compared by its string form; the row and column in the message are zero-based.
        /// </summary>
        void CompTables(DataTable t1, DataTable t2)
        {
            if (t1.Columns.Count != t2.Columns.Count || t1.Rows.Count != t2.Rows.Count)
                throw new Exception("行列不等");
            for (int i = 0; i < t1.Columns.Count; i++)
                if (t2.Columns[i].ColumnName != t1.Columns[i].ColumnName || t2.Columns[i].Caption != t1.Columns[i].Caption)
                    throw new Exception("列类型或标题错误");
            for (int i = 0; i < t1.Rows.Count; i++)
            {
                for (int j = 0; j < t1.Columns.Count; j++)
                    if (t2.Rows[i][j].ToString() != t1.Rows[i][j].ToString())
                        throw new Exception("值错误，行: " + i.ToString() + "  列: " + j.ToString());
            }
        }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        private void btnExpExcel_Click(object sender, EventArgs e)
        {
            if (classScores == null || classScores.Length == 0)
            {
                MessageBox.Show("没有可以导出的数据，请先进行分班操作");
                return;
            }
            // fbnum is this division's head count from the web service, compared with the user's
            // remaining LeaveNum below.
            int fbnum = FBClientAppCommon.WSAdapter.getFBNum(FBMaster.id);
            // The quota check is skipped whenever RalrovanInfo is set; otherwise it applies to
            // unlimited normal users other than the trial account and to every higher user type,
            // and blocks export when this division's head count exceeds the remaining balance.
            if (FBClientAppCommon.RalrovanInfo == null && ((FBClientAppCommon.UserInfo.UserType == UserType.normal && !FBClientAppCommon.UserInfo.IsLimited && !FBClientAppCommon.UserInfo.UserNo.ToLower().Equals("trailuser")) || FBClientAppCommon.UserInfo.UserType > UserType.normal) && fbnum > FBClientAppCommon.UserInfo.LeaveNum)
            {
                MessageBox.Show(string.Format("对不起，你的余额人数{0:N}已不足以导出此次分班人数{1:N}！", FBClientAppCommon.UserInfo.LeaveNum, fbnum));
                return;
            }
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "xls files(*.xls)|*.xls|All files(*.*)|*.*";
            fileDialog.FileName = FBMaster.sname + ".xls";

            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Any existing file is deleted first; if that throws, export stops before any data
                // is built or uploaded.
                if (File.Exists(fileDialog.FileName))
                    File.Delete(fileDialog.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("导出时错误, 覆盖文件发生错误，信息：" + err.Message);
                return;
            }
            string filename = fileDialog.FileName;
            // Set before GetExportData because that method reads SquadNameByCode when naming class
            // tables, moved students' classes and score band columns.
            CurrentData.Solution.SquadNameByCode = SquadNameByCodeRb.Checked;
            ExportData eexpd = GetExportData();
            // GetExportData leaves Values null with ErrInfo set when reading the change history
            // fails.
            if (eexpd.Values == null)
            {
                ExUI.ShowErrInfo("导出时错误，创建导出数据错误，信息：" + eexpd.ErrInfo);
                return;
            }
            else
            {
                if (CurrentData.Solution.SquadNameByCode)
                {
                    for (var vitr = 0; vitr < eexpd.Values.Length; vitr++)
                    {
                        DataTable vtable = eexpd.Values[vitr];
                        if (vtable.Columns["班级"] == null)
                            continue;
                        // A column's DataType cannot be changed once the table holds rows, so an
                        // empty Clone gets a string 班级 column and the rows are copied across one
                        // by one.
                        DataTable vtable2 = vtable.Clone();
                        vtable2.Columns["班级"].DataType = typeof(System.String);
                        int clsindex = vtable2.Columns.IndexOf("班级");
                        foreach (DataRow item in vtable.Rows)
                        {
                            DataRow newRow = vtable2.NewRow();
                            for (var i = 0; i < vtable2.Columns.Count; i++)
                            {
                                if (i != clsindex)
                                    newRow[i] = item[i];
                                else
                                {
                                    // Values that do not parse as an integer become 0 and are kept
                                    // unchanged, such as labels or names already applied; a value
                                    // of 3 with 8 squads is written as GetSquadName(3, 8).
                                    var classno = ExConvert.TryToInt32(item[i], 0);
                                    object vsqname = classno == 0 ? item[i] : FBDataCommon.GetSquadName(classno, eexpd.SquadCount);
                                    newRow[i] = vsqname;
                                }
                            }
                            vtable2.Rows.Add(newRow);
                        }
                        eexpd.Values[vitr] = vtable2;
                    }
                }

                string dir = "XCache\\ResultDLoad\\";
                string up_filename = dir + FBClientAppCommon.UserInfo.UserNo + (string.IsNullOrEmpty(FBClientAppCommon.UserInfo.SubSchool) ? null : "\\" + FBClientAppCommon.UserInfo.SubSchool) + "\\" + filename.Substring(filename.LastIndexOf("\\") + 1);
                // With cbYSExp unchecked, the preset-class columns are stripped from the copies.
                DataSet dset = ConvertToDataSet(eexpd.Values, this.cbYSExp.Checked);
                CurrentData.Solution.IsWXPublish = WXPublicCb.Checked;
                // These Solution fields are set before conversion because the Solution object
                // itself is sent with UploadFBResult.
                CurrentData.Solution.DataStatusStr = TSJWDataStatus.EnFBSolution.已完成并导出;
                var convresult = FBDataConverter.ConvertToFBResult(dset);
                // A null Key marks a failed conversion, with Text holding the message.
                if (convresult.Key == null)
                {
                    ExUI.ShowErrInfo("数据转换失败, 信息: " + convresult.Text);
                    return;
                }
                // dsetLocal is the local-file copy: the same tables plus the class-claim help sheet,
                // which is never sent to the server.
                DataSet dsetLocal = new DataSet();
                DataTable dtaverg = null;
                foreach (DataTable item in dset.Tables)
                {
                    dsetLocal.Tables.Add(item.Copy());
                    // dtaverg refers to the table in dset, not the copy, and feeds the per-cell
                    // upload below.
                    if (item.TableName == "平均分")
                        dtaverg = item;
                }
                dsetLocal.Tables.Add(this.GetWXCollectHelp());
                 // The workbook bytes for upload are built from dset, without the help sheet; the
                 // local file is written later from dsetLocal.
                 var excrs=new DataTableExcelConvertImpl_Aspose().DataSetToExcel(dset, FileFormat.Excel97to2003);
                // Same user condition as the quota check but without the RalrovanInfo test. It
                // runs before the upload, so the server export flag and the export field are set
                // whether or not the upload succeeds.
                if ((FBClientAppCommon.UserInfo.UserType == UserType.normal && !FBClientAppCommon.UserInfo.IsLimited && !FBClientAppCommon.UserInfo.UserNo.ToLower().Equals("trailuser")) || FBClientAppCommon.UserInfo.UserType > UserType.normal)
                {
                    var v = FBClientAppCommon.WSAdapter.updateExportFlag(FBMaster.id);
                    export = true;
                }
                try
                {
                    // Flattens the 平均分 table into one EnTableColumn per column and one
                    // EnTableValue per cell, row by row.
                    var vcols = new List<EnTableColumn>();
                    var vvalues = new List<EnTableValue>();
                    for (var i = 0; i < dtaverg.Columns.Count; i++)
                    {
                        var vcol = dtaverg.Columns[i];
                        // ColumnKind is the CLR short type name, for example "String", "Double" or
                        // "Int32", and picks which typed field each value fills.
                        var vcol2 = new EnTableColumn() { SolutionId = CurrentData.Solution.ID, ColumnIndex = i, ColumnName = vcol.ColumnName, ColumnKind = vcol.DataType.Name };
                        vcols.Add(vcol2);
                    }
                    for (var i = 0; i < dtaverg.Rows.Count; i++)
                    {
                        foreach (var vcol in vcols)
                        {
                            var vrow = dtaverg.Rows[i];
                            // Value always holds the string form; the typed field is parsed from
                            // it with 0 on failure, so "87.5" in a Double column gives ValueDouble
                            // 87.5.
                            var vval = new EnTableValue() { SolutionId = CurrentData.Solution.ID, ColumnId = vcol.ID, ColumnName = vcol.ColumnName, ColumnKind = vcol.ColumnKind, ColumnIndex = vcol.ColumnIndex, RowIndex = i, Value = vrow[vcol.ColumnIndex].ToString() };
                            if (vcol.ColumnKind == "String")
                                vval.ValueString = vval.Value;
                            else if (vcol.ColumnKind == "Double")
                                vval.ValueDouble = ExConvert.TryToDouble(vval.Value, 0);
                            else if (vcol.ColumnKind == "Int32")
                                vval.ValueInt = ExConvert.TryToInt32(vval.Value, 0);
                            else if (vcol.ColumnKind == "Boolean")
                            {
                            }
                            vvalues.Add(vval);
                        }
                    }
                    // A false Key, or any exception here, stops the export before the local file
                    // is written.
                    var uploadresult = FBClientAppCommon.WSAdapter.UploadFBResult(CurrentData.Solution, convresult.Key, vcols, vvalues, excrs.ToArray(), up_filename);
                    if (!uploadresult.Key)
                    {
                        ExUI.ShowErrInfo("上传数据到服务器失败, 信息: " + uploadresult.Text);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ExUI.ShowErrInfo("上传数据到服务器失败, 信息: " + ex.Message);
                    return;
                }
                // The local file is written from dsetLocal, so it alone contains the help sheet.
                var fileresult = new DataTableExcelConvertImpl_Aspose().DataSetToExcel(dsetLocal, FileFormat.Excel97to2003, filename);
                if (!fileresult.Key)
                {
                    System.Windows.Forms.MessageBox.Show("导出时错误，写入本地磁盘错误, 信息: " + fileresult.Text);
                    return;
                }
                else
                {
                    // Characters 10 and 13 put a line break before the question.
                    if (System.Windows.Forms.MessageBox.Show("分班数据成功导出到：" + filename + "。"
                        + Convert.ToChar(10) + Convert.ToChar(13) + "要打开此文件吗？", "分班系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        Process.Start(filename);
                }
            }
        }

        /// <summary>
        /// Builds a one-column sheet with two rows of notes for class teachers; the second row
        /// carries the solution's WXCollectKey used to verify a class claim.
        /// </summary>
        DataTable GetWXCollectHelp()
        {
            DataTable tabl = new DataTable("认领班级验证");
            tabl.Columns.Add("注意点", typeof(String));
            DataRow row = tabl.NewRow();
            row[0] = "班主任关注微信公众号 “示例校园通知” 即可认领各班级，通知学生开学注意事项";
            tabl.Rows.Add(row);
            row = tabl.NewRow();
            row[0] = "班主任认领班级的验证码：" + CurrentData.Solution.WXCollectKey;
            tabl.Rows.Add(row);
            return tabl;
        }

        /// <summary>
        /// Each table is copied, so removing columns never touches the caller's array. Matching
        /// columns are gathered first and removed afterwards, because removing from Columns while
        /// enumerating it would throw. The match ignores case and surrounding spaces.
        /// </summary>
        private DataSet ConvertToDataSet(DataTable[] dtAll, bool expYS)
        {
            DataSet dset = new DataSet();
            foreach (DataTable t in dtAll)
                dset.Tables.Add(t.Copy());
            if (!expYS)
            {
                foreach (DataTable t in dset.Tables)
                {
                    List<DataColumn> columns = new List<DataColumn>();
                    foreach (DataColumn c in t.Columns)
                        if (c.ColumnName.Trim().ToLower() == "easefx预设班级")
                            columns.Add(c);
                    if (columns.Count > 0)
                    {
                        foreach (DataColumn c in columns)
                            t.Columns.Remove(c);
                    }
                }
            }
            return dset;
        }

        /// <summary>
        /// Fills Values in a fixed order: [0] 全年级, [1..n] one per class, [n+1] 平均分, [n+2] 同名同音,
        /// [n+3] 分数段 only when cbRankDiv is unchecked, and 调整记录 last when history exists. With 6
        /// classes, no rank division and history, cnt is 6 + 3 + 1 + 1 = 11.
        /// </summary>
        ExportData GetExportData()
        {
            ExportData eexpd = new ExportData();
            DataTable advscores = ClassDiv.ReadXML("dtAdvScores");
            DataTable dtBefChg = null;
            // One table per class; its length is the squad count passed to every GetSquadName
            // call.
            var classTables = ClassDiv.CLSToTable(classScores, 0);
            eexpd.SquadCount = classTables.Length;

            try
            {
                // A stored object of another type makes the cast throw; a student missing from
                // classScores makes First throw. Both end in the catch, which returns with Values
                // null.
                object o1 = ClassDiv.ReadObj("STChgHis");
                List<HisStudent> hisCls = (List<HisStudent>)o1;
                if (hisCls != null && hisCls.Count > 0)
                {
                    dtBefChg = new DataTable();
                    dtBefChg.TableName = "调整记录";
                    dtBefChg.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                    dtBefChg.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                    dtBefChg.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                    dtBefChg.Columns.Add(new DataColumn("调整后班级", System.Type.GetType("System.String")));
                    dtBefChg.Columns.Add(new DataColumn("自动", System.Type.GetType("System.Boolean")));
                    foreach (HisStudent his in hisCls)
                    {
                        DataRow newRow = dtBefChg.NewRow();
                        newRow["编号"] = his._student.ID;
                        newRow["姓名"] = his._student.Name;
                        newRow["性别"] = his._student.Sex;
                        // The history holds the student as they were before the move, so the class
                        // they are in now is looked up in classScores. ClassIndex is one-based, so
                        // with a starting number of 5 a student in ClassIndex 2 is written as class 6.
                        var classidx = classScores.SelectMany(c => c.Students).First(s => s.ID == his._student.ID).ClassIndex + (int)txtBeginClsNo.Value - 1;
                        newRow["调整后班级"] = CurrentData.Solution.SquadNameByCode ? FBDataCommon.GetSquadName(classidx, classTables.Length) : classidx.ToString();
                        newRow["自动"] = his.IsAutoChanged;
                        dtBefChg.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception ex)
            {
                FBClientAppCommon.AppLog.Error("导出时异常", ex);
                eexpd.ErrInfo = ex.Message;
                return eexpd;
            }
            // Renumbering happens only when the first row's class differs from the starting
            // number. The last two rows are left unchanged. With a starting number of 5, a stored
            // class 1 becomes 5.
            if (advscores.Rows.Count > 0 && !advscores.Rows[0]["班级"].ToString().Equals(txtBeginClsNo.Value.ToString()))
            {
                for (var i = 0; i < advscores.Rows.Count - 2; i++)
                {
                    int vclassno = CConvert.ToInt32(advscores.Rows[i]["班级"]) + (int)txtBeginClsNo.Value - 1;
                    string vclassname = CurrentData.Solution.SquadNameByCode ? FBDataCommon.GetSquadName(vclassno, classTables.Length) : vclassno.ToString();
                    advscores.Rows[i]["班级"] = vclassname;
                }
            }
            advscores.TableName = "平均分";
            DataTable dtmis = ClassDiv.Findmiscible(classScores);
            dtmis.TableName = "同名同音";
            DataTable dtFD = null;
            // The score band table exists only outside rank division mode, matching the extra slot
            // counted below.
            if (!cbRankDiv.Checked)
            {
                dtFD = getFDSps(); //分数段
                dtFD.TableName = "分数段";
            }
            DataTable[] myExpData = null;
            int cnt = classTables.Length + 3;
            if (!cbRankDiv.Checked)
                cnt++;
            if (dtBefChg != null)
                cnt++;
            myExpData = new DataTable[cnt];
            // The grade table starts as a copy of the first class table minus its last row; the
            // other classes add every row except those named 平均分 or 总计.
            var alltabl = classTables[0].Copy();
            alltabl.Rows.RemoveAt(alltabl.Rows.Count - 1);
            for (var i = 0; i < classTables.Length; i++)
            {
                int vclassno = i + (int)txtBeginClsNo.Value;
                string vclassname = CurrentData.Solution.SquadNameByCode ? FBDataCommon.GetSquadName(vclassno, classTables.Length) : vclassno.ToString();
                classTables[i].TableName = vclassname + "班";
                if (i > 0)
                {
                    foreach (DataRow row in classTables[i].Rows)
                    {
                        if (!row["姓名"].ToString().Equals("平均分") && !row["姓名"].ToString().Equals("总计"))
                            alltabl.ImportRow(row);
                    }
                }
            }
            alltabl.Columns.Remove("序号");
            // Sorting through DefaultView and then ToTable yields a new table whose rows are
            // physically ordered by 编号.
            alltabl.DefaultView.Sort = "编号 ASC";
            // In rank division mode 总成绩 is removed from the grade, class and average tables alike.
            if (cbRankDiv.Checked && alltabl.Columns.Contains("总成绩"))
                alltabl.Columns.Remove("总成绩");
            myExpData[0] = alltabl.DefaultView.ToTable();
            myExpData[0].TableName = "全年级";

            for (var i = 0; i < classTables.Length; i++)
            {
                if (cbRankDiv.Checked && classTables[i].Columns.Contains("总成绩"))
                    classTables[i].Columns.Remove("总成绩");
                myExpData[i + 1] = classTables[i];
            }
            if (cbRankDiv.Checked && advscores.Columns.Contains("总成绩"))
                advscores.Columns.Remove("总成绩");
            myExpData[classTables.Length + 1] = advscores;
            myExpData[classTables.Length + 2] = dtmis;
            if (!cbRankDiv.Checked)
            {
                if (CurrentData.Solution.SquadNameByCode)
                {
                    // Score band columns from index 2 onward whose names start with a number get
                    // that number replaced by the squad name, followed by whatever TryCutNum_First
                    // leaves in varea; names without a leading number are kept.
                    for (var j = 2; j < dtFD.Columns.Count; j++)
                    {
                        var fdcol = dtFD.Columns[j];
                        string varea = fdcol.ColumnName;
                        int vsqno = ExConvert.TryToInt32(ExString.TryCutNum_First(ref varea), 0);
                        if (vsqno > 0)
                            fdcol.ColumnName = FBDataCommon.GetSquadName(vsqno, classTables.Length) + varea;
                    }
                }
                myExpData[classTables.Length + 3] = dtFD;
            }
            // The adjustment record takes the last slot whether or not the score band slot exists.
            if (dtBefChg != null)
                myExpData[myExpData.Length - 1] = dtBefChg;
            eexpd.Values = myExpData;
            return eexpd;
        }


        private void ClassDivFrm_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves every checked row of dgvResult from the class selected in cbxClasses to the one
        /// chosen in cbxChgClass, recomputes averages and then shows the target class. The outer
        /// finally restores the previous class selection whenever the move did not complete,
        /// including early returns and exceptions. Nothing happens while canChanged is false.
        /// </summary>
        protected void cbxChgClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!canChanged)
                return;
            var _oldidx = 0;
            var _newidx = -1;
            bool _moved = false;
            try
            {
                _oldidx = cbxClasses.SelectedIndex;
                if (_oldidx < 0) return;
                if (classScores == null || classScores.Length == 0)
                    return;
                _newidx = cbxChgClass.SelectedIndex;
                if (_newidx < 0) return;
                if (_newidx == _oldidx)
                {
                    MessageBox.Show("不可转入相同班级");
                    return;
                }
                bool anyChecked = false;
                CheckFrm cf = new CheckFrm();
                cf.showMsg = "正在处理数据......";
                cf.Show();
                try
                {
                    for (int i = 0; i < dgvResult.Rows.Count; i++)
                    {
                        // The Select cell is read as a boolean and the 编号 cell as the student ID
                        // handed to CpStudent.
                        if (Convert.ToBoolean(dgvResult.Rows[i].Cells["Select"].Value))
                        {
                            int stuid = CConvert.ToInt32(dgvResult.Rows[i].Cells["编号"].Value);
                            CpStudent(ref classScores, _oldidx, _newidx, stuid);
                            anyChecked = true;
                        }
                    }
                    if (!anyChecked)
                    {
                        cf.Hide();
                        MessageBox.Show("请选择要调整的学生！");
                        return;
                    }

                    // Averages are recomputed once, after all checked students have been moved.
                    CaleAvgHandle();
                    cbxClasses.SelectedIndex = _newidx;
                    _moved = true;
                }
                finally
                {
                    // The progress form is closed on every path out of the inner block.
                    cf.Close();
                }
            }
            finally
            {
                if (!_moved)
                {
                    if (!(_oldidx < 0))
                    {
                        cbxClasses.SelectedIndex = _oldidx;
                    }
                    else
                    {
                        // When no class was selected, the selection falls back to the first class.
                        cbxClasses.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 调换学生所在班级
        /// </summary>
        /// <param name="ClS">原始班级对象</param>
        /// <param name="oid">要调换班级索引</param>
        /// <param name="nid">被调换班级</param>
        /// <param name="id">要调换学生ID</param>
        protected void CpStudent(ref ClassScore[] ClS, int oid, int nid, int id)
        {
            // Handles only the first student in class oid with the given ID. In auto mode it swaps
            // that student with the same-sex, unflagged student in class nid whose total score is
            // closest, so class sizes stay unchanged. If no candidate is found, nothing changes.
            // Manual mode appends the student to nid and updates both classes' totals and sex
            // counts. ClassIndex is stored one-based.
            for (int i = 0; i < ClS[oid].Students.Count; i++)
            {
                if (ClS[oid].Students[i].ID == id)
                {
                    Student st = ClS[oid].Students[i];
                    if (cbAutoBack.Checked)
                    {
                        //自动调整
                        Double fChg = 9000;
                        int swapIdx = -1;
                        // Strict less-than keeps the earliest student on ties. A student at 540
                        // facing candidates at 530 and 548 is swapped with 548, whose difference
                        // is 8; differences of 9000 or more never qualify.
                        for (int j = 0; j < ClS[nid].Students.Count; j++)
                        {
                            if (ClS[nid].Students[j].Sex == st.Sex && !ClS[nid].Students[j].Flag
                                && Math.Abs(ClS[nid].Students[j].TotalScore - st.TotalScore) < fChg)
                            {
                                fChg = Math.Abs(ClS[nid].Students[j].TotalScore - st.TotalScore);
                                swapIdx = j;
                            }
                        }
                        if (swapIdx > -1)
                        {
                            historyStudents.Add(StudentToHis(st, false));    //标记备调整的学生
                            Student st2 = ClS[nid].Students[swapIdx];
                            historyStudents.Add(StudentToHis(st2, true));    //标记调整后的学生
                            st2.ClassIndex = oid + 1;
                            st.ClassIndex = nid + 1;
                            if (!st.Flag) st.Flag = true;
                            ClS[nid].Students.RemoveAt(swapIdx);
                            // Each student takes the other's position, so list order and counts in
                            // both classes stay intact.
                            ClS[nid].Students.Insert(swapIdx, st);
                            ClS[oid].Students.RemoveAt(i);
                            ClS[oid].Students.Insert(i, st2);
                        }
                    }
                    else
                    {
                        //手动调整
                        historyStudents.Add(StudentToHis(st, false));    //标记备调整的学生
                        st.Flag = true;
                        st.ClassIndex = nid + 1;
                        ClS[nid].Students.Add(st);
                        ClS[nid].ALLNum++;
                        // Only "女" counts as female; any other value is counted as male.
                        if (st.Sex == "女") ClS[nid].FNum++;
                        else ClS[nid].MNum++;
                        ClS[oid].ALLNum--;
                        // Students[i] is still the moved student here, because it is removed only
                        // on the next line.
                        if (ClS[oid].Students[i].Sex == "女") ClS[oid].FNum--;
                        else ClS[oid].MNum--;
                        ClS[oid].Students.RemoveAt(i);
                    }
                    break;
                }
            }
            // The whole history list is rewritten after every call, and GetExportData reads it
            // back for the adjustment sheet.
            if (historyStudents.Count > 0)
                ClassDiv.WriteObj(historyStudents, "STChgHis");
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Recomputes class averages on demand, through the same routine run after moving
            // students.
            CaleAvgHandle();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets Form release its
            // own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
