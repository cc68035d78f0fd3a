/*
 * Turns a pasted DataTable into import data in two steps. BuildPropertyAnalysis classifies each
 * source column from its values, and BuildDtExcelLoad copies only the kept columns into a new
 * table typed as double or string. The analysis ClmIdx links the steps: it holds the source column
 * position, while the cloned entries in the result get positions in the new table. Cells that fail
 * numeric conversion are left empty and reported in ErrorList instead of stopping the import.
 */
using SGLibrary.Extend;
using SGLibrary.Reflection;
using SGLibrary.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TORBENOR.FB.ClientCommon;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI.Business
{
    public static class FBDataImporter
    {
        //第二步，导入：分析列可能的类型
        public static IList<DtFBPropertyAnalysis> BuildPropertyAnalysis(DataTable values)
        {
            // Each column's cells are turned into strings, with DBNull becoming an empty string,
            // and passed to FBColumnValueAnalysis; ClmIdx keeps the source position because
            // BuildDtExcelLoad reads source cells by it.
            var propAnaList = new List<DtFBPropertyAnalysis>();
            for (int i = 0; i < values.Columns.Count; i++)
            {
                var varList = new List<string>();
                foreach (DataRow dr in values.Rows)
                    varList.Add(dr[i].ToString());
                var varPA = FBColumnValueAnalysis.AnalysisColumnValues(values.Columns[i].ColumnName, varList);
                varPA.ClmIdx = i;//这个信息要记录下来
                propAnaList.Add(varPA);
            }

            // Once any column is analysed as 成绩, every 成绩 column except one titled 原班级 is
            // relabelled 特殊成绩列, and so is each 考号 column whose title starts with 编号;
            // BuildDtExcelLoad leaves all 特殊成绩列 columns out.
            if (propAnaList.Count(x => x.PropertyKind == FBPropertyKind.成绩) > 0)//数据中有成绩列
                foreach (var x in propAnaList)
                    if (x.PropertyKind == FBPropertyKind.成绩
                        && x.PropertyName != "原班级") //但原班级除外
                        x.PropertyKind = FBPropertyKind.特殊成绩列;
            foreach (var x in propAnaList)
                if (x.PropertyKind == FBPropertyKind.考号 && x.PropertyName.StartsWith("编号"))
                    x.PropertyKind = FBPropertyKind.特殊成绩列;

            return propAnaList;
        }



        /// <summary>
        /// 导入考试数据时建立列数列表
        /// </summary>
        /// <param name="sourceData"></param>
        /// <param name="propertyAnalysisList"></param>
        /// <returns></returns>
        public static DtExcelLoad BuildDtExcelLoad(DataTable sourceData, IList<DtFBPropertyAnalysis> propertyAnalysisList)
        {
            var result = new DtExcelLoad()
            {
                Values = new DataTable(),
                Properties = new List<DtFBPropertyAnalysis>(),
                ErrorList = new List<DtErrorInfo>(),
            };

            // Maps each analysis index to its column in result.Values; -1 marks a dropped column,
            // so if the second of three entries is dropped this becomes [0, -1, 1].
            int[] idxColumn = new int[propertyAnalysisList.Count];
            for (int i = 0; i < idxColumn.Length; i++) idxColumn[i] = -1;

            var dict = FBDataCommon.GetPropertyKindAttrDict();

            int clmIdx = 0;
            for (int propIdx = 0; propIdx < propertyAnalysisList.Count; propIdx++)
            {
                var propAnalysis = propertyAnalysisList[propIdx];
                if (propAnalysis.PropertyKind == FBPropertyKind.忽略
                    || propAnalysis.PropertyKind == FBPropertyKind.普通信息  //"普通信息"类型数据忽略
                    || propAnalysis.PropertyKind == FBPropertyKind.特殊成绩列 //强记做教师姓名那种列
                    || !dict.ContainsKey(propAnalysis.PropertyKind))
                    continue;

                // Only the clone gets the new table's index, so the caller's entry keeps the
                // source ClmIdx used to read cells below.
                var pAna = propAnalysis.Clone();

                idxColumn[propIdx] = clmIdx;
                pAna.ClmIdx = clmIdx;
                clmIdx++;
                result.Properties.Add(pAna);

                var attr = dict[propAnalysis.PropertyKind];
                if (attr.ValueIsNumber)
                    result.Values.Columns.Add(new DataColumn(propAnalysis.PropertyName, typeof(double)));
                else
                    result.Values.Columns.Add(new DataColumn(propAnalysis.PropertyName, typeof(string)));
            }

            int rowIdx = 0;
            foreach (DataRow dr in sourceData.Rows)
            {
                var drImp = result.Values.NewRow();
                for (int propIdx = 0; propIdx < propertyAnalysisList.Count; propIdx++)
                {
                    if (idxColumn[propIdx] < 0) continue;

                    // The source column is found through the analysis ClmIdx, not propIdx, so the
                    // list need not follow the source column order.
                    var source = sourceData.Columns[propertyAnalysisList[propIdx].ClmIdx];
                    var target = result.Values.Columns[idxColumn[propIdx]];

                    if (target.DataType == typeof(string))
                        drImp[target] = dr[source].ToString().SafeTrim();
                    else
                    {
                        // A negative result from TryConvertToScore means the cell could not be
                        // read as a score; the target cell stays DBNull, the error keeps the
                        // source column index and zero-based data row, and the row is still added.
                        var value = FBDataCommon.TryConvertToScore(dr[source]);
                        if (value < 0)
                            result.ErrorList.Add(new DtErrorInfo { clmIdx = propertyAnalysisList[propIdx].ClmIdx, clmTitle = propertyAnalysisList[propIdx].PropertyName, rowIdx = rowIdx, Value = dr[source].ToString() });
                        else
                            drImp[target] = value;
                    }
                }
                result.Values.Rows.Add(drImp);

                rowIdx++;
            }

            return result;
        }


    }


    public class DtErrorInfo
    {
        public int rowIdx { set; get; }

        public int clmIdx { set; get; }

        public string clmTitle { set; get; }

        public string Value { set; get; }

        public override string ToString()
        {
            // rowIdx is zero-based over data rows, so +2 adds one for the title line and one for
            // 1-based counting: rowIdx 0 prints as row 2.
            return "行" + (rowIdx + 2).ToUniform(4)
                + " 列" + (clmIdx + 1).ToUniform(4)
                + " " + clmTitle
                + " " + Value;
        }
    }

    /// <summary>
    /// Result of BuildDtExcelLoad: Values holds the typed rows, Properties the cloned analyses
    /// whose ClmIdx points into Values, and ErrorList the cells that failed conversion.
    /// </summary>
    public class DtExcelLoad
    {

        public DataTable Values{set;get;}

        public IList<DtFBPropertyAnalysis> Properties { set; get; }

        public IList<DtErrorInfo> ErrorList { set; get; }


        
    }

}
