/*
 * Validates the column analysis before import. AnalysisColumns rewrites each column's Infomation
 * with at most one problem, checked in a fixed order (kind unset, disallowed title characters,
 * duplicated standard name), and returns false if any column has one. AnalysisRegisterId checks
 * whether the values of the first 学籍号 column mostly match the 18-character registration id
 * pattern.
 */
using SGLibrary.Extend;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI.Business
{
    public static class FBDataChecker
    {
        public static bool AnalysisColumns(IList<DtFBPropertyAnalysis> columns)
        {
            // First pass: varDupColNames collects standard names seen more than once, so every
            // column sharing one is flagged, not only the later ones.
            var varColNames = new HashSet<string>();
            var varDupColNames = new HashSet<string>();
            foreach (var x in columns){
                var varName2 = FBDataCommon.GetPropertyStandardName(x);
                if (!string.IsNullOrEmpty(varName2))
                {
                    if(varColNames.Contains(varName2))
                        varDupColNames.Add(varName2);
                    varColNames.Add(varName2);
                }
            }
            
            var result = true;
            // Accepts only titles made wholly of ASCII letters, digits, underscore and the CJK
            // ideograph range 一-龥; an empty title fails.
            var strReg = @"^[a-zA-Z0-9_一-龥]+[a-zA-Z0-9_一-龥]*$";
            var reg = new Regex(strReg);
            foreach(var x in columns){
                // Cleared first so a message from an earlier run does not survive once the column
                // is corrected.
                x.Infomation = null;
                if(x.PropertyKind == FBPropertyKind.忽略){
                    x.Infomation = "列类型未指定";
                    result = false; continue;
                }

                if(!reg.Match(x.PropertyName).Success){
                    x.Infomation = "列标题名含有特殊字符 '" + FindNoMatchChars(reg, x.PropertyName) + "'";
                    result = false; continue;
                }

                var varName2 = FBDataCommon.GetPropertyStandardName(x);
                if(!string.IsNullOrEmpty(varName2) && varDupColNames.Contains(varName2)){
                    x.Infomation = "列类型 " + x.PropertyKind.GetDescription() + " 不能多于一列";
                    result = false; continue;
                }            
            }

            return result;
        }


        /// <summary>
        /// Grows a prefix that still fully matches, one character at a time; any character that
        /// would break the match goes to the result instead. Because the pattern is a single
        /// character class, this returns every disallowed character in order: "语文(A)" yields "()".
        /// It returns null when none is found.
        /// </summary>
        private static string FindNoMatchChars(Regex reg, string value)
        {
            string varMatched = null;
            string varNotMatched =null;
            for (int i = 0; i < value.Length; i++)
            {
                if (reg.Match(varMatched + value[i].ToString()).Success)
                    varMatched += value[i].ToString();
                else
                    varNotMatched += value[i].ToString();
            }
            return varNotMatched;
        }


        /// <summary>
        /// 判断学籍号列中的数据是否多数为正确的学籍号
        /// </summary>
        /// <returns>若有 true</returns>
        public static KeyText<bool> AnalysisRegisterId(System.Data.DataTable sourceData, IList<DtFBPropertyAnalysis> propertyAnalysisList)
        {
            var clm = propertyAnalysisList.FirstOrDefault(x => x.PropertyKind == FBPropertyKind.学籍号);
            if (clm == null) return new KeyText<bool>(false, "无学籍号列");

            //限制: 学籍号18位或19位时, 才判定是否是真学籍号
            //学籍号中会有X, 所以使用了正则表达式, 而没有用IsDigit
            var strReg = @"^[1-9]\d{5}[1-9]\d{3}" //省市 年份
                        + @"((0\d)|(1[0-2]))(([0|1|2]\d)|3[0-1])" //月、日
                        + @"\d{3}" //n 位顺序码
                        + @"([0-9]|X)$";
            var reg = new Regex(strReg);
            var dictHasScanedId = new HashSet<string>();

            int matTotal = 0;

            foreach (System.Data.DataRow dr in sourceData.Rows)
            {
                var rId = dr[clm.ClmIdx].ToString();
                // Only 18- or 19-character values are examined; a 19-character value loses its
                // first character, and a repeated id counts once.
                if (string.IsNullOrEmpty(rId) || (rId.Length != 18 && rId.Length != 19)) continue;
                if (rId.Length == 19) rId = rId.Substring(1);

                if (dictHasScanedId.Contains(rId)) { continue; }
                else { dictHasScanedId.Add(rId); }


                if (!string.IsNullOrEmpty(rId) && rId.Length == 18 && reg.Match(rId).Success) matTotal++;
            }

            // The denominator is every row, including empty, wrong-length and repeated ones, and
            // the share must exceed 60%: with 10 rows, 7 distinct valid ids gives true, while 6
            // gives false with a count of 4.
            if (sourceData.Rows.Count > 0 && (double)matTotal / sourceData.Rows.Count > 0.60)
                return new KeyText<bool>(true);
            else
                return new KeyText<bool>(false, "不正确的学籍号共 " + (sourceData.Rows.Count - matTotal) + " 行");
        }



    }
}
