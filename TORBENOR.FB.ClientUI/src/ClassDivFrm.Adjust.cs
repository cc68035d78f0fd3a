/*
 * Rebalances students between already-divided classes and rebuilds the summary data the form
 * shows. btnAdjust_Click loads the stored class spreads with ClassDiv.ReadObj, tries each allowed
 * same-sex swap between two classes on a copy, and keeps the cheapest one. It applies that swap to
 * classScores, writes the results back with ClassDiv.WriteObj and shows a score out of 100.
 * CaleAvgHandle calls ClassDiv.AdjustClass until its result stops improving or repeats, then
 * builds the per-class table stored as "dtAdvScores". btnAdjust_Click reads the keys CaleAvgHandle
 * writes ("ListSSToal", "ListSSGradeAvgBp" and their "Oth" forms), so both must agree on them; a
 * non-empty OTHSUBJECTNAME setting switches both methods to overloads that also carry
 * extra-subject data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TORBENOR.FB.Engine;

namespace TORBENOR.FB.ClientUI
{
    public partial class ClassDivFrm : System.Windows.Forms.Form
    {
#region 班级 Handle

        #region 班级微调Handle
        /// <summary>
        /// Makes at most one swap per click between classes k and l. The pair comes from the
        /// dropdowns when chbAuto is checked, or from ClassDiv.GetMaxBPClass otherwise. Each
        /// allowed pair of students is tried on a copy, the pair with the lowest cost is applied to
        /// classScores, and spreads are recomputed and stored. Clicking again repeats the search
        /// from the new layout.
        /// </summary>
        protected void btnAdjust_Click(object sender, System.EventArgs e)
        {
            // A null or empty classScores means no division exists yet, so the click only shows a
            // message and reads or writes nothing.
            if (classScores == null || classScores.Length == 0)
            {
                MessageBox.Show("请先执行分班操作后再进行微调");
            }
            else if (cbRankDiv.Checked)
            {
                // When cbRankDiv is checked the adjustment is refused before any stored data is
                // read.
                MessageBox.Show("随机分班不能使用此功能！");
            }
            else
            {
                // k and l are zero-based indexes into classScores; the student moved out of k is
                // replaced by one from l.
                int k = 0;//最大值班级编号

                int l = 0;//最小值班级编号
               
                // n picks what the gap penalty measures: 0 or more is a subject index, -1 is the
                // overall class average, and -2 adds no penalty. A dropdown with no selection
                // (SelectedIndex -1) also gives -2.
                int n = -2;//科目代替符
                
                // ssScore and ssScoreBp are passed by ref to ClassSubjectAvg, so every trial swap
                // below overwrites them. They only describe the real layout again after the
                // recompute that follows the applied swap.
                SubjectScore[] ssScore = (SubjectScore[])ClassDiv.ReadObj("ListSSToal");
                //得到每位同学的总成绩
                SubjectScore[] OthssScore = (SubjectScore[])ClassDiv.ReadObj("OthListSSToal");
                //得到每位其他科目同学的总成绩 使用于设置增补和降补分析
                object oBp = ClassDiv.ReadObj("ListSSGradeAvgBp");
                // When nothing is stored under "ListSSGradeAvgBp", an empty SubjectScore is used
                // as the grade-wide spread.
                SubjectScore ssScoreBp = new SubjectScore();
                if (oBp != null)
                    ssScoreBp = (SubjectScore)oBp; //正常科目均分和均差
                double vlu = 0.0f;
                // OthBp is set only in the extra-subject branch. In the normal branch it stays 0,
                // which keeps the extra term out of the final score.
                double OthBp = 0.0f;
                // Ends up with one max-minus-min spread of class averages per subject, plus a last
                // entry for the overall average. It is built after either branch.
                List<SubjectScore> ssMaxAvgBp; //存储所有各个科目的的最大均差和总均差

                // Commas only separate names and empty entries are dropped, so a setting of ",,"
                // counts as empty. An empty setting selects the normal calculation; otherwise the
                // else branch balances the extra subjects as well.
                if (ClassDiv.Config.OTHSUBJECTNAME == null || CConvert.ToString(ClassDiv.Config.OTHSUBJECTNAME).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
                {

                    // In manual mode n is the subject dropdown index minus one, so entry 0 means
                    // the overall average and entry 3 means subject index 2.
                    if (chbAuto.Checked)
                    {
                        k = drlClass1.SelectedIndex;
                        l = drlClass2.SelectedIndex;
                        n = drlSubject.SelectedIndex - 1;
                    }
                    else
                    {
                        // GetMaxBPClass sets k, l and n through ref, and those values decide which
                        // two classes are searched.
                        ClassDiv.GetMaxBPClass(ref this.classScores, ref ssScore, ref ssScoreBp, ref k, ref l, ref n);
                    }
                    // A negative index, or k equal to l, ends the click with a completion message;
                    // nothing is swapped or written.
                    if (!(k >= 0 && l >= 0 && k != l))
                    {
                        MessageBox.Show("调试完成");
                        return; 
                    }
                    // arCopy is filled from classScores before the trials and refilled after each
                    // trial. This keeps every trial a single swap away from the current layout.
                    ClassScore[] arCopy = new ClassScore[this.classScores.Length];
                    ClassDiv.ClassCopy(ref this.classScores, ref arCopy);

                    //值
                    BPPosition[] arBp = new BPPosition[arCopy[k].Students.Count * arCopy[l].Students.Count];
                    // arBp has room for every student pair, for example 30 × 32 = 960. ind counts
                    // the pairs actually tried, which leaves out flagged students and pairs of
                    // different sex.
                    int ind = 0;
                    Student stuTmp = new Student();
                    for (int i = 0; i < arCopy[k].Students.Count; i++)
                    {
                        // A student in class k with Flag set is never moved.
                        if (!arCopy[k].Students[i].Flag)
                        {
                            for (int j = 0; j < arCopy[l].Students.Count; j++)
                            {
                                    // A pair is tried only when both students have the same sex
                                    // and the class l student is not flagged; the empty branch
                                    // skips the pair.
                                    if (arCopy[k].Students[i].Sex != arCopy[l].Students[j].Sex || arCopy[l].Students[j].Flag)
                                    {

                                    }
                                    else
                                    {
                                        // The swap is made in the copy only. ClassSubjectAvg then
                                        // recomputes the class averages and rewrites ssScore and
                                        // ssScoreBp for that trial layout.
                                        stuTmp = arCopy[k].Students[i];//A
                                        arCopy[k].Students[i] = arCopy[l].Students[j];//B
                                        arCopy[l].Students[j] = stuTmp;//A
                                        ClassDiv.ClassSubjectAvg(ref arCopy, ref ssScore, ref ssScoreBp);

                                        // m and n hold the pair's positions in classes k and l.
                                        // value is the grade spread plus every subject spread for
                                        // the trial layout, so a smaller value means smaller
                                        // spreads.
                                        arBp[ind].m = i;
                                        arBp[ind].n = j;
                                        arBp[ind].value = ssScoreBp.BP;
                                        for (int t = 0; t < ssScore.Length; t++)
                                        {
                                            arBp[ind].value += ssScore[t].BP; //求总成绩组合数
                                        }
                                        // The penalty is the k/l average gap after the trial swap
                                        // times the txtSpe factor, so a swap that narrows the
                                        // chosen gap costs less. Example: a gap of 3.456 rounds to
                                        // 3.46; with a factor of 2 that gives 6.92, plus 0.1, so
                                        // 7.02.
                                        if (n > -1)
                                            arBp[ind].AvgValue = Math.Round(Math.Abs(Math.Round(arCopy[k].Subjects[n].AvgSc-arCopy[l].Subjects[n].AvgSc,2))*CConvert.ToDouble(txtSpe.Text),2)+0.1;
                                        else if(n==-1)
                                            arBp[ind].AvgValue = Math.Round(Math.Abs(Math.Round(arCopy[k].AvgSc - arCopy[l].AvgSc, 2)) * CConvert.ToDouble(txtSpe.Text), 2) + 0.1;
                                        ind++;

                                        // Without this refill the next trial would start from this
                                        // trial's swap, and swaps would pile up.
                                        ClassDiv.ClassCopy(ref classScores, ref arCopy);
                                    }
                            }

                        }
                    }
                    // 99999 is the starting bound, so a cost at or above it is never picked.
                    BPPosition bpPosition = new BPPosition();
                    bpPosition.value = 99999;
                    for (int i = 0; i < ind; i++)
                    {
                        // Each pair's cost is its spread total plus its gap penalty, for example
                        // 11.80 + 0.34 = 12.14. On a tie the earlier pair is kept, because only a
                        // strictly smaller cost replaces the current one.
                        vlu = arBp[i].value + arBp[i].AvgValue;
                        // Costs of zero or less are ignored. If no candidate qualifies, nothing
                        // is recorded and no student is swapped.
                        if (vlu > 0 && vlu < bpPosition.value)
                        {
                            bpPosition.value = vlu;
                            bpPosition.m = arBp[i].m;
                            bpPosition.n = arBp[i].n;
                            bpPosition.IsSet = true;
                        }
                    }

                    // Only the chosen pair is swapped in classScores. Each student's ClassIndex
                    // becomes the one-based number of its new class, k + 1 or l + 1, and is stored
                    // back into the list.
                    if (bpPosition.IsSet)
                    {
                        stuTmp = this.classScores[k].Students[bpPosition.m];
                        Student stuTmp2 = this.classScores[l].Students[bpPosition.n];

                        stuTmp2.ClassIndex = k + 1; //班级序号
                        this.classScores[k].Students[bpPosition.m] = stuTmp2;

                        stuTmp.ClassIndex = l + 1;//班级序号
                        this.classScores[l].Students[bpPosition.n] = stuTmp;
                    }

                    // Recomputing on the real classScores replaces the trial values left in
                    // ssScore and ssScoreBp. It also runs when no pair was chosen, so the stored
                    // spreads always match the stored layout.
                    ClassDiv.ClassSubjectAvg(ref this.classScores, ref ssScore, ref ssScoreBp);

                    //求总均差
                    vlu = ssScoreBp.BP;
                    for (int i = 0; i < ssScore.Length; i++)
                    {
                        vlu += ssScore[i].BP;
                    }
                    // The total spread is kept as text in ssScoreBp.SubjectName, the same field
                    // CaleAvgHandle uses for its final value.
                    ssScoreBp.SubjectName = vlu.ToString();
                    // The next click reads "ListSSToal" and "ListSSGradeAvgBp" back, so it
                    // continues from what is written here.
                    ClassDiv.WriteObj(this.classScores, "ListCLS");				//将调整后的班级数据保存下来
                    ClassDiv.WriteObj(ssScore, "ListSSToal");			//保存班均差数据

                    ClassDiv.WriteObj(ssScoreBp, "ListSSGradeAvgBp");


                }//扩充科目的计算方式
                else
                {
                    // Extra subjects keep their own grade-wide spread under "OthListSSGradeAvgBp".
                    // An empty SubjectScore is used when nothing is stored there.
                    object oOthBp = ClassDiv.ReadObj("OthListSSGradeAvgBp");//扩充科目均分和均差
                    SubjectScore ssScoreOthBp = new SubjectScore();


                    if (oOthBp != null)
                        ssScoreOthBp = (SubjectScore)oOthBp;
                    // CalcMode is passed by ref to GetMaxBPClass, which may change it. In manual
                    // mode it stays 1, so the manual gap penalty always uses the normal subjects
                    // and n indexes Subjects.
                    int CalcMode = 1; // 1是正常计算模式 2是扩充科目的计算模式
                    if (chbAuto.Checked)
                    {
                        k = drlClass1.SelectedIndex;
                        l = drlClass2.SelectedIndex;
                        n = drlSubject.SelectedIndex - 1;
                    }
                    else
                    {
                        ClassDiv.GetMaxBPClass(ref this.classScores, ref ssScore, ref OthssScore, ref ssScoreBp, ref ssScoreOthBp, ref k, ref l, ref n, ref CalcMode);
                    }
                    // Unlike the normal branch, an invalid pair returns with no message. The
                    // return also skips ListMaxAvgBp, the score bands and the score.
                    if (k < 0 || l < 0 || k == l)
                    {


                        return;
                    }

                    ClassScore[] arCopy = new ClassScore[this.classScores.Length];
                    // This branch uses ClassDiv.ClassCopy2 both for the first copy and for each
                    // refill after a trial.
                    ClassDiv.ClassCopy2(ref this.classScores, ref arCopy);



                    //值
                    BPPosition[] arBp = new BPPosition[arCopy[k].Students.Count * arCopy[l].Students.Count];
                    // Same pair search as the normal branch, with its cost now covering both the
                    // normal and the extra subjects.
                    int ind = 0;
                    Student stuTmp = new Student();
                    for (int i = 0; i < arCopy[k].Students.Count; i++)
                    {
                        if (!arCopy[k].Students[i].Flag)
                        {
                            for (int j = 0; j < arCopy[l].Students.Count; j++)
                            {


                                // A pair is also skipped when a moving student's non-empty
                                // SamePYCol is already counted above zero in the receiving class's
                                // htClass, checked in both directions. For example, a class k
                                // student with SamePYCol "x" cannot go to class l when
                                // htClass["x"] of class l is 1.
                                if (arCopy[k].Students[i].Sex != arCopy[l].Students[j].Sex || arCopy[l].Students[j].Flag || ((!string.IsNullOrEmpty(arCopy[k].Students[i].SamePYCol) && arCopy[l].htClass != null && arCopy[l].htClass.Contains(arCopy[k].Students[i].SamePYCol) && CConvert.ToInt32(arCopy[l].htClass[arCopy[k].Students[i].SamePYCol]) > 0 || (!string.IsNullOrEmpty(arCopy[l].Students[j] .SamePYCol) && arCopy[k].htClass!=null && arCopy[k].htClass.Contains(arCopy[l].Students[j].SamePYCol) && CConvert.ToInt32(arCopy[k].htClass[arCopy[l].Students[j].SamePYCol]) > 0))))
                                {

                                }
                                else
                                {
                                    stuTmp = arCopy[k].Students[i];
                                    arCopy[k].Students[i] = arCopy[l].Students[j];

                                    arCopy[l].Students[j] = stuTmp;

                                  
                                    // This overload recomputes both the normal and the extra
                                    // averages and spreads for the trial layout.
                                    ClassDiv.ClassSubjectAvg(ref arCopy, ref ssScore, ref OthssScore, ref ssScoreBp, ref ssScoreOthBp);

                                    arBp[ind].m = i;
                                    arBp[ind].n = j;
                                    // The cost adds both grade-wide spreads and every subject
                                    // spread in ssScore and OthssScore.
                                    arBp[ind].value = ssScoreBp.BP + ssScoreOthBp.BP;
                                    for (int t = 0; t < ssScore.Length; t++)
                                    {
                                        arBp[ind].value += ssScore[t].BP; //求总成绩组合数
                                    }
                                    for (int t = 0; t < OthssScore.Length; t++)
                                    {
                                        arBp[ind].value += OthssScore[t].BP; //求总成绩组合数
                                    }
                                    double gapValue = 0.0f;
                                    // CalcMode 1 measures the gap in a normal subject or in AvgSc.
                                    // Any other mode measures it in OthSubjects or OthAvgSc, with
                                    // n indexing the extra set.
                                    if (CalcMode == 1)
                                    {

                                        if (n > -1)
                                            gapValue = Math.Round(Math.Abs(Math.Round(arCopy[k].Subjects[n].AvgSc-arCopy[l].Subjects[n].AvgSc,2))*CConvert.ToDouble(txtSpe.Text),2);//科目均分互换分数
                                        else if(n==-1)
                                            gapValue = Math.Round(Math.Abs(Math.Round(arCopy[k].AvgSc - arCopy[l].AvgSc, 2)) * CConvert.ToDouble(txtSpe.Text), 2);
                                    }
                                    else
                                    {
                                        if (n > -1)
                                        {
                                            gapValue = Math.Round(Math.Abs(Math.Round(arCopy[k].OthSubjects[n].AvgSc - arCopy[l].OthSubjects[n].AvgSc, 2))* CConvert.ToDouble(txtSpe.Text), 2);//科目均分互换分数
                                        }
                                        else if (n == -1)
                                            gapValue = Math.Round(Math.Abs(Math.Round(arCopy[k].OthAvgSc - arCopy[l].OthAvgSc,2)) * CConvert.ToDouble(txtSpe.Text),2);
                                    }
                                    // Here 0.1 is added only to a nonzero gap, so an exact tie
                                    // adds nothing. The normal branch adds 0.1 whenever n is -1 or
                                    // more. Example: a gap of 1.25 with factor 2 gives 2.50, which
                                    // becomes 2.60; a gap of 0 stays 0.
                                    if(gapValue>0)
                                      gapValue += 0.1;
                                    arBp[ind].AvgValue = gapValue;
                                    ind++;
                                    ClassDiv.ClassCopy2(ref classScores, ref arCopy);
                                }
                            }

                        }
                    }
                    // Same selection as the normal branch: the lowest positive cost below 99999
                    // wins, and the earlier pair wins a tie.
                    BPPosition bpPosition = new BPPosition();
                    bpPosition.value = 99999;
                    for (int i = 0; i < ind; i++)
                    {
                        vlu = arBp[i].value + arBp[i].AvgValue;
                        if (vlu > 0 && vlu < bpPosition.value)
                        {
                            bpPosition.value = vlu;
                            bpPosition.m = arBp[i].m;
                            bpPosition.n = arBp[i].n;
                            bpPosition.IsSet = true;
                        }
                    }

                    // The chosen pair is swapped in classScores with one-based ClassIndex values,
                    // as in the normal branch.
                    if (bpPosition.IsSet)
                    {
                        stuTmp = this.classScores[k].Students[bpPosition.m];
                        Student   stuTmp2 = this.classScores[l].Students[bpPosition.n];

                        stuTmp2.ClassIndex = k + 1; //班级序号
                        this.classScores[k].Students[bpPosition.m] = stuTmp2;

                        stuTmp.ClassIndex = l + 1;//班级序号
                        this.classScores[l].Students[bpPosition.n] = stuTmp;
                    }



                    // Recomputes both sets of spreads on the real layout, replacing the last
                    // trial's values before they are stored.
                    ClassDiv.ClassSubjectAvg(ref this.classScores, ref ssScore, ref OthssScore, ref ssScoreBp, ref ssScoreOthBp);



                    //求总均差
                    vlu = ssScoreBp.BP;
                    for (int i = 0; i < ssScore.Length; i++)
                    {
                        vlu += ssScore[i].BP;
                    }
                    // OthBp is the extra grade-wide spread plus every extra subject spread. It
                    // feeds the extra term of the score below.
                    OthBp = ssScoreOthBp.BP;
                    for (int i = 0; i < OthssScore.Length; i++)
                    {
                        OthBp += OthssScore[i].BP;
                    }
                    ssScoreBp.SubjectName = vlu.ToString();

                    // The extra total is kept as text in SubjectName, in the same way as vlu for
                    // the normal set.
                    ssScoreOthBp.SubjectName = OthBp.ToString();
                    ClassDiv.WriteObj(this.classScores, "ListCLS");				//将调整后的班级数据保存下来
                    ClassDiv.WriteObj(ssScore, "ListSSToal");			//保存班均差数据

                    ClassDiv.WriteObj(ssScoreBp, "ListSSGradeAvgBp");

                    // Both the normal and the extra results are written back so the next click and
                    // CaleAvgHandle's keys stay in step.
                    ClassDiv.WriteObj(OthssScore, "OthListSSToal");			//保存班均差数据

                    ClassDiv.WriteObj(ssScoreOthBp, "OthListSSGradeAvgBp");


                }
               // For each subject this takes the highest class average minus the lowest, rounded
               // to two places. The last entry, "总成绩", does the same for the overall class
               // average.
               ssMaxAvgBp = new List<SubjectScore>();
                if (classScores.Length != 0)
                {
                    // There is one slot per subject plus a final slot for the overall average. The
                    // subject count comes from class 0, and the loops assume every class has that
                    // many subjects.
                    double[] dMaxScore = new double[classScores[0].Subjects.Length + 1];
                    double[] dMinScore = new double[classScores[0].Subjects.Length + 1];
                    for (int i = 0; i < dMaxScore.Length; i++)
                    {
                        // The max starts at 0 and the min at 99999, so any real average replaces
                        // them. Example: class averages 80.5, 82.0 and 79.25 give 82.0 − 79.25 =
                        // 2.75.
                        dMaxScore[i] = 0;
                        dMinScore[i] = 99999;
                    }
                    SubjectScore ssTemp = new SubjectScore();
                    for (int i = 0; i < classScores[0].Subjects.Length; i++)
                    {
                        ssTemp = new SubjectScore();
                        ssTemp.SubjectName = classScores[0].Subjects[i].SubjectName;
                        ssTemp.BP = 0.0f;
                        ssMaxAvgBp.Add(ssTemp);
                    }
                    ssTemp = new SubjectScore();
                    ssTemp.SubjectName = "总成绩";
                    ssTemp.BP = 0.0f;
                    ssMaxAvgBp.Add(ssTemp);
                    for (int i = 0; i < classScores.Length; i++)
                    {
                        for (int j = 0; j < classScores[i].Subjects.Length; j++)
                        {
                            if (classScores[i].Subjects[j].AvgSc > dMaxScore[j])
                                dMaxScore[j] = classScores[i].Subjects[j].AvgSc;
                            if (classScores[i].Subjects[j].AvgSc < dMinScore[j])
                                dMinScore[j] = classScores[i].Subjects[j].AvgSc;
                        }
                        // Index Subjects.Length is the final slot, which holds the overall class
                        // average.
                        if (classScores[i].AvgSc > dMaxScore[classScores[i].Subjects.Length])
                            dMaxScore[classScores[i].Subjects.Length] = classScores[i].AvgSc;
                        if (classScores[i].AvgSc < dMinScore[classScores[i].Subjects.Length])
                            dMinScore[classScores[i].Subjects.Length] = classScores[i].AvgSc;
                    }
                    for (int i = 0; i < dMaxScore.Length - 1; i++)
                    {
                        SubjectScore ssTemp2 = new SubjectScore();
                        // Each entry is read out, changed and stored back, so the new BP ends up
                        // in ssMaxAvgBp.
                        ssTemp2 = ssMaxAvgBp[i];
                        ssTemp2.BP = Math.Round(dMaxScore[i] - dMinScore[i],2);
                        ssMaxAvgBp[i] = ssTemp2;
                    }
                    SubjectScore ssTemp3 = new SubjectScore();
                    ssTemp3 = ssMaxAvgBp[ssMaxAvgBp.Count - 1];
                    ssTemp3.BP = Math.Round(dMaxScore[dMaxScore.Length - 1] - dMinScore[dMinScore.Length - 1],2);
                    ssMaxAvgBp[ssMaxAvgBp.Count - 1] = ssTemp3;
                }
                ClassDiv.WriteObj(ssMaxAvgBp, "ListMaxAvgBp");
                // The score bands are recounted for the swapped students, as CaleAvgHandle does.
                ScoreParts[] arSps = new ScoreParts[1];
                // The band width is txtSparts.Value, or 10 when that is zero or less.
                ClassDiv.ScoreParts(classScores, ref arSps, CConvert.ToDouble(txtSparts.Value) > 0 ? CConvert.ToDouble(txtSparts.Value) : 10);
                ClassDiv.WriteObj(arSps, "ListSps");
                BindDataAvge(ssScore, ssScoreBp, ssMaxAvgBp, 1, true);

                #region 班级算分
                // totalsc is the overall average divided by the subject count plus the sum of the
                // subject averages. Example: subject averages 85 and 75 with an overall 160 give
                // 160 / 2 + 85 + 75 = 240. With no subjects it is the overall average alone.
                double totalsc= 0.0;
                if (ssScore.Length != 0)
                {
                    totalsc = ssScoreBp.AvgSc / ssScore.Length ;
                }
                else
                totalsc = ssScoreBp.AvgSc ;
                for (int i = 0; i < ssScore.Length; i++)
                {
                    totalsc += ssScore[i].AvgSc;
                }
                
                // A total spread of zero or less leaves totresult and txtAdjuct unchanged.
                if (vlu > 0)
                {
                    double OthGradeTotal = 0.0f;
                    // Extra-subject totals are summed only when there is an extra spread. A zero
                    // OthGradeTotal drops that term and avoids a divide by zero.
                    if(OthBp>0 )
                    {
                if (OthssScore != null)
                {
                        for (int i = 0; i < OthssScore.Length; i++)
                        {
                            OthGradeTotal +=OthssScore[i].TotalSc;
                        }
                }
             }
               
                        // The score is 100 minus the spread as a share of totalsc, minus the extra
                        // spread as a share of the extra totals, rounded to two places and floored
                        // at 0. Example: 4.8 / 240 = 0.02 gives 98; adding OthBp 3 over an
                        // OthGradeTotal of 300 (0.01) gives 97.
                        totresult = Math.Round(100 - (vlu / totalsc + (OthGradeTotal == 0.0f ? 0.0f : OthBp / OthGradeTotal)) * 100, 2);
                        if (totresult < 0)
                            totresult = 0;
                        txtAdjuct.Text = " 分班结果的电脑评分为：" + CConvert.ToString(totresult) + "分 (满分100)";

                    
    }
                #endregion

            }
        }
        #endregion
        /// <summary>
        /// Holds the last score shown in txtAdjuct. It changes only when a click reaches the
        /// scoring step with a positive spread total.
        /// </summary>
        public double totresult { get; set; }
        /// <summary>
        /// Setting DialogResult to OK closes the form when it was opened with ShowDialog, and
        /// reports OK to the caller.
        /// </summary>
        private void btnQuit_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }


       

        #region 计算年级均分

        /// <summary>
        /// Runs ClassDiv.AdjustClass repeatedly on classScores until the result settles, then
        /// stores the layout, spreads and score bands. It also builds the per-class table written
        /// as "dtAdvScores".
        /// </summary>
        private void CaleAvgHandle()
        {
            SubjectScore[] ssScore = null;
            // A failing read is swallowed and treated like a missing value: the method returns
            // without changing anything.
            try
            {
                ssScore = (SubjectScore[])ClassDiv.ReadObj("StSSToal");
            }
            catch
            {
            }
            if (ssScore == null)
                return;
            SubjectScore ssSks = new SubjectScore();
            ScoreParts[] arSps = new ScoreParts[1];
            // Because aryValue starts at 99999, the first result counts as an improvement unless
            // it reaches 99999.
            List<double> aryValue = new List<double>();	//存储所有平均差值
            aryValue.Add(99999);
            // htValueCount counts how many times a result has equalled aryValue[0].
            Hashtable htValueCount = new Hashtable();
            int ii;
            // ii grows only on rounds that are neither lower than nor equal to aryValue[0].
            // Improving rounds therefore do not use up the 100-round limit.
            ii = 0;      //循环次数
            if (ClassDiv.Config.OTHSUBJECTNAME == null || ClassDiv.Config.OTHSUBJECTNAME.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                while (ii < 100)
                {

                    // AdjustClass changes classScores through ref and returns a spread total.
                    // Rounding it to two places lets equal results compare as equal.
                    double dValue = Math.Round(ClassDiv.AdjustClass(ref classScores, ref ssScore, ref ssSks), 2);	//调整调用
                    // A lower result is appended and BubbleSortL reorders the list; that order
                    // decides which value aryValue[0] holds for the next comparison.
                    if (dValue < aryValue[0])
                    {
                        aryValue.Add(dValue);

                        ClassDiv.BubbleSortL(aryValue);
                    }
                    else
                        if (dValue == aryValue[0])
                        {
                            if (!htValueCount.Contains(dValue))
                                htValueCount.Add(dValue, 1);
                            else
                                htValueCount[dValue] = CConvert.ToInt32(htValueCount[dValue]) + 1;
                            // The third repeat of the value at aryValue[0] ends the loop. For
                            // example, if 4.80 is at the front, three more results of 4.80 stop
                            // it. This branch also keeps the value as text in ssSks.SubjectName.
                            if (CConvert.ToInt32(htValueCount[dValue]) >= 3)
                            {
                                ssSks.SubjectName = dValue.ToString();
                                break;
                            }
                        }
                        else
                            ii++;
                }
                // Score bands use txtSparts.Value as the width, or 10 when that is zero or less,
                // the same as btnAdjust_Click.
                ClassDiv.ScoreParts(classScores, ref arSps, CConvert.ToDouble(txtSparts.Value) > 0 ? CConvert.ToDouble(txtSparts.Value) : 10);
                ClassDiv.WriteObj(classScores, "ListCLS");				//将调整后的班级数据保存下来
                if (ssScore != null)
                    ClassDiv.WriteObj(ssScore, "ListSSToal");			//保存班均差数据
                ClassDiv.WriteObj(ssSks, "ListSSGradeAvgBp");
                ClassDiv.WriteObj(arSps, "ListSps");					//保存分布图数据
            }
            else
            {

                // The extra branch reads its spreads from "OthStSSToal" and keeps the extra
                // grade-wide result in OthssSks.
                SubjectScore[] OthssScore = (SubjectScore[])ClassDiv.ReadObj("OthStSSToal");
                SubjectScore OthssSks = new SubjectScore();
                while (ii < 100)
                {


                    // This overload balances the normal and the extra subjects together and
                    // returns one combined total.
                    double dValue = Math.Round(ClassDiv.AdjustClass(ref classScores, ref ssScore, ref OthssScore, ref ssSks,ref OthssSks), 2);	//调整调用

                    if (dValue < aryValue[0])
                    {
                        aryValue.Add(dValue);

                        ClassDiv.BubbleSortL(aryValue);
                    }
                    else
                        if (dValue == aryValue[0])
                        {
                            if (!htValueCount.Contains(dValue))
                                htValueCount.Add(dValue, 1);
                            else
                                htValueCount[dValue] = CConvert.ToInt32(htValueCount[dValue]) + 1;
                            if (CConvert.ToInt32(htValueCount[dValue]) >= 3)
                            {
                                // Unlike the normal branch, ssSks.SubjectName is not set when this
                                // loop stops.
                                break;
                            }
                        }
                        else
                            ii++;
                }
                ClassDiv.ScoreParts(classScores, ref arSps, CConvert.ToDouble(txtSparts.Value) > 0 ? CConvert.ToDouble(txtSparts.Value) : 10);
                ClassDiv.WriteObj(classScores, "ListCLS");				//将调整后的班级数据保存下来
                if (ssScore != null)
                    ClassDiv.WriteObj(ssScore, "ListSSToal");			//保存班均差数据
                ClassDiv.WriteObj(ssSks, "ListSSGradeAvgBp");
                if (OthssScore != null)
                    ClassDiv.WriteObj(OthssScore, "OthListSSToal");			//保存班均差数据
                ClassDiv.WriteObj(OthssSks, "OthListSSGradeAvgBp");
                ClassDiv.WriteObj(arSps, "ListSps");					//保存分布图数据
            }
            // Same max-minus-min spread table as in btnAdjust_Click, with a last "总成绩" entry for
            // the overall average.
            List<SubjectScore> ssMaxAvgBp = new List<SubjectScore>();
            if (classScores.Length != 0)
            {
                double[] dMaxScore = new double[classScores[0].Subjects.Length + 1];
                double[] dMinScore = new double[classScores[0].Subjects.Length + 1];
                for (int i = 0; i < dMaxScore.Length; i++)
                {
                    dMaxScore[i] = 0;
                    dMinScore[i] = 99999;
                }
                SubjectScore ssTemp = new SubjectScore();
                for (int i = 0; i < classScores[0].Subjects.Length; i++)
                {
                    ssTemp = new SubjectScore();
                    ssTemp.SubjectName = classScores[0].Subjects[i].SubjectName;
                    ssTemp.BP = 0.0f;
                    ssMaxAvgBp.Add(ssTemp);
                }
                ssTemp = new SubjectScore();
                ssTemp.SubjectName = "总成绩";
                ssTemp.BP = 0.0f;
                ssMaxAvgBp.Add(ssTemp);
                for (int i = 0; i < classScores.Length; i++)
                {
                    // The counts are reset first, so a second call does not add to the first.
                    // FirstOrds[0].Num counts students with TotalOrder ≤ FirstOrds[0].Id, and
                    // LastOrds[0].Num those with TotalOrder ≥ LastOrds[0].Id. For example, with
                    // both Ids at 50, orders 12 and 50 count as first and 50 and 301 as last.
                    classScores[i].FirstOrds[0].Num = 0;
                    classScores[i].LastOrds[0].Num = 0;
                    for (int k = 0; k < classScores[i].Students.Count; k++)
                    {
                        if (classScores[i].Students[k].TotalOrder <= classScores[i].FirstOrds[0].Id)
                            classScores[i].FirstOrds[0].Num++;
                        if (classScores[i].Students[k].TotalOrder >= classScores[i].LastOrds[0].Id)
                            classScores[i].LastOrds[0].Num++;
                    }
                    for (int j = 0; j < classScores[i].Subjects.Length; j++)
                    {
                        if (classScores[i].Subjects[j].AvgSc > dMaxScore[j])
                            dMaxScore[j] = classScores[i].Subjects[j].AvgSc;
                        if (classScores[i].Subjects[j].AvgSc < dMinScore[j])
                            dMinScore[j] = classScores[i].Subjects[j].AvgSc;
                    }
                    if (classScores[i].AvgSc > dMaxScore[classScores[i].Subjects.Length])
                        dMaxScore[classScores[i].Subjects.Length] = classScores[i].AvgSc;
                    if (classScores[i].AvgSc < dMinScore[classScores[i].Subjects.Length])
                        dMinScore[classScores[i].Subjects.Length] = classScores[i].AvgSc;
                }
                for (int i = 0; i < dMaxScore.Length - 1; i++)
                {
                    SubjectScore ssTemp2 = new SubjectScore();
                    ssTemp2 = ssMaxAvgBp[i];
                    ssTemp2.BP = Math.Round(dMaxScore[i] - dMinScore[i],2);
                    ssMaxAvgBp[i] = ssTemp2;
                }
                SubjectScore ssTemp3 = new SubjectScore();
                ssTemp3 = ssMaxAvgBp[ssMaxAvgBp.Count - 1];
                ssTemp3.BP = Math.Round(dMaxScore[dMaxScore.Length - 1] - dMinScore[dMinScore.Length - 1],2);
                ssMaxAvgBp[ssMaxAvgBp.Count - 1] = ssTemp3;
            }
            DataTable dtAdvScores = new DataTable();		//班级模拟成绩
            // A first subject named "-" selects the count-only layout in the else branch. That
            // layout has no score columns and ends with a "总计" row instead of the average and
            // spread rows.
            if (classScores[0].Subjects[0].SubjectName != "-")
            {
                dtAdvScores.Columns.Add(new System.Data.DataColumn("班级", System.Type.GetType("System.String")));
                dtAdvScores.Columns.Add(new System.Data.DataColumn("总成绩", System.Type.GetType("System.Double")));
                // Subject columns are named after class 0's subjects, while each row writes by its
                // own class's subject names, so the names must match across classes.
                SubjectScore[] sbs = classScores[0].Subjects;
                if (sbs != null)
                {
                    if (sbs.Length != 0)
                    {
                        for (int j = 0; j < sbs.Length; j++)
                        {
                            dtAdvScores.Columns.Add(new System.Data.DataColumn(sbs[j].SubjectName, System.Type.GetType("System.Double")));
                        }
                    }
                }

                dtAdvScores.Columns.Add(new System.Data.DataColumn("总人数", System.Type.GetType("System.Int32")));
                dtAdvScores.Columns.Add(new System.Data.DataColumn("男生数", System.Type.GetType("System.Int32")));
                dtAdvScores.Columns.Add(new System.Data.DataColumn("女生数", System.Type.GetType("System.Int32")));

                SubjectScore[] OthSubs = classScores[0].OthSubjects;
                if (OthSubs != null)
                {
                    if (OthSubs.Length != 0)
                    {
                        for (int j = 0; j < OthSubs.Length; j++)
                        {
                            // Extra-subject columns are named without the "obnotix" marker and with
                            // "人数" appended. The row writes below must build the same name.
                            if (!dtAdvScores.Columns.Contains(OthSubs[j].SubjectName.Replace("obnotix","") + "人数"))
                                dtAdvScores.Columns.Add(new System.Data.DataColumn(OthSubs[j].SubjectName.Replace("obnotix", "") + "人数", System.Type.GetType("System.String")));
                        }
                    }
                }

                // Rank columns are added only when class 0's first student has a nonzero
                // TotalOrder. Their names are the Titles of FirstOrds[0] and LastOrds[0].
                bool HasOrder = classScores[0].Students[0].TotalOrder != 0;
                if (HasOrder)
                {
                    dtAdvScores.Columns.Add(new System.Data.DataColumn(classScores[0].FirstOrds[0].Title, System.Type.GetType("System.Int32")));
                    dtAdvScores.Columns.Add(new System.Data.DataColumn(classScores[0].LastOrds[0].Title, System.Type.GetType("System.Int32")));
                }
                
                int GradeTotalNum = 0;
                int GradeTotalFNum = 0;
                int GradeTotalMNum = 0;
                SubjectScore[] TotalOthssScore = null;
                // TotalOthssScore gets one entry per extra-subject count in class 0, named like
                // its column. Each class's TotalSc is added into it by the same index.
                if (classScores[0].OthSubjectsNum != null)
                {
                    TotalOthssScore = new SubjectScore[classScores[0].OthSubjectsNum.Length];
                    for (int j = 0; j < TotalOthssScore.Length; j++)
                    {
                        TotalOthssScore[j].SubjectName = classScores[0].OthSubjectsNum[j].SubjectName.Replace("obnotix", "") + "人数";
                        TotalOthssScore[j].TotalSc = 0;
                    }
                }
                for (int j = 0; j < classScores.Length; j++)
                {
                    System.Data.DataRow dr = dtAdvScores.NewRow();
                    dr["班级"] = classScores[j].ID.ToString();
                    dr["总成绩"] = classScores[j].AvgSc;
                    for (int i = 0; i < classScores[j].Subjects.Length; i++)
                    {
                        dr[classScores[j].Subjects[i].SubjectName] = classScores[j].Subjects[i].AvgSc;
                    }
                    dr["总人数"] = classScores[j].ALLNum;
                    dr["男生数"] = classScores[j].MNum;
                    dr["女生数"] = classScores[j].FNum;
                    // The counts come from OthSubjectsNum and are written as text to match the
                    // String columns. The running sum uses position i, so every class must list
                    // its extra subjects in the same order.
                    if (classScores[j].OthSubjects != null)
                    {
                        for (int i = 0; i < classScores[j].OthSubjectsNum.Length; i++)
                        {
                            double OthSubTotalSc = classScores[j].OthSubjectsNum[i].TotalSc;
                            dr[classScores[j].OthSubjectsNum[i].SubjectName.Replace("obnotix","") + "人数"] = OthSubTotalSc.ToString();
                            TotalOthssScore[i].TotalSc += OthSubTotalSc;
                        }
                    }
                    if (HasOrder)
                    {

                        dr[classScores[j].FirstOrds[0].Title] = classScores[j].FirstOrds[0].Num;
                        dr[classScores[j].LastOrds[0].Title] = classScores[j].LastOrds[0].Num;
                    }
                    dtAdvScores.Rows.Add(dr);
                    GradeTotalNum += classScores[j].ALLNum;
                    GradeTotalFNum += classScores[j].FNum;
                    GradeTotalMNum += classScores[j].MNum;
                }
                // The grade row uses ssSks.AvgSc for the total and each ssScore average under its
                // subject name.
                if (ssScore != null)
                {
                    System.Data.DataRow dr = dtAdvScores.NewRow();
                    dr["班级"] = "年级均分";
                    dr["总成绩"] = ssSks.AvgSc;
                    for (int i = 0; i < ssScore.Length; i++)
                    {
                        dr[ssScore[i].SubjectName] = ssScore[i].AvgSc;
                    }
                    dr["总人数"] = GradeTotalNum;
                    dr["男生数"] = GradeTotalMNum;
                    dr["女生数"] = GradeTotalFNum;
                    if (TotalOthssScore != null)
                    {
                        if (TotalOthssScore.Length != 0)
                        {
                            for (int i = 0; i < TotalOthssScore.Length; i++)
                            {
                                // The Contains check skips a total whose column was not created,
                                // since writing to an unknown column would throw.
                                if (dtAdvScores.Columns.Contains(TotalOthssScore[i].SubjectName))
                                    dr[TotalOthssScore[i].SubjectName] = TotalOthssScore[i].TotalSc;
                            }
                        }
                    }
                    dtAdvScores.Rows.Add(dr);
                }
                if (ssMaxAvgBp != null)
                {
                    System.Data.DataRow dr = dtAdvScores.NewRow();
                    dr["班级"] = "最大均差";
                    // The last ssMaxAvgBp entry is named "总成绩", so the loop below writes the same
                    // value to that column again.
                    dr["总成绩"] = ssMaxAvgBp[ssMaxAvgBp.Count - 1].BP;
                    for (int i = 0; i < ssMaxAvgBp.Count; i++)
                    {
                        dr[ssMaxAvgBp[i].SubjectName] = ssMaxAvgBp[i].BP;
                    }
                    dtAdvScores.Rows.Add(dr);
                }
            }
            else
            {
                // In the count-only layout only class, headcount and extra-subject columns exist;
                // the Contains checks keep a column from being added twice.
                if (!dtAdvScores.Columns.Contains("班级"))
                    dtAdvScores.Columns.Add(new System.Data.DataColumn("班级", System.Type.GetType("System.String")));
                if (!dtAdvScores.Columns.Contains("总人数"))
                    dtAdvScores.Columns.Add(new System.Data.DataColumn("总人数", System.Type.GetType("System.Int32")));   
                if (!dtAdvScores.Columns.Contains("男生数"))
                    dtAdvScores.Columns.Add(new System.Data.DataColumn("男生数", System.Type.GetType("System.Int32")));
                if (!dtAdvScores.Columns.Contains("女生数"))
                    dtAdvScores.Columns.Add(new System.Data.DataColumn("女生数", System.Type.GetType("System.Int32")));
                SubjectScore[] OthSubs = classScores[0].OthSubjects;
                if (OthSubs != null)
                {
                    if (OthSubs.Length != 0)
                    {
                        for (int j = 0; j < OthSubs.Length; j++)
                        {
                            if(!dtAdvScores.Columns.Contains(OthSubs[j].SubjectName.Replace("obnotix","")+"人数"))
                            dtAdvScores.Columns.Add(new System.Data.DataColumn(OthSubs[j].SubjectName.Replace("obnotix","") + "人数", System.Type.GetType("System.String")));
                        }
                    }
                }
                int GradeTotalNum = 0;
                int GradeTotalFNum = 0;
                int GradeTotalMNum = 0;
                SubjectScore[] TotalOthssScore = null;
                if (classScores[0].OthSubjectsNum != null)
                {
                    TotalOthssScore = new SubjectScore[classScores[0].OthSubjectsNum.Length];
                    for (int j = 0; j < TotalOthssScore.Length; j++)
                    {
                        TotalOthssScore[j].SubjectName = classScores[0].OthSubjectsNum[j].SubjectName.Replace("obnotix","") + "人数";
                        TotalOthssScore[j].TotalSc = 0;
                    }
                }
                for (int j = 0; j < classScores.Length; j++)
                {
                    System.Data.DataRow dr = dtAdvScores.NewRow();
                    dr["班级"] = classScores[j].ID.ToString();
                    dr["总人数"] = classScores[j].ALLNum;
                    dr["男生数"] = classScores[j].MNum;
                    dr["女生数"] = classScores[j].FNum;
                    if (classScores[j].OthSubjects != null)
                    {
                        for (int i = 0; i < classScores[j].OthSubjectsNum.Length; i++)
                        {
                            double OthSubTotalSc = classScores[j].OthSubjectsNum[i].TotalSc;
                            dr[classScores[j].OthSubjectsNum[i].SubjectName.Replace("obnotix","") + "人数"] = OthSubTotalSc.ToString();
                            TotalOthssScore[i].TotalSc += OthSubTotalSc;
                        }
                    }
                    dtAdvScores.Rows.Add(dr);
                    GradeTotalNum += classScores[j].ALLNum;
                    GradeTotalFNum += classScores[j].FNum;
                    GradeTotalMNum += classScores[j].MNum;
                }
                    // The total row sums headcounts across classes and holds the extra-subject
                    // totals.
                    System.Data.DataRow drTotal = dtAdvScores.NewRow();
                    drTotal["班级"] = "总计";
                    drTotal["总人数"] = GradeTotalNum;
                    drTotal["男生数"] = GradeTotalMNum;
                    drTotal["女生数"] = GradeTotalFNum;
                    if (TotalOthssScore != null)
                    {
                        if (TotalOthssScore.Length != 0)
                        {
                            for (int i = 0; i < TotalOthssScore.Length; i++)
                            {
                                // There is no Contains check here, so each total's name must match
                                // a column built from OthSubjects.
                                drTotal[TotalOthssScore[i].SubjectName] = TotalOthssScore[i].TotalSc;
                            }
                        }
                    }
                    dtAdvScores.Rows.Add(drTotal);
            }
            // ListMaxAvgBp is saved in both layouts, and the table is written through
            // ClassDiv.WriteXML under "dtAdvScores".
            ClassDiv.WriteObj(ssMaxAvgBp, "ListMaxAvgBp");
            ClassDiv.WriteXML(dtAdvScores, "dtAdvScores");

        }

        #endregion

        #endregion

        #region 班级辅助过程
        //班级交换辅助过程
        protected HisStudent StudentToHis(Student st, bool IsAuto)
        {
            // Wraps a copy of the student, taken before the move, in a history record stamped with
            // the current time, so undo finds the class the student came from. The record notes
            // whether the move was automatic.
            HisStudent hsT = new HisStudent();
            // Only the listed fields go into the snapshot, so a field that must survive undo has
            // to be added to this initializer.
            hsT._student = new Student { ID = st.ID, Name = st.Name, Sex = st.Sex, ClassIndex = st.ClassIndex, TotalScore = st.TotalScore, AvgScore = st.AvgScore, Subjects = st.Subjects, OthSubjects = st.OthSubjects, OthColsn = st.OthColsn, Flag = st.Flag, SamePYCol = st.SamePYCol, TotalOrder = st.TotalOrder };
            hsT.IsAutoChanged = IsAuto;
            hsT.ChangeDate = DateTime.Now;
            return hsT;
        }

        #endregion

        /// <summary>
        /// The four Excel import controls are visible only while rbExcel is checked, and they are
        /// hidden again when it is cleared.
        /// </summary>
        private void rbExcel_CheckedChanged(object sender, EventArgs e)
        {
            btnBrowse.Visible = rbExcel.Checked;
            labExcel.Visible = rbExcel.Checked;
            txtFilename.Visible = rbExcel.Checked;
            cbxTable.Visible = rbExcel.Checked;
        }
    }
}
