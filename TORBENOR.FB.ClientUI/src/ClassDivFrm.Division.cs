/*
 * Runs a class division on the imported student table and shows the results on this part of
 * ClassDivFrm. The division button prepares the table by handling similar names, sorting by total
 * score and numbering positions. It then runs doDiv, times it, moves to the next page and repeats
 * btnAdjust_Click while its totresult score keeps rising. Three view buttons share
 * btnStudentlist_Click and show one of three views: a per-class student grid built by BindPage, a
 * same-name list, or a class-average table built by BindDataAvge. BindDataAvge caches its table
 * through ClassDiv under "dtAdvScores" and reuses it unless told to rebuild. The canChanged flag
 * stops the class drop-down from rebinding while its items are refilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Engine;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 班级划分Form
    /// </summary>
    public partial class ClassDivFrm : System.Windows.Forms.Form
    {

        #region 事件句柄

        //班级划分按钮处理事件
        private void btnClassDiv_Click(object sender, System.EventArgs e)
        {
            // The resource file comes from a fixed source folder when the designer hosts the form
            // and from the run-time resource folder otherwise. It supplies the loading and done
            // images shown below.
            ResourceManager myResxResourceManager = ResourceManager.CreateFileBasedResourceManager("obnotixRes", this.DesignMode ? "E:\\2017_05_TORBENOR_FB\\SourceCode_EaseOK超级分班\\TORBENOR.FB.ClientUI" : FBClientAppCommon.ResourceDir_Run, null);
            int i_ClsNum;
            // Reset to zero so the averages view leaves out the elapsed time until this run
            // finishes and sets it again.
            TimeSpanOfClassDiv = new TimeSpan();
            i_ClsNum = CConvert.ToInt32(txtClassnum.Value);
            if (i_ClsNum <= 0)
            {
                MessageBox.Show("分班数必须大于0");
                return;
            }
            DataTable dt = ClassDiv.ReadXML("StuAll");
            // Without imported student rows nothing is divided, and the user is asked to import
            // the data again.
            if (dt != null && dt.Rows.Count > 0)
            {
                DateTime beginTime = DateTime.Now;

                SaveLastDivCfg();
                Bitmap bmSz_Loading = (Bitmap)myResxResourceManager.GetObject("loading");
                this.picLoading.Image = bmSz_Loading;
                this.labProgress.Text = "正在进行分班处理，请稍候...";
                // Controls are disabled first, and DoEvents lets the loading image and message
                // paint before the long work blocks the UI thread.
                setCaleStatus(false);
                Application.DoEvents();
                HandleMiscible(ref dt);
                // Sorting on the miscible column after HandleMiscible groups rows by that value
                // before HandleSamePY runs. ToTable replaces dt with a new table in view order,
                // because sorting a view does not reorder the table itself.
                dt.DefaultView.Sort = " miscible ";
                dt = dt.DefaultView.ToTable();
                ClassDiv.HandleSamePY(ref dt);

                //插入计算过程数据
                ClassDiv.Config.Sparts = txtSparts.Value > 0 ? CConvert.ToDouble(txtSparts.Value) : 10d;//平均切分数
                double d_Weight = 1.6;//总分 权重                
                // FLAG is dropped and re-added so no value from an earlier run stays in the table.
                if (dt.Columns.Contains("FLAG"))
                    dt.Columns.Remove("FLAG");
                dt.Columns.Add(new DataColumn("FLAG", System.Type.GetType("System.Int32")));

                if (!dt.Columns.Contains("TOTALORDER"))
                    dt.Columns.Add(new DataColumn("TOTALORDER", System.Type.GetType("System.Int32")));

                //插入计算班级名次
                if (this.cbRankDiv.Checked) RankTotalHandle(ref dt);

                // Rows are put in descending total-score order, and CaleOrder relies on that order
                // to number positions.
                dt.DefaultView.Sort = " 总成绩 desc ";
                dt = dt.DefaultView.ToTable();
                if (!this.cbRankDiv.Checked) CaleOrder(ref dt);
                else dt.Columns.Remove("TOTALORDER");

                Application.DoEvents();

                // Invoking the delegate runs doDiv synchronously on the UI thread. It receives the
                // sorted table, the total-score weight 1.6, the class count and the first class
                // number.
                DivCaller fd = new DivCaller(doDiv);
                fd.Invoke(dt, d_Weight, i_ClsNum, CConvert.ToInt32(this.txtBeginClsNo.Value));
                // An empty change history is written so no earlier manual moves carry over to this
                // division.
                ClassDiv.WriteObj(new List<HisStudent>(), "STChgHis");

                setCaleStatus(true);
                Bitmap bmOK = (Bitmap)myResxResourceManager.GetObject("divok");
                this.picLoading.Image = bmOK;

                CurrentData.Solution.SquadNameByCode = this.SquadNameByNumRb.Checked;
                this.labProgress.Text = "分班完成！点击下一步查看分班结果。";
                // A TimeSpan of the start ticks minus one of the current ticks is negative, and
                // Duration makes it positive: a start at 1,000 and now at 1,600 ticks give 600
                // ticks. The time is taken before the adjustment passes below, so they are not
                // counted.
                TimeSpanOfClassDiv = new TimeSpan(beginTime.Ticks);
                TimeSpanOfClassDiv = TimeSpanOfClassDiv.Subtract(new TimeSpan(DateTime.Now.Ticks));
                TimeSpanOfClassDiv = TimeSpanOfClassDiv.Duration();
                btnNext_Click(btnNext, null);
                Application.DoEvents();
                // Adjustment passes run only when cbRankDiv is unchecked. The first loop calls
                // btnAdjust_Click up to 20 times, records the best totresult, and stops at the
                // first pass that is not higher than the one before. For example, results 70, 75
                // and 74 give a best of 75 and stop on the third pass.
                if (!this.cbRankDiv.Checked)
                {
                    double bestresult = -99999;
                    double lastresult = -99999;

                    for (int i = 0; i < 20; i++)
                    {
                        btnAdjust_Click(null, null);
                        if (totresult > bestresult) bestresult = totresult;
                        if (totresult <= lastresult)
                        {
                            //有循环，就终止
                            break;
                        }
                        lastresult = totresult;
                    }

                    // The second loop adjusts up to 20 more times, stopping as soon as a pass
                    // reaches the best score seen again. If no pass does, the result of the last
                    // pass stays.
                    for(int ii=0;ii<20;ii++)
                    {
                        btnAdjust_Click(null, null);
                        if (totresult == bestresult)
                        {
                            //达到最优解，终止
                            break;
                        }
                    }
                }
            }
            else
            {
                this.labProgress.Text = "分班失败，请重试！";
                MessageBox.Show("数据丢失，请重新导入数据");
            }
        }

        private void CaleOrder(ref DataTable dt)
        { //计算位置
            // Rows arrive sorted by descending total score, so row i gets position i + 1 and the
            // top scorer is 1.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["TOTALORDER"] = i + 1;
                // DoEvents on each row keeps the window responsive on large tables.
                Application.DoEvents();
            }
        }

        private void cbxmisc_CheckedChanged(object sender, System.EventArgs e)
        {
            // The options group can be used only while miscCheckBox is checked.
            gbmisc.Enabled = miscCheckBox.Checked;
        }

        //绑定班级下拉列表
        protected void BindClassNum(int ClassNum)
        {
            // Clearing and refilling the items can fire cbxClasses_SelectedIndexChanged. With
            // canChanged off, that handler skips BindPage until both lists are filled.
            canChanged = false;
            this.cbxClasses.Items.Clear();
            this.cbxChgClass.Items.Clear();
            int beginclsno = (int)txtBeginClsNo.Value;
            for (int i = 0; i < ClassNum; i++)
            {
                // Labels start from the first class number: a start of 3 with 2 classes gives " 3
                // 班" and " 4 班".
                this.cbxClasses.Items.Add(" " + (i + beginclsno) + " 班");
                this.cbxChgClass.Items.Add(" " + (i + beginclsno) + " 班");
            }
            canChanged = true;
        }

        //绑定班级记录
        protected void BindPage(int pageno)
        {
            DataGridViewCheckBoxColumn dgvSelect;
            // A page index past the end of the class list leaves the grid unchanged.
            if (classScores.Length > pageno)
            {
                ClassScore cls = classScores[pageno];
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add(new DataColumn("序号", System.Type.GetType("System.Int32")));
                dtResult.Columns.Add(new DataColumn("编号", System.Type.GetType("System.Int32")));
                dtResult.Columns.Add(new DataColumn("姓名", System.Type.GetType("System.String")));
                dtResult.Columns.Add(new DataColumn("性别", System.Type.GetType("System.String")));
                dtResult.Columns.Add(new DataColumn("班级", System.Type.GetType("System.Int32")));
                dtResult.Columns.Add(new DataColumn("总成绩", System.Type.GetType("System.Double")));
                // Subject columns are doubles that hold scores. Other-subject columns are strings,
                // shown as "是" when the score is above zero and blank otherwise.
                SubjectScore[] ss = classScores[pageno].Subjects;
                if (ss != null && ss.Length > 0)
                {
                    for (int j = 0; j < ss.Length; j++)
                    {
                        dtResult.Columns.Add(new DataColumn(ss[j].SubjectName, System.Type.GetType("System.Double")));
                    }
                }

                ss = classScores[pageno].OthSubjects;
                if (ss != null && ss.Length > 0)
                {
                    for (int j = 0; j < ss.Length; j++)
                    {
                        dtResult.Columns.Add(new DataColumn(ss[j].SubjectName, System.Type.GetType("System.String")));
                    }
                }
                // The extra columns are taken from the first student of the class, and fixYSColumn
                // is left out when UserInfo.Isplay is set. The row loop below skips that column
                // under the same test, so columns and values match.
                OthCols[] QT = classScores[pageno].Students[0].OthColsn;
                if (QT != null && QT.Length > 0)
                {
                    for (int j = 0; j < QT.Length; j++)
                    {
                        if (!FBClientAppCommon.UserInfo.Isplay || (!QT[j].ColName.Equals(fixYSColumn)))
                            dtResult.Columns.Add(new DataColumn(QT[j].ColName, System.Type.GetType("System.String")));

                    }
                }

                for (int i = 0; i < cls.Students.Count; i++)
                {
                    DataRow drd = dtResult.NewRow();
                    drd["序号"] = i + 1;
                    drd["编号"] = cls.Students[i].ID;
                    drd["姓名"] = cls.Students[i].Name;
                    drd["性别"] = cls.Students[i].Sex;
                    // The stored index is shifted by the first class number minus one: index 2
                    // with a start of 5 shows class 6.
                    drd["班级"] = cls.Students[i].ClassIndex + this.txtBeginClsNo.Value - 1;
                    // With cbRankDiv checked the total column shows 0 instead of the student's
                    // score.
                    if (cbRankDiv.Checked)
                        drd["总成绩"] = 0;
                    else
                        drd["总成绩"] = cls.Students[i].TotalScore;

                    for (int j = 0; j < cls.Students[i].Subjects.Length; j++)
                    {
                        drd[cls.Students[i].Subjects[j].SubjectName] = cls.Students[i].Subjects[j].ScNum;
                    }
                    if (cls.Students[i].OthSubjects != null)
                    {

                        for (int j = 0; j < cls.Students[i].OthSubjects.Length; j++)
                        {
                            drd[cls.Students[i].OthSubjects[j].SubjectName] = (cls.Students[i].OthSubjects[j].ScNum > 0 ? "是" : "");
                        }
                    }
                    if (cls.Students[i].OthColsn != null)
                    {
                        for (int j = 0; j < cls.Students[i].OthColsn.Length; j++)
                        {
                            if (!FBClientAppCommon.UserInfo.Isplay || (!cls.Students[i].OthColsn[j].ColName.Equals(fixYSColumn)))
                                drd[cls.Students[i].OthColsn[j].ColName] = cls.Students[i].OthColsn[j].ColValue;
                        }
                    }
                    dtResult.Rows.Add(drd);
                }
                // The grid is bound to a copy of the built table taken through its default view.
                dgvResult.DataSource = dtResult.DefaultView.ToTable();
                // The Select checkbox column is added once, at position 0, and frozen so it stays
                // in view when scrolling. It stays editable while the caller makes every other
                // column read-only.
                if (!dgvResult.Columns.Contains("Select"))
                {
                    dgvSelect = new DataGridViewCheckBoxColumn(false);
                    dgvSelect.HeaderText = "选择";
                    dgvSelect.Width = 80;
                    dgvSelect.Frozen = true;
                    dgvSelect.Name = "Select";
                    dgvSelect.Resizable = DataGridViewTriState.False;
                    dgvSelect.ReadOnly = false;
                    dgvResult.Columns.Insert(0, dgvSelect);
                }
            }
        }

        //学生明细表
        private void btnStudentlist_Click(object sender, System.EventArgs e)
        {
            // All three view buttons share this handler. Each button is reset to enabled with no
            // highlight, then the clicked one is highlighted and disabled so the current view
            // cannot be chosen again.
            btnStudentlist.Enabled = true;
            btnStudentlist.BackColor = System.Drawing.Color.Transparent;
            btnSameName.Enabled = true;
            btnSameName.BackColor = System.Drawing.Color.Transparent;
            btnAvge.Enabled = true;
            btnAvge.BackColor = System.Drawing.Color.Transparent;
            Button btn = (Button)sender;
            btn.BackColor = System.Drawing.Color.Coral;
            btn.Enabled = false;
            // Clearing the columns also removes the Select column, which BindPage adds back for
            // the student view.
            dgvResult.Columns.Clear();
            // The view is chosen by the caption text of the clicked button.
            if (btn.Text.Equals("同名同音"))
            {
                pnlAvge.Visible = false;
                pnlAvge2.Visible = false;
                dgvAvge.Visible = false;
                dgvResult.Height = gridMaxH;
                dgvResult.ReadOnly = true;
                pnlStudent.Visible = false;
                BindDataSamePingyin();
            }
            else if (btn.Text.Equals("平均分"))
            {
                pnlAvge.Visible = true;
                pnlAvge2.Visible = true;
                dgvAvge.Visible = true;
                dgvResult.ReadOnly = true;
                pnlStudent.Visible = false;
                // The averages view shrinks the result grid to make room for dgvAvge.
                dgvResult.Height = gridMinH;
                BindDataAvge(null, null, null, 0, false);
            }
            else
            {
                pnlAvge.Visible = false;
                pnlAvge2.Visible = false;
                dgvAvge.Visible = false;
                pnlStudent.Visible = true;
                dgvResult.Height = gridMaxH;
                dgvResult.ReadOnly = false;
                // Setting index 0 fires the change event only when the index actually changes. The
                // handler is therefore also called directly, so the first class is bound in every
                // case.
                cbxClasses.SelectedIndex = 0;
                cbxClasses_SelectedIndexChanged(cbxClasses, null);

                if (FBClientAppCommon.UserInfo.Isplay && dgvResult.Columns.Contains(fixYSColumn))
                    dgvResult.Columns.Remove(fixYSColumn);

                // Every column except Select is made read-only, so only the selection checkbox can
                // be edited.
                for (int i = 0; i < dgvResult.Columns.Count; i++)
                {
                    if (dgvResult.Columns[i].Name != "Select")
                        dgvResult.Columns[i].ReadOnly = true;
                }
            }
        }

        #endregion 结束 事件句柄

        #region 方法
        /// <summary>
        ///同名或同音
        /// </summary>
        private void BindDataSamePingyin()
        {
            // The same-name list comes from ClassDiv.Findmiscible, run over the current class
            // scores.
            dgvResult.DataSource = ClassDiv.Findmiscible(classScores);
        }
        /// <summary>
        /// 平均分显示
        /// </summary>
        protected void BindDataAvge(SubjectScore[] SSToal, object objGradeAvgBp, System.Collections.Generic.List<SubjectScore> ListMaxAvgBp, int kind, bool IsReadAdv)
        {
            // Each null argument is loaded from the value ClassDiv keeps under the given key.
            // GradeAvgBp falls back to an empty SubjectScore when nothing is stored.
            if (SSToal == null)
                SSToal = (SubjectScore[])ClassDiv.ReadObj("ListSSToal");
            if (objGradeAvgBp == null)
                objGradeAvgBp = ClassDiv.ReadObj("ListSSGradeAvgBp");
            SubjectScore GradeAvgBp = new SubjectScore();
            if (objGradeAvgBp != null)
            {
                GradeAvgBp = (SubjectScore)objGradeAvgBp;
            }
            if (ListMaxAvgBp == null)
                ListMaxAvgBp = (System.Collections.Generic.List<SubjectScore>)ClassDiv.ReadObj("ListMaxAvgBp");

            if (SSToal != null)
            {
                // GradeAvg is the base average spread over the subjects, plus the sum of the
                // subject averages. A base of 300 over three subjects averaging 100, 90 and 80
                // gives 100 + 270 = 370.
                double GradeAvg = 0;
                if (SSToal.Length > 0)
                    GradeAvg = GradeAvgBp.AvgSc / SSToal.Length;
                else
                    GradeAvg = GradeAvgBp.AvgSc;

                for (int i = 0; i < SSToal.Length; i++)
                {
                    GradeAvg += SSToal[i].AvgSc;
                }

                object objOthGradeAvgBp = ClassDiv.ReadObj("OthListSSGradeAvgBp");
                SubjectScore OthGradeAvgBp = new SubjectScore();
                if (objOthGradeAvgBp != null)
                {
                    OthGradeAvgBp = (SubjectScore)objOthGradeAvgBp;
                }

                if (CConvert.ToDouble(GradeAvgBp.SubjectName) > 0 && !this.cbRankDiv.Checked)      // 语数英不为0
                {
                    if (CConvert.ToDouble(OthGradeAvgBp.SubjectName) > 0) //体音美不为0
                    {
                        SubjectScore[] OthSSToal = (SubjectScore[])ClassDiv.ReadObj("OthListSSToal");
                        double OthGradeTotal = 0;
                        if (OthSSToal != null && OthSSToal.Length > 0)
                        {
                            for (int i = 0; i < OthSSToal.Length; i++)
                            {
                                OthGradeTotal += OthSSToal[i].TotalSc;
                            }
                        }

                        // The rating is 100 minus 100 times the sum of the main gap over GradeAvg
                        // and the other-subject gap over its total. That second term is 0 when the
                        // total is 0. The result is rounded to 2 places and floored at 0: a gap of
                        // 3.7 with GradeAvg 370 and no second term gives 99.
                        double gradeavggrage = Math.Round(100 - ((CConvert.ToDouble(GradeAvgBp.SubjectName) / GradeAvg + (OthGradeTotal == 0 ? 0 : (CConvert.ToDouble(OthGradeAvgBp.SubjectName) / OthGradeTotal))) * 100), 2);     // 年级均分等级        
                        if (gradeavggrage < 0) gradeavggrage = 0;
                        // Elapsed seconds are added with three decimals only when a timing was
                        // recorded, for example " 耗时: 2.500秒".
                        txtAdjuct.Text = " 分班结果的电脑评分为：" + CConvert.ToString(gradeavggrage) + "分 (满分100)" + (TimeSpanOfClassDiv == new TimeSpan() ? null : (" 耗时: " + string.Format("{0:N3}", TimeSpanOfClassDiv.TotalSeconds) + "秒"));

                    }
                    else
                    {
                        //科目均分等级
                        double gradeavggrage = Math.Round(100 - (CConvert.ToDouble(GradeAvgBp.SubjectName) / GradeAvg) * 100, 2);
                        // Without an other-subject gap the rating uses only the main gap over
                        // GradeAvg, again floored at 0.
                        if (gradeavggrage < 0) gradeavggrage = 0;
                        txtAdjuct.Text = " 分班结果的电脑评分为：" + CConvert.ToString(gradeavggrage) + "分 (满分100)" + (TimeSpanOfClassDiv == new TimeSpan() ? null : (" 耗时: " + string.Format("{0:N3}", TimeSpanOfClassDiv.TotalSeconds) + "秒"));
                    }
                }
            }
            if (classScores != null && classScores.Length > 0)
            {
                // A first subject named "-" means no scored subjects. That case builds a
                // head-count table with a single total row instead.
                if (classScores[0].Subjects[0].SubjectName != "-")
                {
                    DataTable dtResult = new DataTable();
                    // The cached table is reused unless IsReadAdv is true or the cache is empty.
                    // When the table is rebuilt, each column is added only if it is not already
                    // there.
                    if (!IsReadAdv)
                        dtResult = ClassDiv.ReadXML("dtAdvScores") ?? new DataTable();

                    if (IsReadAdv || dtResult == null || !(dtResult.Rows.Count > 0))
                    {
                        if (!dtResult.Columns.Contains("班级")) dtResult.Columns.Add(new DataColumn("班级", System.Type.GetType("System.String")));
                        if (!this.cbRankDiv.Checked && !dtResult.Columns.Contains("总成绩")) dtResult.Columns.Add(new DataColumn("总成绩", System.Type.GetType("System.Double")));
                        SubjectScore[] ss = classScores[0].Subjects;
                        if (ss != null && ss.Length > 0)
                        {
                            for (int j = 0; j < ss.Length; j++)
                            {
                                if (!dtResult.Columns.Contains(ss[j].SubjectName))
                                    dtResult.Columns.Add(new DataColumn(ss[j].SubjectName, System.Type.GetType("System.Double")));
                            }
                        }
                        if (!dtResult.Columns.Contains("总人数")) dtResult.Columns.Add(new DataColumn("总人数", System.Type.GetType("System.Int32")));
                        if (!dtResult.Columns.Contains("男生数")) dtResult.Columns.Add(new DataColumn("男生数", System.Type.GetType("System.Int32")));
                        if (!dtResult.Columns.Contains("女生数")) dtResult.Columns.Add(new DataColumn("女生数", System.Type.GetType("System.Int32")));

                        //新增体音美班级人数统计。
                        ss = classScores[0].OthSubjects;
                        if (ss != null && ss.Length > 0)
                        {
                            for (int j = 0; j < ss.Length; j++)
                            {
                                if (!dtResult.Columns.Contains(ss[j].SubjectName.Replace("obnotix", "") + "人数"))
                                    dtResult.Columns.Add(new DataColumn(ss[j].SubjectName.Replace("obnotix", "") + "人数", System.Type.GetType("System.String")));
                            }
                        }
                        // Order columns are added when the first student of the first class has a
                        // nonzero TotalOrder. They take their titles from the first entries of
                        // FirstOrds and LastOrds in the first class, and each class row fills
                        // those same titles.
                        bool hasOrder = classScores[0].Students[0].TotalOrder != 0;
                        if (hasOrder)
                        {
                            dtResult.Columns.Add(new DataColumn(classScores[0].FirstOrds[0].Title, System.Type.GetType("System.Int32")));
                            dtResult.Columns.Add(new DataColumn(classScores[0].LastOrds[0].Title, System.Type.GetType("System.Int32")));
                        }
                        // These totals feed the grade row. ss2 sums each other subject's head
                        // count over all classes, in the order of the first class's
                        // OthSubjectsNum, and each class's index j is matched against that order.
                        int AllCount = 0, FCount = 0, MCount = 0;
                        //增加体音美班级人数统计变量。
                        SubjectScore[] ss2 = null;
                        if (classScores[0].OthSubjectsNum != null)
                        {
                            ss2 = new SubjectScore[classScores[0].OthSubjectsNum.Length];
                            for (int i = 0; i < ss2.Length; i++)
                            {
                                ss2[i].SubjectName = classScores[0].OthSubjectsNum[i].SubjectName.Replace("obnotix", "") + "人数";
                                ss2[i].TotalSc = 0;
                            }
                        }

                        for (int i = 0; i < classScores.Length; i++)
                        {
                            DataRow drd = dtResult.NewRow();
                            drd["班级"] = classScores[i].ID.ToString();
                            if (!this.cbRankDiv.Checked)
                                drd["总成绩"] = classScores[i].AvgSc;
                            for (int j = 0; j < classScores[i].Subjects.Length; j++)
                            {
                                drd[classScores[i].Subjects[j].SubjectName] = classScores[i].Subjects[j].AvgSc;
                            }
                            drd["总人数"] = classScores[i].ALLNum;
                            drd["男生数"] = classScores[i].MNum;
                            drd["女生数"] = classScores[i].FNum;
                            if (classScores[i].OthSubjects != null)
                            {
                                for (int j = 0; j < classScores[i].OthSubjectsNum.Length; j++)
                                {
                                    double Othnum = classScores[i].OthSubjectsNum[j].TotalSc;
                                    drd[classScores[i].OthSubjectsNum[j].SubjectName.Replace("obnotix", "") + "人数"] = Othnum.ToString();//体音美班级人数统计。
                                    ss2[j].TotalSc += Othnum;
                                }
                            }
                            if (hasOrder)
                            {
                                drd[classScores[i].FirstOrds[0].Title] = classScores[i].FirstOrds[0].Num;
                                drd[classScores[i].LastOrds[0].Title] = classScores[i].LastOrds[0].Num;
                            }
                            dtResult.Rows.Add(drd);
                            AllCount += classScores[i].ALLNum;
                            FCount += classScores[i].FNum;
                            MCount += classScores[i].MNum;

                        }

                        #region 全校最大、最小
                        // The grade-average row is added only when subject totals were found.
                        // Other-subject sums go only into columns the table actually has.
                        if (SSToal != null)
                        {
                            DataRow drd = dtResult.NewRow();
                            drd["班级"] = "年级均分";
                            if (!this.cbRankDiv.Checked) drd["总成绩"] = GradeAvgBp.AvgSc;
                            for (int i = 0; i < SSToal.Length; i++)
                            {
                                drd[SSToal[i].SubjectName] = SSToal[i].AvgSc;
                            }
                            drd["总人数"] = AllCount;
                            drd["男生数"] = MCount;
                            drd["女生数"] = FCount;
                            if (ss2 != null)
                            {

                                for (int i = 0; i < ss2.Length; i++)
                                {
                                    //体音美班级人数统计。
                                    if (dtResult.Columns.Contains(ss2[i].SubjectName))
                                        drd[ss2[i].SubjectName] = ss2[i].TotalSc;
                                }
                            }
                            dtResult.Rows.Add(drd);
                        }
                        #endregion 结束 全校最大、最小

                        #region 全校最大、最小均差
                        //生成平均分
                        if (ListMaxAvgBp != null)
                        {
                            DataRow drd = dtResult.NewRow();
                            drd["班级"] = "最大均差";
                            // The last entry of the gap list holds the total-score gap. The loop
                            // then also writes each entry under its own subject name, where the
                            // table has that column (no 总成绩 in a random division).
                            if (!this.cbRankDiv.Checked) drd["总成绩"] = ListMaxAvgBp[ListMaxAvgBp.Count - 1].BP;
                            for (int i = 0; i < ListMaxAvgBp.Count; i++)
                            {
                                if (dtResult.Columns.Contains(ListMaxAvgBp[i].SubjectName))
                                    drd[ListMaxAvgBp[i].SubjectName] = ListMaxAvgBp[i].BP;
                            }
                            dtResult.Rows.Add(drd);

                        }
                        #endregion 结束 全校最大、最小均差
                        ClassDiv.WriteXML(dtResult, "dtAdvScores");
                    }
                    // The cache holds class IDs; the class column shown is shifted by the starting
                    // number. The last two rows (grade average and maximum gap) are labels, not
                    // numbers, so they are skipped.
                    for (int j = 0; j < dtResult.Rows.Count - 2; j++)
                        dtResult.Rows[j]["班级"] = CConvert.ToInt32(dtResult.Rows[j]["班级"]) + this.txtBeginClsNo.Value - 1;
                    // When kind is 0, the class and subject pick lists used to compare spreads are
                    // refilled as well.
                    if (kind == 0)
                        BindClassSubjectL(classScores.Length, classScores[0].Subjects);
                    dgvResult.DataSource = dtResult;
                    // When getFDSps returns null the spread grid is hidden and the result grid
                    // takes the extra height.
                    dgvAvge.DataSource = getFDSps();
                    if (dgvAvge.DataSource == null)
                    {
                        dgvAvge.Visible = false;
                        dgvResult.Height = gridMaxH - 40;
                    }
                    else
                    {
                        dgvAvge.Visible = true;
                        dgvResult.Height = gridMinH;
                    }
                }
                else
                {
                    DataTable dtResult = new DataTable();
                    if (!IsReadAdv)
                        dtResult = ClassDiv.ReadXML("dtAdvScores") ?? new DataTable();

                    if (IsReadAdv || dtResult == null || !(dtResult.Rows.Count > 0))
                    {
                        // The head-count-only table has columns for class, total, boys and girls,
                        // plus one count column per other subject.
                        if (!dtResult.Columns.Contains("班级")) dtResult.Columns.Add(new DataColumn("班级", System.Type.GetType("System.String")));
                        if (!dtResult.Columns.Contains("总人数")) dtResult.Columns.Add(new DataColumn("总人数", System.Type.GetType("System.Int32")));
                        if (!dtResult.Columns.Contains("男生数")) dtResult.Columns.Add(new DataColumn("男生数", System.Type.GetType("System.Int32")));
                        if (!dtResult.Columns.Contains("女生数")) dtResult.Columns.Add(new DataColumn("女生数", System.Type.GetType("System.Int32")));
                        SubjectScore[] ss = classScores[0].OthSubjects;
                        if (ss != null && ss.Length > 0)
                        {
                            for (int j = 0; j < ss.Length; j++)
                            {
                                if (!dtResult.Columns.Contains(ss[j].SubjectName.Replace("obnotix", "") + "人数"))//体、音、美班级人数统计
                                    dtResult.Columns.Add(new DataColumn(ss[j].SubjectName.Replace("obnotix", "") + "人数", System.Type.GetType("System.String")));
                            }
                        }
                        int AllCount = 0, FCount = 0, MCount = 0;

                        //增加体音美班级人数统计变量。
                        SubjectScore[] ss2 = null;
                        if (classScores[0].OthSubjectsNum != null)
                        {
                            ss2 = new SubjectScore[classScores[0].OthSubjectsNum.Length];
                            for (int i = 0; i < ss2.Length; i++)
                            {
                                ss2[i].SubjectName = classScores[0].OthSubjectsNum[i].SubjectName.Replace("obnotix", "") + "人数";
                                ss2[i].TotalSc = 0;
                            }
                        }
                        for (int i = 0; i < classScores.Length; i++)
                        {
                            DataRow drd = dtResult.NewRow();
                            drd["班级"] = classScores[i].ID.ToString();
                            drd["总人数"] = classScores[i].ALLNum;
                            drd["男生数"] = classScores[i].MNum;
                            drd["女生数"] = classScores[i].FNum;
                            if (classScores[i].OthSubjects != null)
                            {
                                for (int j = 0; j < classScores[i].OthSubjectsNum.Length; j++)
                                {
                                    double Othnum = classScores[i].OthSubjectsNum[j].TotalSc;
                                    drd[classScores[i].OthSubjectsNum[j].SubjectName.Replace("obnotix", "") + "人数"] = Othnum.ToString();//体音美班级人数统计。
                                    ss2[j].TotalSc += Othnum;
                                }
                            }

                            dtResult.Rows.Add(drd);
                            AllCount += classScores[i].ALLNum;
                            FCount += classScores[i].FNum;
                            MCount += classScores[i].MNum;

                        }
                        #region 全校最大、最小
                        // A single "总计" row carries the totals, so the shift loop below leaves
                        // only the last row unchanged.
                        DataRow drd2 = dtResult.NewRow();
                        drd2["班级"] = "总计";
                        drd2["总人数"] = AllCount;
                        drd2["男生数"] = MCount;
                        drd2["女生数"] = FCount;
                        if (ss2 != null)
                            for (int i = 0; i < ss2.Length; i++)
                            {
                                //体、音、美班级人数统计。
                                drd2[ss2[i].SubjectName] = ss2[i].TotalSc;
                            }
                        dtResult.Rows.Add(drd2);
                        #endregion 结束 全校最大、最小
                        ClassDiv.WriteXML(dtResult, "dtAdvScores");
                    }
                    for (int j = 0; j < dtResult.Rows.Count - 1; j++)
                        dtResult.Rows[j]["班级"] = CConvert.ToInt32(dtResult.Rows[j]["班级"]) + this.txtBeginClsNo.Value - 1;
                    if (kind == 0)
                        BindClassSubjectL(classScores.Length, classScores[0].Subjects);
                    dgvResult.DataSource = dtResult;

                }
            }
        }
        /// <summary>
        /// 班级分科目标准差值列表
        /// </summary>
        protected void BindClassSubjectL(int ClassNum, SubjectScore[] Subjects)
        {
            // Both class lists label classes from the first class number. The subject list puts
            // "总成绩" first, so subject i sits at item i + 1.
            this.drlClass1.Items.Clear();
            this.drlClass2.Items.Clear();
            this.drlSubject.Items.Clear();
            for (int i = 0; i < ClassNum; i++)
            {

                this.drlClass1.Items.Add(" " + Convert.ToString(i + this.txtBeginClsNo.Value) + " 班");
                this.drlClass2.Items.Add(" " + Convert.ToString(i + this.txtBeginClsNo.Value) + " 班");
            }
            this.drlSubject.Items.Add("总成绩");
            for (int i = 0; i < Subjects.Length; i++)
            {
                this.drlSubject.Items.Add(Subjects[i].SubjectName);
            }
        }

        #endregion 结束 方法

        //切换班级
        private void cbxClasses_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Items.Clear leaves SelectedIndex at -1, which the index test skips. canChanged skips
            // changes fired while the lists are being refilled.
            if (canChanged && cbxClasses.SelectedIndex >= 0)
            {
                BindPage(cbxClasses.SelectedIndex);
            }
        }
    }//end class ClassDivFrm
}//end namespace ClientUI
