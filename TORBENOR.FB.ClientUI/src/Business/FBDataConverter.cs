/*
 * Converts class-assignment data between four shapes: a loaded spreadsheet (DtExcelLoad), the
 * per-student record set (DtTSFBSolution of schemas, students and values), the flat DataTable form
 * (DtYKYFBSolution), and a result workbook sheet named 全年级. The two DtYKYFBSolution builders share
 * one column layout: 序号, 班级, 姓名 and 性别 at indices 0 to 3, per-property columns from index 4, then
 * 总成绩, 编号, OthTotalSc and miscible. In the fill loops, propertyHead walks the per-property columns
 * in the same order they were added, so the header pass and the row pass must skip exactly the
 * same properties. Score cells feed per-row totals and per-subject TotalSc, and AvgSc is derived
 * once all rows are added. CompareTORBENORSln checks two DtYKYFBSolution instances cell by cell,
 * by column position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORBENOR.FB.Model;
using TORBENOR.FB.Engine;

using SGLibrary.Extend;
using System.Reflection;
using System.Data;
using System.Collections;

namespace TORBENOR.FB.ClientUI.Business
{
    /// <summary>
    /// YKYFBSolution、TSFBSolution 相互转换静态工具类。
    /// </summary>
    public static class FBDataConverter
    {
        /// <summary>
        /// Only the length of this array (5) is read in the shown code. ConvertToFBSolution uses it
        /// as the index of the first per-subject column in the 全年级 sheet, after the fixed columns
        /// at indices 0 to 4.
        /// </summary>
        private static string[] FixedClmNames = new string[] { "编号", "姓名", "性别", "班级", "总成绩" };

        /// <summary>
        /// Builds one EnFBStudent per spreadsheet row and one EnFBStudentValue per row and value
        /// column. The first pass over Properties builds a mapping list of (target property, source
        /// column, analysis) and one schema per value column. The second pass walks that mapping
        /// for every row, so skipped kinds (FocusFlag, LimitXSq, RowOrder) never reach the output.
        /// Student RowOrder is the 1-based position of the row, not a value read from the sheet.
        /// </summary>
        public static DtTSFBSolution ConvertToDtTSFBSolution(DtExcelLoad dtExcelSln)
        {
            //构建需要返回TSFBSolution
            var ret = new DtTSFBSolution
            {
                Solution = new EnFBSolution { SolutionName = dtExcelSln.Values.TableName },
                SchemaList = new List<EnFBValueSchema>(),
                StudentList = new List<EnFBStudent>(),
                ValueList = new List<EnFBStudentValue>()
            };
            //建立EnFBSolution类的所有属性和ExcelDto的对应映射列
            var mapping = new List<Values<PropertyInfo, DataColumn, DtFBPropertyAnalysis>>();
            //记下EnFBStudent类的所有属性
            var examProperties = new List<PropertyInfo>();

            //只有一个总成绩列而没有成绩列时，将总成绩列作为成绩列
            if (dtExcelSln.Properties.Count(x => x.PropertyKind == FBPropertyKind.ScoreValue) == 0 &&
                dtExcelSln.Properties.Count(x => x.PropertyKind == FBPropertyKind.ScoreTotal) == 1)
            {
                // Changes the caller's DtExcelLoad: the sole total column becomes a score-value
                // column named 成绩值. Because its kind changes here, hasScoreTotal below becomes
                // false, and ScoreTotal is summed from this one column.
                var idx = dtExcelSln.Properties.IndexOf(x => x.PropertyKind == FBPropertyKind.ScoreTotal);
                dtExcelSln.Properties[idx].PropertyKind = FBPropertyKind.ScoreValue;
                dtExcelSln.Properties[idx].PropertyName = "成绩值";
            }
            //==========================

            foreach (var map in dtExcelSln.Properties)  //遍历表格列的属性数据
            {
                //忽略学生自己不需要的字段
                if (map.PropertyKind == FBPropertyKind.FocusFlag ||
                    map.PropertyKind == FBPropertyKind.LimitXSq) continue;

                //忽略编号字段（最自然的顺序列）
                if (map.PropertyKind == FBPropertyKind.RowOrder) continue;

                // V1 is looked up by ClmIdx, so ClmIdx must be a valid index into
                // dtExcelSln.Values.Columns. V0 is filled in below depending on the kind.
                var v = new Values<PropertyInfo, DataColumn, DtFBPropertyAnalysis>
                {
                    V1 = dtExcelSln.Values.Columns[map.ClmIdx],
                    V2 = map
                };

                // Value kinds are written to an EnFBStudentValue property with the same name as
                // the enum member (ScoreValue, StateValue or TextValue). They also get a fresh
                // schema, whose position in SchemaList follows the column order.
                if (map.PropertyKind == FBPropertyKind.ScoreValue ||
                    map.PropertyKind == FBPropertyKind.StateValue ||
                    map.PropertyKind == FBPropertyKind.TextValue)
                {
                    v.V0 = typeof(EnFBStudentValue).GetProperty(map.PropertyKind.ToString());
                    //构建类：EnFBValueSchema
                    var schema = new EnFBValueSchema
                    {
                        ID = Guid.NewGuid(),
                        PropertyKind = (int)map.PropertyKind,
                        PropertyName = map.PropertyName
                    };
                    ret.SchemaList.Add(schema);
                }
                else  //EnFBStudent的属性保存
                {
                    // Any other kind is written directly to the EnFBStudent property named after
                    // the enum member. Its property name is also collected for EnabledProperties.
                    v.V0 = typeof(EnFBStudent).GetProperty(map.PropertyKind.ToString());
                    examProperties.Add(v.V0);
                }

                mapping.Add(v);
            }

            //使用EnFBStudent类的属性名构建EnFBSolution类的EnabledProperties属性
            ret.Solution.EnabledProperties = string.Join(", ", examProperties.Select(x => x.Name).ToArray());

            // Starts at 1, so the first data row gets RowOrder 1, the second 2, and so on.
            int rowOrder = 1;
            // Decides whether ScoreTotal comes from a column of the sheet or is summed from the
            // score-value columns below.
            var hasScoreTotal = mapping.Any(x => x.V2.PropertyKind == FBPropertyKind.ScoreTotal);

            foreach (DataRow row in dtExcelSln.Values.Rows)
            {
                //构建EnFBStudent
                var student = new EnFBStudent { RowOrder = rowOrder, ID = Guid.NewGuid() };
                rowOrder++;

                //对EnFBStudent的属性赋值
                int iSchema = 0;
                foreach (var map in mapping)
                {
                    // Value columns take the schemas in SchemaList order, which they were added in,
                    // so two value columns of one name keep a schema each.
                    if (map.V2.PropertyKind == FBPropertyKind.ScoreValue ||
                        map.V2.PropertyKind == FBPropertyKind.StateValue ||
                        map.V2.PropertyKind == FBPropertyKind.TextValue)
                    {
                        //构建EnFBStudentValue
                        var value = new EnFBStudentValue
                        {
                            StudentId = student.ID,
                            ValueSchemaId = ret.SchemaList[iSchema++].ID
                        };

                        //赋值
                        var val = row[map.V1];
                        // Scores that convert to a negative number are stored as 0. Example:
                        // columns with 80 and an unconvertible entry, when TryConvertToScore
                        // returns a negative value for it, store 80 and 0.
                        if (map.V2.PropertyKind == FBPropertyKind.ScoreValue)
                        {
                            var scoreValue = FBDataCommon.TryConvertToScore(val);
                            if (scoreValue < 0) scoreValue = 0;
                            val = scoreValue;

                            // Only without a total column: ScoreTotal accumulates the clamped
                            // scores. Example: 80 + 0 + 95.5 gives 175.5.
                            if (!hasScoreTotal) student.ScoreTotal += scoreValue;
                        }

                        map.V0.SetValue(value, val);
                        ret.ValueList.Add(value);
                    }
                    else if (map.V2.PropertyKind == FBPropertyKind.ScoreTotal)
                    {
                        // An empty cell gives a total of 0. Any other cell goes through the same
                        // score conversion as the value columns, without clamping.
                        var val = row[map.V1] == DBNull.Value ? 0 : FBDataCommon.TryConvertToScore(row[map.V1]);
                        map.V0.SetValue(student, val);
                    }
                    else
                    {
                        // Student properties such as name or gender get the raw cell object. The
                        // column's type therefore has to be assignable to the property type.
                        map.V0.SetValue(student, row[map.V1]);
                    }
                }

                ret.StudentList.Add(student);
            }

            return ret;
        }

        /// <summary>
        /// Builds the flat table form from a spreadsheet. Name and gender go into fixed columns 2
        /// and 3. Score, state and text properties follow from index 4 in source order.
        /// AppointSquad and RegisterId columns come after all of them, and the 总成绩, 编号, OthTotalSc
        /// and miscible columns close the row. Rows are then filled by walking the properties in
        /// the same order, and per-subject averages are computed last.
        /// </summary>
        public static DtYKYFBSolution ConvertToDtYKYFBSolution(DtExcelLoad dtExcelSln)
        {
            var ret = new DtYKYFBSolution
            {
                Properties = new List<DtFBPropertyAnalysis>(),
                Values = new DataTable(),
                SubjectScoreList = new List<DtYKYFBSubjectScore>(),
                StateScoreList = new List<DtYKYFBSubjectScore>()
            };
            // The order of these four columns is relied on positionally: the fill loop writes
            // index 0, 2 and 3 directly, and per-property columns start at index 4.
            ret.Values.Columns.Add(new DataColumn("序号", typeof(int)));
            ret.Values.Columns.Add(new DataColumn("班级", typeof(int)));
            ret.Values.Columns.Add(new DataColumn("姓名", typeof(string)));
            ret.Values.Columns.Add(new DataColumn("性别", typeof(string)));

            // These two are compared by reference in the loops below. Only the first name and
            // first gender property get the fixed columns; any further ones are handled like other
            // properties.
            var nameMap = dtExcelSln.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.StudentName);
            var genderMap = dtExcelSln.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.Gender);

            var subjNames = new List<string>();
            var stateNames = new List<string>();
            var textNames = new List<string>();
            //***********************
            var clmNames = ExString.SplitUserInput("序号,班级,姓名,性别,总成绩,编号,OthTotalSc,miscible".ToLower());   //固定列名（后同）
            // propertyHead is the index of the next per-property column. It also supplies the
            // suffix that keeps generated column names distinct from each other and from the fixed
            // names held in clmNames.
            var propertyHead = 4;
            //***********************

            foreach (var map in dtExcelSln.Properties)
            {
                if (map == nameMap) continue;   //固定列名
                if (map == genderMap) continue;   //固定列名

                //预设班级、学籍号列在后面添加
                if (map.PropertyKind == FBPropertyKind.AppointSquad ||
                    map.PropertyKind == FBPropertyKind.RegisterId) continue;

                //************** 计算 PropertyName 默认值 *********
                var filedName = FBDataCommon.GetPropertyStandardName(map);
                // A property without a standard name gets no column. The fill loop makes the same
                // check, so the positions stay aligned. On a name clash, the current column index
                // is appended until the name is unique. Example: a second 数学 at index 6 becomes
                // 数学6.
                if (string.IsNullOrEmpty(filedName)) continue;  //filedName将作为该列的PropertyName
                //列名重复时加入序号以防重复
                while (clmNames.Contains(filedName)) filedName += propertyHead.ToString();
                clmNames.Add(filedName);
                //===========

                if (map.PropertyKind == FBPropertyKind.ScoreValue)
                {
                    // Score columns are double. The subject's ID is its 0-based position in
                    // SubjectScoreList, which the fill loop reaches with the iSubjSc counter.
                    ret.Values.Columns.Add(new DataColumn(filedName, typeof(double)));
                    subjNames.Add(filedName);
                    ret.SubjectScoreList.Add(new DtYKYFBSubjectScore
                    {
                        ID = ret.SubjectScoreList.Count,
                        SubjectName = filedName
                    });
                }
                else if (map.PropertyKind == FBPropertyKind.StateValue)  //真假值强制转换为0/10
                {
                    // State columns are also double: the fill loop writes 10 for the cell text 是
                    // and 0 for anything else.
                    ret.Values.Columns.Add(new DataColumn(filedName, typeof(double)));
                    stateNames.Add(filedName);
                    ret.StateScoreList.Add(new DtYKYFBSubjectScore
                    {
                        ID = ret.StateScoreList.Count,
                        SubjectName = filedName
                    });
                }
                else
                {
                    // Every other kind becomes a string column.
                    ret.Values.Columns.Add(new DataColumn(filedName, typeof(string))); //别的都字符串
                    textNames.Add(filedName);
                }

                // The clone's ClmIdx is rewritten to the output column index and its PropertyName
                // to the deduplicated name. The caller's analysis objects keep their spreadsheet
                // indices.
                var dtMap = map.Clone();
                dtMap.ClmIdx = propertyHead;
                propertyHead++;

                dtMap.PropertyName = filedName; //系统列名PropertyName. 用于匹配系统的PropertyName属性
                ret.Properties.Add(dtMap);
            }

            //预设班级、学籍号列
            foreach (var map in dtExcelSln.Properties)
            {
                // Second pass: it only adds the preset class and register-id columns, so they sit
                // after every other per-property column.
                if (map == nameMap) continue;   //固定列名
                if (map == genderMap) continue;   //固定列名

                if (map.PropertyKind != FBPropertyKind.AppointSquad &&
                    map.PropertyKind != FBPropertyKind.RegisterId) continue;

                //************** 计算 PropertyName 默认值 *********
                var filedName = FBDataCommon.GetPropertyStandardName(map);
                if (string.IsNullOrEmpty(filedName)) continue;  //filedName将作为该列的PropertyName
                //列名重复时加入序号以防重复
                while (clmNames.Contains(filedName)) filedName += propertyHead.ToString();
                clmNames.Add(filedName);
                //===========

                if (map.PropertyKind == FBPropertyKind.AppointSquad) filedName = "easefx" + filedName;

                // The easefx prefix is applied after the uniqueness check, so clmNames holds the
                // unprefixed name. Both kinds are stored as strings.
                ret.Values.Columns.Add(new DataColumn(filedName, typeof(string)));
                textNames.Add(filedName);

                var dtMap = map.Clone();
                dtMap.ClmIdx = propertyHead;
                propertyHead++;

                dtMap.PropertyName = filedName; //系统列名PropertyName. 用于匹配系统的PropertyName属性
                ret.Properties.Add(dtMap);
            }

            // Fixed tail columns. The fill loop reaches them relative to propertyHead: 总成绩 at
            // propertyHead, OthTotalSc at propertyHead + 2. 编号 is written through its own column
            // reference.
            ret.Values.Columns.Add(new DataColumn("总成绩", typeof(double)));
            ret.Values.Columns.Add(new DataColumn("编号", typeof(int)));

            ret.Values.Columns.Add(new DataColumn("OthTotalSc", typeof(double)));
            ret.Values.Columns.Add(new DataColumn("miscible", typeof(string)));     //融合班

            // The comma-joined name lists are the header summary that CompareTORBENORSln compares
            // as whole strings.
            ret.SubjectNames = ExString.Join(",", subjNames);
            ret.StateNames = ExString.Join(",", stateNames);
            ret.TextNames = ExString.Join(",", textNames);

            int n = 1;
            // Looked up by name, because its index depends on how many per-property columns were
            // added.
            DataColumn rowOrderClm = ret.Values.Columns["编号"];

            // The fill loop walks dtExcelSln.Properties with preset class and register id moved last
            // (OrderBy keeps the source order otherwise), matching the layout above.
            foreach (DataRow row in dtExcelSln.Values.Rows)
            {
                // Column 1 (班级) is not written here.
                DataRow yykRow = ret.Values.NewRow();
                yykRow[rowOrderClm] = n;
                yykRow[0] = n;          //作用同上一行代码，用于显示出序号

                //固定的几列
                if (nameMap != null) yykRow[2] = row[nameMap.ClmIdx];            //姓名
                if (genderMap != null) yykRow[3] = row[genderMap.ClmIdx];        //性别

                // Reset per row so the walk over properties starts again at the first per-property
                // column.
                propertyHead = 4;

                double rowTotalSc = 0;
                double stateTotalSc = 0;

                int iSubjSc = 0;
                int iStateSc = 0;

                foreach (var map in dtExcelSln.Properties.OrderBy(x => x.PropertyKind == FBPropertyKind.AppointSquad || x.PropertyKind == FBPropertyKind.RegisterId))
                {
                    if (map == nameMap) continue;   //固定列名
                    if (map == genderMap) continue;   //固定列名

                    //上面刚刚在Values.Columns添加过，不能缺一
                    var filedName = FBDataCommon.GetPropertyStandardName(map);
                    // Must mirror the skip in the header passes: a property skipped there but not
                    // here would shift every later cell one column to the left.
                    if (string.IsNullOrEmpty(filedName)) continue;  //filedName将作为该列的PropertyName

                    if (map.PropertyKind == FBPropertyKind.ScoreValue)
                    {
                        var convVal = FBDataCommon.TryConvertToScore(row[map.ClmIdx]);
                        // A negative conversion leaves the cell as DBNull and adds nothing to the
                        // row total or the subject total. The column index and subject index still
                        // advance.
                        if (convVal >= 0)
                        {
                            yykRow[propertyHead] = convVal;
                            rowTotalSc += convVal;
                            ret.SubjectScoreList[iSubjSc].TotalSc += convVal;
                        }
                        propertyHead++;
                        iSubjSc++;
                    }
                    else if (map.PropertyKind == FBPropertyKind.StateValue)
                    {
                        // Only the exact text 是 counts. It is worth 10 in the cell, in the row's
                        // state total and in that state's TotalSc. Example: two state columns with
                        // 是 and 否 give 10 and 0, and OthTotalSc 10.
                        if (row[map.ClmIdx].ToString() == "是")
                        {
                            var st = 10;
                            yykRow[propertyHead] = st;
                            stateTotalSc += st;
                            ret.StateScoreList[iStateSc].TotalSc += st;
                        }
                        else yykRow[propertyHead] = 0;
                        propertyHead++;
                        iStateSc++;

                    }
                    else    //文本直接传值
                    {
                        // Text cells, including preset class and register id, copy the raw source
                        // value.
                        yykRow[propertyHead] = row[map.ClmIdx];
                        propertyHead++;
                    }
                }

                // After the loop, propertyHead points at 总成绩. Example: 88.333 + 90.1 = 178.433 is
                // stored as 178.43. OthTotalSc, two columns further on, receives the state total.
                rowTotalSc = Math.Round(rowTotalSc, 2);
                yykRow[propertyHead] = rowTotalSc;
                yykRow[propertyHead + 2] = stateTotalSc;

                n++;
                ret.Values.Rows.Add(yykRow);
            }

            var stuCount = ret.Values.Rows.Count;
            // The divisor is the number of rows, including rows whose score for that subject was
            // left empty. Example: TotalSc 180 over 2 rows gives AvgSc 90.
            if (stuCount > 0) //防止除以零的计算错误
            {
                foreach (var v in ret.SubjectScoreList)
                    v.AvgSc = v.TotalSc / stuCount;

                foreach (var v in ret.StateScoreList)
                    v.AvgSc = v.TotalSc / stuCount;
            }

            return ret;
        }

        #region 平台数据转为成绩易分析专用数据
        /// <summary>
        /// Turns the flat table form back into students, schemas and values. Columns are found by
        /// each property's PropertyName, not by ClmIdx, so properties whose column is missing are
        /// dropped. The fixed columns 编号, 姓名, 性别 and 总成绩 are read by their fixed names.
        /// </summary>
        public static DtTSFBSolution ConvertTORBENORSlnToTSSln(DtYKYFBSolution dtTORBENORSln)
        {
            //构建需要返回TSFBSolution : 平台专用数据结构
            var ret = new DtTSFBSolution
            {
                SchemaList = new List<EnFBValueSchema>(),
                StudentList = new List<EnFBStudent>(),
                ValueList = new List<EnFBStudentValue>()
            };
            //建立EnFBSolution类的所有属性和表格列的对应映射列
            var mapping = new List<Values<PropertyInfo, DataColumn, DtFBPropertyAnalysis>>();

            foreach (var map in dtTORBENORSln.Properties)  //遍历表格列的属性数据
            {
                //忽略学生自己不需要的字段
                if (map.PropertyKind == FBPropertyKind.FocusFlag ||
                    map.PropertyKind == FBPropertyKind.LimitXSq) continue;

                //忽略编号字段（最自然的顺序列）
                if (map.PropertyKind == FBPropertyKind.RowOrder) continue;

                //列不存在时忽略
                if (!dtTORBENORSln.Values.Columns.Contains(map.PropertyName)) continue;

                // V1 is the column named by PropertyName. This matches the names
                // ConvertToDtYKYFBSolution writes into the cloned properties.
                var v = new Values<PropertyInfo, DataColumn, DtFBPropertyAnalysis>
                {
                    V1 = dtTORBENORSln.Values.Columns[map.PropertyName],
                    V2 = map
                };

                if (map.PropertyKind == FBPropertyKind.ScoreValue ||
                    map.PropertyKind == FBPropertyKind.StateValue ||
                    map.PropertyKind == FBPropertyKind.TextValue)
                {
                    v.V0 = typeof(EnFBStudentValue).GetProperty(map.PropertyKind.ToString());
                    //构建类：EnFBValueSchema
                    var schema = new EnFBValueSchema
                    {
                        ID = Guid.NewGuid(),
                        PropertyKind = (int)map.PropertyKind,
                        PropertyName = map.PropertyName
                    };
                    ret.SchemaList.Add(schema);
                }
                else  //EnFBStudent的属性保存
                {
                    v.V0 = typeof(EnFBStudent).GetProperty(map.PropertyKind.ToString());
                }

                mapping.Add(v);
            }

            //------------------------

            var rowOrder = dtTORBENORSln.Values.Columns["编号"];
            // These fixed columns must exist. RowOrder and ScoreTotal are unboxed with direct
            // casts, so their cells must hold int and double values.
            var stuName = dtTORBENORSln.Values.Columns["姓名"];

            var sex = dtTORBENORSln.Values.Columns["性别"];
            var total = dtTORBENORSln.Values.Columns["总成绩"];

            //置于循环外
            var propRegister = dtTORBENORSln.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.RegisterId);
            var propOld = dtTORBENORSln.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.OldSquad);
            var propAppoint = dtTORBENORSln.Properties.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.AppointSquad);

            // Each optional column is null unless its property exists and its named column is
            // present, so the per-row assignments below can be guarded by a single null check.
            var clmRegister = propRegister == null || !dtTORBENORSln.Values.Columns.Contains(propRegister.PropertyName) ? null : dtTORBENORSln.Values.Columns[propRegister.PropertyName];
            var clmOld = propOld == null || !dtTORBENORSln.Values.Columns.Contains(propOld.PropertyName) ? null : dtTORBENORSln.Values.Columns[propOld.PropertyName];
            var clmAppoint = propAppoint == null || !dtTORBENORSln.Values.Columns.Contains(propAppoint.PropertyName) ? null : dtTORBENORSln.Values.Columns[propAppoint.PropertyName];

            foreach (DataRow row in dtTORBENORSln.Values.Rows)
            {
                //构建EnFBStudent
                var student = new EnFBStudent
                {
                    RowOrder = (int)row[rowOrder],
                    StudentName = row[stuName].ToString(),
                    Gender = row[sex].ToString(),
                    ScoreTotal = (double)row[total]
                };
                // These three fields are stored as strings through ToString and then skipped in
                // the mapping loop, so they are set only once.
                if (clmRegister != null) student.RegisterId = row[clmRegister].ToString();
                if (clmOld != null) student.OldSquad = row[clmOld].ToString();
                if (clmAppoint != null) student.AppointSquad = row[clmAppoint].ToString();

                //对EnFBStudent的属性赋值
                foreach (var map in mapping)
                {
                    //以上已赋值的列
                    if (map.V2.PropertyKind == FBPropertyKind.RegisterId ||
                        map.V2.PropertyKind == FBPropertyKind.OldSquad ||
                        map.V2.PropertyKind == FBPropertyKind.AppointSquad) continue;

                    // The schema is found by PropertyName with First. This relies on names being
                    // unique, which the renaming in ConvertToDtYKYFBSolution provides.
                    if (map.V2.PropertyKind == FBPropertyKind.ScoreValue ||
                        map.V2.PropertyKind == FBPropertyKind.StateValue ||
                        map.V2.PropertyKind == FBPropertyKind.TextValue)
                    {
                        //构建EnFBStudentValue
                        var value = new EnFBStudentValue
                        {
                            StudentId = student.ID,
                            ValueSchemaId = ret.SchemaList.First(x => x.PropertyName == map.V2.PropertyName).ID
                        };

                        var val = row[map.V1];
                        // Negative scores become 0. State and text values are stored as strings: a
                        // DBNull cell becomes an empty string through ToString.
                        if (map.V2.PropertyKind == FBPropertyKind.ScoreValue)
                        {
                            var scoreValue = FBDataCommon.TryConvertToScore(val);
                            val = scoreValue >= 0 ? scoreValue : 0; //防止空值、含空格等导致的数值转换混乱
                        }
                        else val = val is null ? null : val.ToString();

                        map.V0.SetValue(value, val);
                        ret.ValueList.Add(value);
                    }
                    else //EnFBStudent的属性赋值
                    {
                        // A student property of type double goes through score conversion; any
                        // other property gets the raw cell object.
                        var val = map.V0.PropertyType == typeof(double) ? FBDataCommon.TryConvertToScore(row[map.V1]) :
                            (object)row[map.V1];

                        map.V0.SetValue(student, val);
                    }
                }

                ret.StudentList.Add(student);
            }

            return ret;
        }
        #endregion

        #region 易分析专用数据转为平台数据
        /// <summary>
        /// Rebuilds the flat table from the record set. Each schema becomes one column from index
        /// 4, in SchemaList order. The tail columns follow, then optional preset-class, register-id
        /// and old-class columns, depending on EnabledProperties. Rows are filled student by
        /// student, and values are looked up by (student, schema) pair.
        /// </summary>
        public static DtYKYFBSolution ConvertTSSlnToTORBENORSln(DtTSFBSolution dtTSSln)
        {
            //构建需要返回的DtYKYFBSolution
            var ret = new DtYKYFBSolution
            {
                Properties = new List<DtFBPropertyAnalysis>(),
                Values = new DataTable(),
                SubjectScoreList = new List<DtYKYFBSubjectScore>(),
                StateScoreList = new List<DtYKYFBSubjectScore>()
            };

            // Same fixed leading columns as ConvertToDtYKYFBSolution, so index 0, 2 and 3 are
            // written directly below.
            ret.Values.Columns.Add(new DataColumn("序号", typeof(int)));
            ret.Values.Columns.Add(new DataColumn("班级", typeof(int)));
            ret.Values.Columns.Add(new DataColumn("姓名", typeof(string)));
            ret.Values.Columns.Add(new DataColumn("性别", typeof(string)));

            var subjNames = new List<string>();
            var stateNames = new List<string>();
            var textNames = new List<string>();
            var propertyHead = 4;

            // Column type and list membership follow the schema kind. Score and state names go to
            // both the name lists and the score lists, whose IDs are 0-based positions.
            foreach (var sln in dtTSSln.SchemaList)
            {
                if (sln.PropertyKind == (int)FBPropertyKind.ScoreValue)
                {
                    ret.Values.Columns.Add(new DataColumn(sln.PropertyName, typeof(double)));
                    ret.SubjectScoreList.Add(new DtYKYFBSubjectScore
                    {
                        ID = ret.SubjectScoreList.Count,
                        SubjectName = sln.PropertyName
                    });

                    subjNames.Add(sln.PropertyName);
                }
                else if (sln.PropertyKind == (int)FBPropertyKind.StateValue)
                {
                    ret.Values.Columns.Add(new DataColumn(sln.PropertyName, typeof(double)));
                    ret.StateScoreList.Add(new DtYKYFBSubjectScore
                    {
                        ID = ret.StateScoreList.Count,
                        SubjectName = sln.PropertyName
                    });

                    stateNames.Add(sln.PropertyName);
                }
                else
                {
                    ret.Values.Columns.Add(new DataColumn(sln.PropertyName, typeof(string)));   //别的都字符串

                    textNames.Add(sln.PropertyName);
                }
            }
            // Fixed tail columns. The row loop reaches them relative to propertyHead, and the
            // optional columns added after them are written by name.
            ret.Values.Columns.Add(new DataColumn("总成绩", typeof(double)));
            ret.Values.Columns.Add(new DataColumn("编号", typeof(int)));

            ret.Values.Columns.Add(new DataColumn("OthTotalSc", typeof(double)));
            ret.Values.Columns.Add(new DataColumn("miscible", typeof(string)));     //融合班

            // A plain substring test on the ", "-joined property names written by
            // ConvertToDtTSFBSolution. Only then is the preset-class column added and filled.
            var isUncalc = !string.IsNullOrEmpty(dtTSSln.Solution.EnabledProperties) && dtTSSln.Solution.EnabledProperties.Contains("AppointSquad");
            if (isUncalc)
            {
                ret.Values.Columns.Add(new DataColumn("easefx预设班级", typeof(string)));
                textNames.Add("easefx预设班级");
            }

            var hasRegisterId = !string.IsNullOrEmpty(dtTSSln.Solution.EnabledProperties) && dtTSSln.Solution.EnabledProperties.Contains("RegisterId");
            if (hasRegisterId)
            {
                ret.Values.Columns.Add(new DataColumn("全国统一学籍号", typeof(string)));
                textNames.Add("全国统一学籍号");
            }

            var oldSquad = !string.IsNullOrEmpty(dtTSSln.Solution.EnabledProperties) && dtTSSln.Solution.EnabledProperties.Contains("OldSquad");
            if (oldSquad)
            {
                ret.Values.Columns.Add(new DataColumn("原班级", typeof(string)));
                textNames.Add("原班级");
            }

            ret.SubjectNames = ExString.Join(",", subjNames);
            ret.StateNames = ExString.Join(",", stateNames);
            ret.TextNames = ExString.Join(",", textNames);

            //*****以StudentValues作为主线思考***************

            //为了检索的速度，形成字典
            var values = new DoubleKeyDictionary<Guid, Guid, EnFBStudentValue>();
            // Indexes every value by (StudentId, ValueSchemaId), so the inner loop avoids scanning
            // ValueList once per cell.
            foreach (var s_v in dtTSSln.ValueList) values[s_v.StudentId, s_v.ValueSchemaId] = s_v;

            for (int iStudent = 0; iStudent < dtTSSln.StudentList.Count; iStudent++)
            {
                var stu = dtTSSln.StudentList[iStudent];

                var row = ret.Values.NewRow();
                // Both 序号 here and 编号 below take the student's stored RowOrder, not a running
                // count.
                row[0] = dtTSSln.StudentList[iStudent].RowOrder;

                row[2] = stu.StudentName;
                row[3] = stu.Gender;

                if (isUncalc) row["easefx预设班级"] = stu.AppointSquad;
                if (hasRegisterId) row["全国统一学籍号"] = stu.RegisterId;
                if (oldSquad) row["原班级"] = stu.OldSquad;

                // Reset per student; schema columns start at index 4.
                propertyHead = 4;    //从第4列开始需要赋值

                double value_total = 0;
                double value_state = 0;

                int iSubjSc = 0;
                int iStateSc = 0;

                foreach (var sln in dtTSSln.SchemaList)
                {
                    // The code treats a null result as "no stored value" for this student and
                    // schema.
                    var stuValue = values.TryGetValue(stu.ID, sln.ID);
                    if (sln.PropertyKind == (int)FBPropertyKind.ScoreValue)
                    {
                        // A missing score is written as 0 and counted. A stored negative score
                        // leaves the cell empty and is not counted, while the index still
                        // advances.
                        var convVal = stuValue == null ? 0 : stuValue.ScoreValue;
                        if (convVal >= 0)
                        {
                            row[propertyHead] = convVal;
                            value_total += convVal;
                            ret.SubjectScoreList[iSubjSc].TotalSc += convVal;
                        }
                        propertyHead++;
                        iSubjSc++;
                    }
                    else if (sln.PropertyKind == (int)FBPropertyKind.StateValue)
                    {
                        //**************
                        var valS = stuValue == null ? null : stuValue.StateValue;

                        // The same rule as the spreadsheet path: only 是 scores 10, and anything
                        // else, including a missing value, writes 0.
                        if (valS == "是")
                        {
                            var stateValue = 10;
                            row[propertyHead] = stateValue;
                            value_state += stateValue;
                            ret.StateScoreList[iStateSc].TotalSc += stateValue;
                        }
                        else row[propertyHead] = 0;
                        propertyHead++;
                        iStateSc++;
                        //**************
                    }
                    else
                    {
                        // A missing text value leaves a null in the cell.
                        row[propertyHead] = stuValue == null ? null : stuValue.TextValue;
                        propertyHead++;
                    }

                }

                // A nonzero stored ScoreTotal wins over the sum. Example: stored 0 with scores
                // 85.5 and 90.25 gives 175.75; stored 180 gives 180.
                value_total = Math.Round(stu.ScoreTotal == 0 ? value_total : stu.ScoreTotal, 2);
                row[propertyHead] = value_total;

                // 编号 sits one column after 总成绩 and OthTotalSc two columns after it, which matches
                // the tail order added above.
                row[propertyHead + 1] = stu.RowOrder;
                row[propertyHead + 2] = value_state;

                ret.Values.Rows.Add(row);
            }

            //平均分计算
            var stuCount = ret.Values.Rows.Count;
            // The divisor is the number of rows. With no students, the averages keep their initial
            // values.
            if (stuCount > 0) //防止除以零的计算错误
            {
                foreach (var v in ret.SubjectScoreList)
                    v.AvgSc = v.TotalSc / stuCount;

                foreach (var v in ret.StateScoreList)
                    v.AvgSc = v.TotalSc / stuCount;
            }

            return ret;
        }

        #endregion

        #region 辅助方法和转换器部件
        /// <summary>
        /// Reads the 全年级 sheet by column position: 0 row order, 1 name, 2 gender, 3 new class, and
        /// 4 total score when present. If the sheet is missing, it returns a null list with a
        /// message instead of throwing.
        /// </summary>
        public static KeyText<IList<EnFBStudent>> ConvertToFBResult(DataSet ds)
        {
            // DataTableCollection is a non-generic ICollection, so the object-based
            // FirstOrDefaultObj helper is used and the result is cast back to DataTable.
            var fg = ds.Tables.FirstOrDefaultObj(x => (x as DataTable).TableName == "全年级") as DataTable;
            if (fg == null) return new KeyText<IList<EnFBStudent>>((IList<EnFBStudent>)null, "对应文件未找到sheet: 全年级");

            var list = new List<EnFBStudent>();
            var hasRegisterId = fg.Columns.IndexOf("全国统一学籍号") >= 0;
            foreach (DataRow row in fg.Rows)
            {
                var fbStu = new EnFBStudent
                {
                    RowOrder = row[0].TryToInt32(0),
                    StudentName = row[1].ToString(),
                    Gender = row[2].ToString(),
                    NewSquad = row[3].ToString()
                };
                // The total column is read only when the sheet has more than four columns.
                if (fg.Columns.Count > 4) fbStu.ScoreTotal = row[4].TryToDouble(0d);
                if (hasRegisterId) fbStu.RegisterId = row["全国统一学籍号"].ToString();

                list.Add(fbStu);
            }

            return new KeyText<IList<EnFBStudent>>(list);
        }

        /// <summary>
        /// 由分班结果表格（sheet: 全年级）构建DtTSFBSolution。
        /// 固定列之后的前若干列为各学科成绩，其余列作为文本值。
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="pubCLS"></param>
        /// <param name="solution"></param>
        /// <returns></returns>
        private static ConvertToFBSolutionResult ConvertToFBSolution(DataSet ds, ClassScore[] pubCLS, EnFBSolution solution)
        {
            // The guards run in order, and the first failure returns a result with only ErrInfo
            // set. The number of subjects comes from the first class, and at least one class is
            // required so pubCLS[0] can be read.
            var fg = ds.Tables.FirstOrDefaultObj(x => (x as DataTable).TableName == "全年级") as DataTable;
            if (fg == null) return new ConvertToFBSolutionResult { ErrInfo = "对应文件未找到sheet: 全年级" };
            if (pubCLS == null || pubCLS.Length == 0) return new ConvertToFBSolutionResult { ErrInfo = "尚未分班或班级数为0" };
            if (fg.Columns.IndexOf("班级") < 0) return new ConvertToFBSolutionResult { ErrInfo = "sheet全年级未发现列 班级" };
            //===============================

            var ret = new ConvertToFBSolutionResult
            {
                Value = new DtTSFBSolution
                {
                    Solution = solution,
                    SchemaList = new List<EnFBValueSchema>(),
                    StudentList = new List<EnFBStudent>(),
                    ValueList = new List<EnFBStudentValue>()
                }
            };

            // The register-id column is also read by name for each student. If it sits after index
            // 4, the schema loop below gives it a text schema too.
            ret.HasRegisterId = fg.Columns.IndexOf("全国统一学籍号") >= 0;

            //字段构建
            int nSubj = pubCLS[0].Subjects == null ? 0 : pubCLS[0].Subjects.Length;    //年级的第0个班级
            // One schema per column from index 5 on, in column order. The row loop relies on that
            // order: the schema for column i is SchemaList[i - 5].
            for (int i = FixedClmNames.Length; i < fg.Columns.Count; i++)
            {
                // The first nSubj columns after the fixed ones are scores; the rest are text.
                // Example: 10 columns with 3 subjects give scores at 5 to 7 and text at 8 and 9.
                var isScore = i < FixedClmNames.Length + nSubj;
                var prop = fg.Columns[i].ColumnName;

                var sln = new EnFBValueSchema
                {
                    ID = Guid.NewGuid(),
                    PropertyKind = isScore ? (int)FBPropertyKind.ScoreValue : (int)FBPropertyKind.TextValue,
                    PropertyName = prop
                };

                ret.Value.SchemaList.Add(sln);
            }

            foreach (DataRow row in fg.Rows)
            {
                var fbStu = new EnFBStudent
                {
                    ID = Guid.NewGuid(),
                    StudentName = row[1].ToString(),
                    Gender = row[2].ToString(),
                    NewSquad = row[3].ToString()
                };
                // Only the total is taken from the fixed columns; the class column (index 3) goes
                // into NewSquad.
                if (fg.Columns.Count > 4) fbStu.ScoreTotal = row[4].TryToDouble(0d);

                if (ret.HasRegisterId) fbStu.RegisterId = row["全国统一学籍号"].ToString();
                for (int i = FixedClmNames.Length; i < fg.Columns.Count; i++)
                {
                    var isScore = i < FixedClmNames.Length + nSubj;
                    // Each value keeps the cell text. Score columns also get a parsed number, with
                    // 0 passed to TryToDouble as the fallback for non-numeric text.
                    var oneVal = new EnFBStudentValue
                    {
                        ValueSchemaId = ret.Value.SchemaList[i - FixedClmNames.Length].ID,
                        StudentId = fbStu.ID,
                        TextValue = row[i].ToString()
                    };
                    if (isScore) oneVal.ScoreValue = oneVal.TextValue.TryToDouble(0d);//可能是"缺考"
                    ret.Value.ValueList.Add(oneVal);
                }
                ret.Value.StudentList.Add(fbStu);
            }

            return ret;
        }
        #endregion

        //逐项比对两个DtYKYFBSolution
        internal static KeyText<bool> CompareTORBENORSln(DtYKYFBSolution torbenorDt, DtYKYFBSolution torbenorDtFromTS)
        {
            // Compares piece by piece and returns at the first difference. The message puts the
            // second argument's value first and the first argument's value after 正确值. Score lists
            // are compared only by count, not by TotalSc or AvgSc.
            if (torbenorDtFromTS.SubjectNames != torbenorDt.SubjectNames) return new KeyText<bool>(false
                , torbenorDtFromTS.SubjectNames + " 正确值: " + torbenorDt.SubjectNames);
            if (torbenorDtFromTS.StateNames != torbenorDt.StateNames) return new KeyText<bool>(false
                , torbenorDtFromTS.StateNames + " 正确值: " + torbenorDt.StateNames);
            if (torbenorDtFromTS.TextNames != torbenorDt.TextNames) return new KeyText<bool>(false
                , torbenorDtFromTS.TextNames + " 正确值: " + torbenorDt.TextNames);
            if (torbenorDtFromTS.SubjectScoreList.Count != torbenorDt.SubjectScoreList.Count) return new KeyText<bool>(false
                , "SubjectScoreList.Count: " + torbenorDtFromTS.SubjectScoreList.Count + " 正确值: " + torbenorDt.SubjectScoreList.Count);
            if (torbenorDtFromTS.StateScoreList.Count != torbenorDt.StateScoreList.Count) return new KeyText<bool>(false
                , "StateScoreList.Count: " + torbenorDtFromTS.StateScoreList.Count + " 正确值: " + torbenorDt.StateScoreList.Count);

            // Table names, column counts and row counts must match before the positional loops
            // below, which index both tables with the same c and r.
            if (torbenorDtFromTS.Values.TableName != torbenorDt.Values.TableName) return new KeyText<bool>(false
                , "Values.TableName: " + torbenorDtFromTS.Values.TableName + " 正确值: " + torbenorDt.Values.TableName);
            if (torbenorDtFromTS.Values.Columns.Count != torbenorDt.Values.Columns.Count) return new KeyText<bool>(false
                , "Values.Columns.Count: " + torbenorDtFromTS.Values.Columns.Count + " 正确值: " + torbenorDt.Values.Columns.Count);
            if (torbenorDtFromTS.Values.Rows.Count != torbenorDt.Values.Rows.Count) return new KeyText<bool>(false
                , "Values.Rows.Count: " + torbenorDtFromTS.Values.Rows.Count + " 正确值: " + torbenorDt.Values.Rows.Count);

            // Columns must match in both name and data type at each position, so the same columns
            // in a different order count as a difference.
            for (int c = 0; c < torbenorDtFromTS.Values.Columns.Count; c++)
                if (torbenorDtFromTS.Values.Columns[c].ColumnName != torbenorDt.Values.Columns[c].ColumnName ||
                    torbenorDtFromTS.Values.Columns[c].DataType != torbenorDt.Values.Columns[c].DataType)
                    return new KeyText<bool>(false, "Values.Columns[" + c + "]: " +
                        torbenorDtFromTS.Values.Columns[c].ColumnName + "." + torbenorDtFromTS.Values.Columns[c].DataType +
                        " 正确值: " + torbenorDt.Values.Columns[c].ColumnName + "." + torbenorDt.Values.Columns[c].DataType);

            for (int r = 0; r < torbenorDtFromTS.Values.Rows.Count; r++)
            {
                for (int c = 0; c < torbenorDtFromTS.Values.Columns.Count; c++)
                {
                    object val1 = torbenorDtFromTS.Values.Rows[r][c];
                    object val0 = torbenorDt.Values.Rows[r][c];
                    // Cells are compared through ToString. DBNull and an empty string therefore
                    // compare equal, and 10 stored as int or double both print as 10. The message
                    // names the row by its column 2 (姓名).
                    if (val1.ToString() != val0.ToString())
                        return new KeyText<bool>(false, torbenorDtFromTS.Values.Rows[r][2] +
                            "." + torbenorDtFromTS.Values.Columns[c].ColumnName +
                            " Values[" + r + "][" + c + "]: " + val1 +
                            " 正确值: " + val0);
                }
            }

            return new KeyText<bool>(true);
        }

        /// <summary>
        /// object类型处理
        /// </summary>
        public static object FirstOrDefaultObj(this ICollection source, Func<object, bool> predicate)
        {
            // Returns the first item the predicate accepts, in enumeration order, or null when
            // none does or the collection is empty.
            foreach (var item in source)
                if (predicate.Invoke(item)) return item;

            return null;
        }
    }
}
