/*
 * Imports student data on the class-division form and runs the rest of the import tab. Rows come
 * from an Excel sheet or the clipboard. Reserved column names get a number suffix and long cells
 * are cut before the user maps each column in a dialog. Account quota rules are then applied and
 * the data is converted. The converted solution is saved through the web service on a worker
 * thread while the UI thread polls a shared holder. On success a new ClassDiv store is created and
 * BuildTORBENOREnv fills it with name strings, subject totals and averages, and the student table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TORBENOR.FB.Engine;
using TORBENOR.FB.Model;
using System.Linq;
using TORBENOR.FB.ClientUI.Business;
using TORBENOR.FB.ClientBizLogic;
using SGLibrary.Extend;
using SGLibrary.Excel;
using SGLibrary.ExcelImportExport.ByAspose;
using TORBENOR.FB.ClientUI;

namespace TORBENOR.FB.ClientUI
{
    public partial class ClassDivFrm : Form
    {

        #region 数据导入页面相关

        /// <summary>
        /// The clear box (shown only when the student grid has rows) and the pinyin link are
        /// offered for options up to ExchangeClassSubmit in enum order, or for EditExportDef; any
        /// other option hides both.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            if (this.Option <= FBOptions.ExchangeClassSubmit || this.Option == FBOptions.EditExportDef)
            {
                if (this.studentGrid.RowCount > 0) cbClear.Visible = true;
                this.definePYLink.Visible = true;
            }
            else
            {
                this.cbClear.Visible = false;
                this.definePYLink.Visible = false;
            }

            // The remaining headcount is shown only for unlimited accounts that are not the
            // RalrovanInfo kind, since that kind is charged without a LeaveNum check.
            if (!FBClientAppCommon.UserInfo.IsLimited)
            {
                if (FBClientAppCommon.RalrovanInfo != null)
                {
                    this.labLeaveNum.Visible = false;
                }
                else
                {
                    this.labLeaveNum.Visible = true;
                    this.labLeaveNum.Text = "可再分人数：" + FBClientAppCommon.UserInfo.LeaveNum.ToString() + "人";
                }
            }
            else
            {
                this.labLeaveNum.Text = "";
                this.labLeaveNum.Visible = false;
            }
        }

        /// <summary>
        /// All three import-tab controls are hidden on leaving, so the next entry decides their
        /// visibility afresh.
        /// </summary>
        private void tabPage1_Leave(object sender, EventArgs e)
        {
            this.cbClear.Visible = false;
            this.labLeaveNum.Visible = false;
            this.definePYLink.Visible = false;
        }

        #endregion

        #region 计算结果页面相关

        /// <summary>
        /// Each entry to the result tab clears the progress text and the loading picture.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            this.labProgress.Text = "";
            this.picLoading.Image = null;
        }

        #endregion


        /// <summary>
        /// Closing is cancelled whenever the form's cursor is not the default one, so any code that
        /// changes the cursor must restore it or the form cannot be closed.
        /// </summary>
        private void ClassDivFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.Cursor.Equals(Cursors.Default))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When the averages button is coral, the maximum grid height also counts the averages grid
        /// plus 56 pixels; otherwise it is the result grid alone.
        /// </summary>
        private void tabControl1_SizeChanged(object sender, EventArgs e)
        {

            if (btnAvge.BackColor == Color.Coral)
                gridMaxH = dgvResult.Height + dgvAvge.Height + 56;
            else gridMaxH = dgvResult.Height;

            // Both branches keep gridMinH 220 pixels below gridMaxH: 380 gives 160, 500 gives 280.
            if (gridMaxH == 380)
                gridMinH = 160;
            else
                gridMinH = gridMaxH - 380 + 160;



        }
        /// <summary>
        /// Builds a score-band table from the stored "ListSps" parts, with one row per non-empty
        /// band: its label, its total headcount and the count in each class. Returns null when
        /// nothing is stored, the array is empty, or rank division is checked.
        /// </summary>
        private DataTable getFDSps()
        {
            ScoreParts[] sps = (ScoreParts[])ClassDiv.ReadObj("ListSps");
            if (sps != null && sps.Length > 0 && !cbRankDiv.Checked)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("分数段", System.Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("总人数", System.Type.GetType("System.Int32")));
                // The number of class columns comes from the first band, so every band's SPC is
                // expected to have the same length.
                for (int k = 0; k < sps[0].SPC.Length; k++)
                {
                    // Class columns are numbered from the first class number, e.g. begin number 3
                    // and k = 0 give "3班".
                    dt.Columns.Add(new DataColumn(Convert.ToString(k + txtBeginClsNo.Value) + "班", System.Type.GetType("System.String")));
                }
                for (int i = 0; i < sps.Length; i++)
                {
                    // Bands with no students are left out of the table.
                    if (sps[i].ANum == 0) continue;

                    DataRow newRow = dt.NewRow();
                    // The label puts EndS before StartS, joined by "--".
                    newRow["分数段"] = sps[i].EndS.ToString() + "--" + sps[i].StartS.ToString();
                    newRow["总人数"] = sps[i].ANum;
                    for (int j = 0; j < sps[i].SPC.Length; j++)
                    {
                        newRow[Convert.ToString(j + txtBeginClsNo.Value) + "班"] = sps[i].SPC[j].ANum;
                    }
                    dt.Rows.Add(newRow);
                }
                return dt;
            }
            return null;
        }

        #region 最近一次分班配置信息

        /// <summary>
        /// 保存最近一次分班配置信息
        /// </summary>
        private void SaveLastDivCfg()
        {
            // Settings are stored as one string of key=value pairs joined by ';', the same format
            // LoadLastDivCfg parses.
            string cfg = "clsnum=" + txtClassnum.Value.ToString();
            cfg += ";clsbeginno=" + txtBeginClsNo.Value.ToString();
            cfg += ";rankdivflag=" + (cbRankDiv.Checked ? "1" : "0");
            cfg += ";miscflag=" + (miscCheckBox.Checked ? "1" : "0");
            cfg += ";onlyFirstName=" + (OnlyFirstNameCb.Checked ? "1" : "0");
            cfg += ";sparts=" + this.txtSparts.Value.ToString();

            this.ClassDiv.WriteObj(cfg, "lastDivConfig");

            // The value is read straight back and compared, and an error is shown if the stored
            // string differs from the one written.
            string ob = this.ClassDiv.ReadObj("lastDivConfig").ToString();

            if (cfg != ob) ExUI.ShowErrInfo("程序错误");

        }

        /// <summary>
        /// Restores the settings written by SaveLastDivCfg. A read exception, a null value or an
        /// empty string leaves every control unchanged.
        /// </summary>
        private void LoadLastDivCfg()
        {
            string lastDivSet = string.Empty;
            try
            {
                object val = this.ClassDiv.ReadObj("lastDivConfig");
                if (val == null) return;
                lastDivSet = val.ToString();
            }
            catch
            {
                return;
            }

            if (!string.IsNullOrEmpty(lastDivSet))
            {
                string[] ss = lastDivSet.Split(';');
                foreach (string item in ss)
                {
                    // Each piece is matched by the key it contains, in this order, and its value
                    // is the piece with the key text removed; pieces with no known key are
                    // ignored.
                    if (item.Contains("clsnum="))
                        txtClassnum.Value = CConvert.ToInt32(item.Replace("clsnum=", ""));
                    else if (item.Contains("clsbeginno="))
                        txtBeginClsNo.Value = CConvert.ToInt32(item.Replace("clsbeginno=", ""));
                    else if (item.Contains("rankdivflag="))
                        cbRankDiv.Checked = item.Replace("rankdivflag=", "").Equals("1");
                    else if (item.Contains("miscflag="))
                        miscCheckBox.Checked = item.Replace("miscflag=", "").Equals("1");
                    else if (item.Contains("onlyFirstName="))
                        OnlyFirstNameCb.Checked = item.Replace("onlyFirstName=", "").Equals("1");
                    else if (item.Contains("sparts="))
                        txtSparts.Value = CConvert.ToInt32(item.Replace("sparts=", ""));
                }
            }
        }


        #endregion


        /// <summary>
        /// Moves the student with ID sid into class number backcls, which is 1-based: 2 goes to
        /// classScores[1]. The student's Flag is cleared and ClassIndex updated. Total and sex
        /// counts rise in the target class and fall in the source class, with "女" counting as
        /// female and any other value as male. The student is then removed from the source list.
        /// </summary>
        private void BackStudent(int sid, int backcls)
        {
            for (int i = 0; i < classScores.Length; i++)
            {
                for (int j = 0; j < classScores[i].Students.Count; j++)
                {
                    if (classScores[i].Students[j].ID == sid)
                    {
                        Student stu = classScores[i].Students[j];
                        stu.Flag = false;
                        int oldi = stu.ClassIndex;
                        stu.ClassIndex = backcls;
                        classScores[backcls - 1].Students.Add(stu);
                        classScores[backcls - 1].ALLNum++;
                        if (stu.Sex == "女")
                            classScores[backcls - 1].FNum++;
                        else classScores[backcls - 1].MNum++;

                        classScores[i].ALLNum--;
                        if (classScores[i].Students[j].Sex == "女")
                            classScores[i].FNum--;
                        else classScores[i].MNum--;

                        classScores[i].Students.RemoveAt(j);
                        // The break only ends the scan of the current class; the outer loop goes
                        // on through the remaining classes.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 查看调整记录
        /// </summary>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // With no recorded changes there is nothing to undo, so only a message is shown.
            if (historyStudents.Count == 0)
            {
                MessageBox.Show("没有调整的历史记录！");
                return;
            }
            chgHistoryFrm ctFrm = new chgHistoryFrm();
            ctFrm.HisCLS = historyStudents;
            // Undo is unavailable when the form is only showing an exchange.
            ctFrm.btnBack.Enabled = Option != FBOptions.ExchangeClassShow;
            ctFrm.BackColor = this.BackColor;
            ctFrm.firstClsNo = CConvert.ToInt32(this.txtBeginClsNo.Value);
            ctFrm.btnClose.BackgroundImage = this.btnNext.BackgroundImage;
            ctFrm.btnBack.BackgroundImage = this.btnNext.BackgroundImage;
            // Unless the user confirms, the dialog is disposed and nothing changes.
            if (ctFrm.ShowDialog() != DialogResult.OK) { ctFrm.Dispose(); return; }

            CheckFrm cf = new CheckFrm();
            cf.showMsg = "正在处理数据......";
            cf.Show();
            try
            {
                // Each ticked row's "编号" is looked up in the history. The student goes back to the
                // ClassIndex stored in that history record, and the record is dropped from the
                // history.
                for (int row = 0; row < ctFrm.dgvResult.Rows.Count; row++)
                {
                    if (Convert.ToBoolean(ctFrm.dgvResult.Rows[row].Cells["Select"].Value))
                    {
                        int sid = CConvert.ToInt32(ctFrm.dgvResult.Rows[row].Cells["编号"].Value);
                        HisStudent his = historyStudents.Find(st => st._student.ID == sid);
                        BackStudent(sid, his._student.ClassIndex);
                        historyStudents.Remove(his);
                    }
                }
                // The trimmed history is saved, the averages recalculated and the shown class
                // redrawn so the stored data and the list match the moved students.
                ClassDiv.WriteObj(historyStudents, "STChgHis");
                CaleAvgHandle();
                BindPage(cbxClasses.SelectedIndex);
            }
            finally
            {
                // The progress form and the dialog are closed even if a move throws.
                cf.Close();
                ctFrm.Dispose();
            }
        }

        /// <summary>
        /// Opens the pinyin definition dialog modally on the same ClassDiv store and disposes it
        /// afterwards.
        /// </summary>
        private void lkDefPY_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            definePYFrm pc = new definePYFrm();
            pc.ClassDiv = ClassDiv;
            pc.BackColor = this.BackColor;
            pc.btnSave.BackgroundImage = this.btnNext.BackgroundImage;
            pc.ShowDialog();
            pc.Dispose();
        }

        #region 导入功能代码区

        /// <summary>
        /// Applies account rules to the mapped data. A null Key means reject and the caller stops;
        /// otherwise the possibly trimmed data is returned. Trial and limited accounts lose rows at
        /// random. RalrovanInfo accounts are charged the full row count. Other accounts pass free
        /// when the server matches the list code, pass and are charged when the rows fit LeaveNum,
        /// and are rejected otherwise.
        /// </summary>
        private KeyText<Business.DtExcelLoad> RepailDataByUserAccount(Business.DtExcelLoad data)
        {
            int LimitProNum = Convert.ToInt32(FBClientAppCommon.WSAdapter.getParamValue("LimitProNum"));
            int LimitProRate = Convert.ToInt32(FBClientAppCommon.WSAdapter.getParamValue("LimitProRate"));

            //如果是开发人员自己使用，则不受限
            if (FBClientAppCommon.UserInfo.UserNo.ToLower() == FBConst.DevUserNo.ToLower())
            {
                // The developer account gets a cap of 10000 and has IsLimited cleared on the
                // shared user info, so it skips the limited branch for the rest of the session.
                LimitProNum = 10000;
                FBClientAppCommon.UserInfo.IsLimited = false;
            }

            // 如果服务器的参数配置不对，可能会出现为0的情况，所以有错一定要设置一个默认值
            LimitProNum = LimitProNum <= 100 ? 500 : LimitProNum;
            // A cap of 100 or less becomes 500, e.g. 0 or 100 becomes 500 while 101 is kept. A
            // negative rate becomes 0.
            LimitProRate = LimitProRate < 0 ? 0 : LimitProRate;

            if (FBClientAppCommon.UserInfo.UserNo.ToLower().Equals("trailuser"))
            {
                MessageBox.Show("体验版用户最多可分" + LimitProNum.ToString() + "个学生，并从中随机剔除约" + LimitProRate.ToString() + "%");
                RandomRemove(data, LimitProNum, LimitProRate);
                return new KeyText<Business.DtExcelLoad>(data);
            }
            else if (FBClientAppCommon.UserInfo.IsLimited)
            {
                MessageBox.Show("你还不是会员或余额不足，最多只可排" + LimitProNum.ToString() + "个学生，并从中随机剔除约" + LimitProRate.ToString() + "%");
                RandomRemove(data, LimitProNum, LimitProRate);
                return new KeyText<Business.DtExcelLoad>(data);
            }
            else if (FBClientAppCommon.RalrovanInfo != null)
            {
                // The full row count is reported through updateFBNum with an empty match code, and
                // no LeaveNum check is made.
                FBClientAppCommon.WSAdapter.updateFBNum(FBMaster.id, data.Values.Rows.Count, "");
                return new KeyText<Business.DtExcelLoad>(data);
            }

            string matchCode = "";
            DtFBPropertyAnalysis matchPro = data.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.NAME);
            if (matchPro == null)
            {
                MessageBox.Show(this, "未指定姓名列", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return new KeyText<Business.DtExcelLoad>(null);
            }

            // The match code has one "name;othermarks," entry per row. The marks sum every
            // MARK_OF_OTHER column, with unparsable cells counting as 0, e.g. name "Li" with marks
            // 3 and 4.5 adds "Li;7.5,".
            foreach (DataRow dr in data.Values.Rows)
            {
                double otherMark = 0;
                foreach (var item in data.Properties)
                    if (item.PropertyKind == FBPropertyKind.MARK_OF_OTHER)
                        otherMark += ExConvert.TryToDouble(dr[item.ClmIdx], 0);
                matchCode += dr[matchPro.PropertyName].ToString().Trim() + ";" + otherMark + ",";
            }

            // If the server reports a match for this code, the data passes without calling
            // updateFBNum. Otherwise the rows are reported with the code only when their count
            // fits within LeaveNum.
            bool isMatch = FBClientAppCommon.WSAdapter.hasMatchList(FBMaster.id, FBClientAppCommon.UserInfo.UserNo, matchCode);
            if (isMatch)
                return new KeyText<Business.DtExcelLoad>(data);
            else if (data.Values.Rows.Count <= FBClientAppCommon.UserInfo.LeaveNum)
            {
                FBClientAppCommon.WSAdapter.updateFBNum(FBMaster.id, data.Values.Rows.Count, matchCode);
                return new KeyText<Business.DtExcelLoad>(data);
            }
            else
            {
                string msg = "对不起，导入失败，您导入的人数已经超出你"
                    + (FBClientAppCommon.UserInfo.UserType == UserType.ExperienceUser ?
                        "可用的" :
                        "本年度可再分的")
                    + "人员额度限制，如要继续分班，请登录我们的网站充值增加额度！";
                MessageBox.Show(this, msg, "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return new KeyText<Business.DtExcelLoad>(null);
            }
        }

        /// <summary>
        /// Keeps min(rows, LimtNum) × (100 − LimtRate) / 100 rows in integer arithmetic, e.g. 800
        /// rows, cap 500, rate 10 keeps 450. Rows whose flag is false are removed.
        /// </summary>
        private static void RandomRemove(Business.DtExcelLoad data, int LimtNum, int LimtRate)
        {
            ExRandom ra = new ExRandom();
            bool[] flags = ra.GetRandomFlags(data.Values.Rows.Count,
                Math.Min(data.Values.Rows.Count, LimtNum) * (100 - LimtRate) / 100);

            // Removal runs from the last index down, so deleting a row does not shift the rows
            // still to be checked.
            for (int i = flags.Length - 1; i >= 0; i--)
                if (!flags[i])
                    data.Values.Rows.RemoveAt(i);
        }

        /// <summary>
        /// Turns clipboard text into a string matrix and then a DataTable. Returns -1 after a
        /// message if either step fails or the table has no columns; otherwise returns Import's
        /// result.
        /// </summary>
        private int ImportFromClip()
        {
            var mrgR = ClipboardOp.ClipboardToStringMatrix();
            if (mrgR.Key == null)
            {
                MessageBox.Show(this, "对不起，导入失败，信息：" + mrgR.Text, "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            var dtr = ClipboardOp.StringMatrixToDataTable(mrgR.Key);
            if (dtr.Key == null)
            {
                MessageBox.Show(this, "对不起，导入失败，信息：" + dtr.Text, "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            if (dtr.Key.Columns.Count == 0)
            {
                MessageBox.Show(this, "对不起，导入失败，无有效的数据列", "分班软件-->提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            return Import(dtr.Key);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // One filter entry covers both .xlsx and .xls, with a second entry for all files.
            ofd.Filter = "xlsx files(*.xlsx);xls files(*.xls)|*.xlsx;*.xls|All files(*.*)|*.*";
            if (ofd.ShowDialog() != DialogResult.OK) return;
            this.txtFilename.Text = ofd.FileName;

            if (string.IsNullOrEmpty(this.txtFilename.Text))
            {
                MessageBox.Show("请先选择Excel数据源文件！");
                return;
            }

            // Fills the sheet list from the chosen workbook and selects the first sheet when there
            // is one; a failed listing shows its message instead.
            var ar = new ExcelImportExportImpl_Aspose().TryListExcelSheets(this.txtFilename.Text);
            if (ar.Key == null)
            {
                MessageBox.Show("导入失败，信息: " + ar.Text);
                return;
            }

            this.cbxTable.Items.Clear();
            foreach (var item in ar.Key)
            {
                this.cbxTable.Items.Add(item.TABLE_NAME);
            }
            if (this.cbxTable.Items.Count > 0)
                this.cbxTable.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the named sheet with string cells and passes the table to Import. Every load
        /// failure shows a message and returns -1.
        /// </summary>
        private int ImportFromExcel(string sheetName)
        {
            //***********************
            // 从Excel文件读表
            //***********************

            var tabr = new ExcelImportExportImpl_Aspose().TryLoadExcelData_StringCell(txtFilename.Text, sheetName, true);
  
            if (tabr.Key == null)
            {
                if (string.IsNullOrEmpty( tabr.Text ))
                {
                    MessageBox.Show("导入失败，请检查文件格式");                    
                    return -1;
                }
                else if (!tabr.Text.Contains( "列已属于"))
                {
                    MessageBox.Show("导入失败，信息: " + tabr.Text);
                    return -1;
                }
                else
                {
                    //需要判断列是否有重复
                    string fullmsg = tabr.Text;
                    ExString.SafeCut(ref fullmsg, "“");
                    string repcl = ExString.SafeCut(ref fullmsg, "”");
                    if (string.IsNullOrEmpty(repcl))
                    {
                        MessageBox.Show("导入失败，信息: " + tabr.Text);
                        return -1;
                    }
                    else
                    {
                        MessageBox.Show("导入失败，信息: 导入文件的列名 <" + repcl + "> 重复，请编辑文件确保列名唯一");
                        return -1;
                    }
                }
            }


            return Import(tabr.Key);
        }

        /// <summary>
        /// Cuts every cell whose text is longer than 50 characters to its first 50, e.g. 60
        /// characters become 50. Empty cells are left alone.
        /// </summary>
        private void RepCellValue(DataTable value)
        {
            foreach (DataRow dr in value.Rows)
            {
                for (int i = 0; i < value.Columns.Count; i++)
                {
                    string val = dr[i].ToString();
                    if (!string.IsNullOrEmpty(val) && val.Length > 50)
                        dr[i] = val.Substring(0, 50);
                }
            }
        }

        /// <summary>
        /// Renames columns called 编号 or 序号, or easefx编号 or easefx序号 in any letter case. Each gets
        /// the first free suffix from 1 to 99, e.g. "编号" becomes "编号1", or "编号2" if "编号1" exists.
        /// If all 99 suffixes are taken the name stays.
        /// </summary>
        private void RepClmName(DataTable value)
        {
            HashSet<string> curNames = new HashSet<string>();
            foreach (DataColumn clm in value.Columns)
                curNames.Add(clm.ColumnName);
            foreach (DataColumn clm in value.Columns)
            {
                if (clm.ColumnName == "编号" 
                    || clm.ColumnName == "序号" 
                    || clm.ColumnName.SafeToLower() == "easefx编号"
                    || clm.ColumnName.SafeToLower() == "easefx序号")
                {
                    // New names go into curNames, so two columns can never receive the same
                    // suffix.
                    for (int i =  1; i < 100; i++)
                    {
                        string newName = clm.ColumnName + i.ToString();
                        if (!curNames.Contains(newName))
                        {
                            clm.ColumnName = newName;
                            curNames.Add(newName);
                            break;
                        }
                    }
                    
                }
            }   
        }

        /// <summary>
        /// Runs the import pipeline: rename and trim, user column mapping, account rules,
        /// conversion, gender and register-code checks, saving through the service, then building
        /// the ClassDiv store. Returns -1 on cancel or error, 0 when account rules reject the data,
        /// and otherwise the number of converted rows.
        /// </summary>
        private int Import(DataTable values)
        {
            values.TableName = FBMaster.sname;

            RepClmName(values);
            RepCellValue(values);
            //***********************
            // 数据预览，给用户校正各字段含义
            //***********************
            var propList = FBDataImporter.BuildPropertyAnalysis(values);

            ClassDivColumnsKindSetFrm fm = new ClassDivColumnsKindSetFrm();
            fm.btnOK.BackgroundImage = this.btnNext.BackgroundImage;
            fm.btnCancel.BackgroundImage = this.btnNext.BackgroundImage;
            fm.PropertyAnalysisList = propList;
            fm.SourceValues = values;
            fm.FBMaster = FBMaster;

            var fmResult = fm.ShowDialog();
            fm.Dispose();
            // A cancelled dialog or one that produced no TargetData aborts the import.
            if (fmResult != DialogResult.OK || fm.TargetData == null)
                return -1;

            var data = fm.TargetData;
            data.Values.TableName = FBMaster.sname;

            //***********************
            // 处理体验用户，修改用户权限
            //***********************
            var dt = RepailDataByUserAccount(data);
            // Account rules already showed their own message, so a rejection returns 0 without
            // another one.
            if (dt.Key == null) return 0;

            //***********************
            // 数据处理
            //***********************
            var tsSln = FBDataConverter.ConvertToDtTSFBSolution(dt.Key);
            // A sex column is required; without it the import stops.
            if (!tsSln.Solution.EnabledProperties.Contains(FBPropertyKind.SEX.ToString()))
            {
                ExUI.ShowErrInfo("数据导入失败, 性别列没有发现");
                return -1;
            }

            //***********************
            // 检查性别列是否都有值
            //***********************

            List<string> sexErr = new List<string>();
            // Rows are numbered from 1 in StudentList order. Any gender other than "男" or "女" is
            // listed, but the import continues after the warning.
            int i = 0;
            foreach (var item in tsSln.StudentList)
            {
                i++;
                if (item.Gender != "男" && item.Gender != "女")
                    sexErr.Add("行" + i.ToString() + " 性别列的值" +
                        (string.IsNullOrEmpty(item.Gender) ?
                        "为空" :
                        "为异常值: " + item.Gender)
                        );
            }
            if (sexErr.Count > 0)
            {
                string moreInfo = null;
                // Only the first ten errors are listed, with the total added, e.g. 15 errors show
                // ten lines and "共发现错误 15处".
                if (sexErr.Count > 10)
                {
                    moreInfo = "... 共发现错误 " + sexErr.Count.ToString() + "处";
                    sexErr = sexErr.Take(10).ToList();
                }
                ExUI.ShowErrInfo("导入数据总行数: " + tsSln.StudentList.Count
                    + "\r\n错误行: \r\n" + string.Join("\r\n", sexErr.ToArray()) + "\r\n"
                    + (string.IsNullOrEmpty(moreInfo) ? null : moreInfo + "\r\n")
                    + "\r\n备注说明：如果继续分班，性别列值为空的将不纳入分班！"
                    );
            }

            //***********************
            // 检查是否有全国学籍编号列
            //***********************
            if (tsSln.Solution.EnabledProperties.Contains(FBPropertyKind.NATIONAL_REGISTER_CODE.ToString()))
            {
                List<string> registErr = new List<string>();
                int j = 0;
                foreach (var item in tsSln.StudentList)
                {
                    j++;
                    if (string.IsNullOrEmpty(item.RegisterId))
                        registErr.Add("行" + j.ToString() + " 全国统一学籍号为空");
                }
                if (registErr.Count > 0)
                {
                    string moreInfo = null;
                    if (registErr.Count > 10)
                    {
                        moreInfo = "... 共发现全国统一学籍号为空 " + registErr.Count.ToString() + "处";
                        registErr = registErr.Take(10).ToList();
                    }
                    ExUI.ShowErrInfo("导入数据总行数: " + tsSln.StudentList.Count
                        + "\r\n全国统一学籍号为空: \r\n" + string.Join("\r\n", registErr.ToArray()) + "\r\n"
                        + (string.IsNullOrEmpty(moreInfo) ? null : moreInfo + "\r\n")
                        + "\r\n备注说明：如果继续分班，微信公众号将无法绑定进行查询！"
                        );
                }
            }

            // The solution is stamped with the current account, sub-school, master record and host
            // name before it is saved.
            tsSln.Solution.MadfbId = FBClientAppCommon.UserInfo.MadfbId;
            tsSln.Solution.UserNo = FBClientAppCommon.UserInfo.UserNo;
            tsSln.Solution.SubSchool = FBClientAppCommon.UserInfo.SubSchool;
            tsSln.Solution.FbmasterId = FBMaster.id;
            tsSln.Solution.SolutionName = FBMaster.sname;
            tsSln.Solution.IsCloudSln = FBMaster.ExIsCloudSln;
            tsSln.Solution.ClientHostName = FBClientAppCommon.ClientAppInfo.ClientHostName;

            labProg.Visible = true;
            progressBar1.Visible = true;

            // V0 carries the solution to the worker thread and V1 receives its result. The UI
            // thread sleeps 100 ms and pumps messages until V1 is non-null, so the form stays
            // responsive during the call.
            var slnHolder = new Values<DtTSFBSolution, KeyText<EnFBSolution>>() { V0 = tsSln };
            CheckFrm cf = new CheckFrm();
            cf.showMsg = "正在分析数据，请稍候......";
            cf.Show();
            Application.DoEvents();
            
            try
            {
                FBClientAppCommon.AppLog.Info(DateTime.Now.ToString() + " WS.AddFBSolution.Begin 学生数：" + tsSln.StudentList.Count);
                new System.Threading.Thread(AddFBSolution).Start(slnHolder);
                while (slnHolder.V1 == null)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                FBClientAppCommon.AppLog.Info(DateTime.Now.ToString() + " WS.AddFBSolution.End");
            }
            catch (Exception ex)
            {
                FBClientAppCommon.AppLog.Error(DateTime.Now.ToString() + " WS.AddFBSolution Exception " + ex.Message, ex);
            }
            finally
            {
                cf.Close();
                progressBar1.Visible = false;
                labProg.Visible = false;
            }
            // A null Key means the service did not save the solution, and its text explains why.
            if (slnHolder.V1.Key == null)
            {
                ExUI.ShowErrInfo("数据保存失败，信息：" + slnHolder.V1.Text);
                return -1;
            }
            // The saved solution replaces the local one before conversion. CurrentData,
            // CurrentData_TORBENOR and a fresh ClassDiv with its data path must all be set before
            // BuildTORBENOREnv, which throws otherwise.
            tsSln.Solution = slnHolder.V1.Key;
            var result = FBDataConverter.ConvertTSSlnToTORBENORSln(tsSln);

            CurrentData = tsSln;
            CurrentData_TORBENOR = result;

            ClassDiv = new ClassDivImpl(FBMaster);
            ClassDiv.Config = new ClassDivConfig();
            ClassDiv.Config.dataPath = FBClientAppCommon.AppConfig.DivDataPath;

            BuildTORBENOREnv();

            FBClientAppCommon.AppLog.Info(DateTime.Now.ToString() + " WS.AddFBSolution.成功导入");

            MessageBox.Show(this, "成功导入 " + CurrentData.StudentList.Count.ToString() + "条记录", "数据导入完成");

            return CurrentData_TORBENOR.Values.Rows.Count;
        }

        /// <summary>
        /// Runs on the worker thread and stores the service result in V1. An exception is caught,
        /// logged, and stored as a KeyText with a null Key and the exception message.
        /// </summary>
        public void AddFBSolution(object para)
        {
            var resultHolder = para as Values<DtTSFBSolution, KeyText<EnFBSolution>>;
            try
            {
                resultHolder.V1 = FBClientAppCommon.WSAdapter.AddFBSolution(resultHolder.V0);
            }
            catch (Exception ex)
            {
                resultHolder.V1 = new KeyText<EnFBSolution>(null, ex.Message);
                FBClientAppCommon.AppLog.Error(DateTime.Now.ToString() + " WS.AddFBSolution Exception " + ex.Message, ex);
            }
        }


        /// <summary>
        /// Fills the new ClassDiv store from the converted data: three name strings, subject and
        /// other-subject totals, and the student table as "StuAll". It then binds the import page
        /// and suggests a class count.
        /// </summary>
        private void BuildTORBENOREnv()
        {
            if (CurrentData == null || CurrentData_TORBENOR == null || FBMaster == null)
                throw new Exception("数据准备错误");


            ClassDiv.Config.SUBJECTNAME = CurrentData_TORBENOR.SubjectNames;
            ClassDiv.Config.OTHSUBJECTNAME = CurrentData_TORBENOR.StateNames;
            ClassDiv.Config.OTHCOL = CurrentData_TORBENOR.TextNames;

            // 如果总分属性被取消，则需要自动打开“统一成绩口径”开关
            if (string.IsNullOrEmpty(ClassDiv.Config.SUBJECTNAME))
            {
                cbRankDiv.Checked = true;
                cbRankDiv.Enabled = false;
            }

            ClassDiv.WriteObj(ClassDiv.Config.SUBJECTNAME, "SUBJECTNAMESTR");
            ClassDiv.WriteObj(ClassDiv.Config.OTHSUBJECTNAME, "OTHSUBJECTNAMESTR");
            ClassDiv.WriteObj(ClassDiv.Config.OTHCOL, "OthColsSTR");


            //录入学科总分
            if (CurrentData_TORBENOR.SubjectScoreList.Count > 0)
            {
                SubjectScore[] StSSToal = new SubjectScore[CurrentData_TORBENOR.SubjectScoreList.Count];
                for (int i = 0; i < CurrentData_TORBENOR.SubjectScoreList.Count; i++)
                {
                    StSSToal[i] = new SubjectScore()
                    {
                        ID = CurrentData_TORBENOR.SubjectScoreList[i].ID,
                        SubjectName = CurrentData_TORBENOR.SubjectScoreList[i].SubjectName,
                        TotalSc = CurrentData_TORBENOR.SubjectScoreList[i].TotalSc,
                        AvgSc = CurrentData_TORBENOR.SubjectScoreList[i].AvgSc,
                        BP = 0
                    };
                    // The copied average is replaced by the total over all rows, rounded to two
                    // places, e.g. 4500 over 50 rows gives 90.
                    StSSToal[i].AvgSc = Math.Round(StSSToal[i].TotalSc / CurrentData_TORBENOR.Values.Rows.Count, 2);
                }
                ClassDiv.WriteObj(StSSToal, "StSSToal");
            }

            //录入表外学科总分
            if (CurrentData_TORBENOR.StateScoreList.Count > 0)
            {
                SubjectScore[] OthStSSToal = new SubjectScore[CurrentData_TORBENOR.StateScoreList.Count];
                for (int i = 0; i < CurrentData_TORBENOR.StateScoreList.Count; i++)
                {
                    OthStSSToal[i] = new SubjectScore()
                    {
                        ID = CurrentData_TORBENOR.StateScoreList[i].ID,
                        SubjectName = CurrentData_TORBENOR.StateScoreList[i].SubjectName,
                        TotalSc = CurrentData_TORBENOR.StateScoreList[i].TotalSc,
                        AvgSc = CurrentData_TORBENOR.StateScoreList[i].AvgSc,
                        BP = 0
                    };
                    // Other-subject averages are recomputed over all rows in the same way.
                    OthStSSToal[i].AvgSc = Math.Round(OthStSSToal[i].TotalSc / CurrentData_TORBENOR.Values.Rows.Count, 2);
                }
                ClassDiv.WriteObj(OthStSSToal, "OthStSSToal");
            }

            ClassDiv.WriteXML(CurrentData_TORBENOR.Values, "StuAll");

            hasWrite = true;
            BindPageA(CurrentData_TORBENOR.Values);

            // Suggests one class per 50 students, rounded up, e.g. 101 rows give 3 classes.
            txtClassnum.Value = Convert.ToDecimal(Math.Ceiling(CurrentData_TORBENOR.Values.Rows.Count / 50.0));
        }


        #endregion

    }//end class
}
