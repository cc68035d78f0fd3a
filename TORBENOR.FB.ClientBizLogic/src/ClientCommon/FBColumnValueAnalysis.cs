/*
 * Guesses what kind of data an imported column holds from its title and its values. One pass over
 * the values counts empty cells, score-like numbers, invalid-score markers and values that fail to
 * convert, and tracks min, max and sum. The title, with "obnotix" or "easefx" prefixes removed, is
 * then matched against each kind's title template. Failing that, the column is checked in order
 * for a serial-number column (StaffPost), a preset or register-id keyword, a mostly-numeric score
 * column, and a gender column. Anything else becomes StaffPost, or Exclude when the only value is
 * "是".
 */
using SGLibrary;
using SGLibrary.Extend;
using System;
using System.Collections.Generic;
using System.Linq;
using TORBENOR.FB.Model;
using TORBENOR.FB.Model.AppCommon;

namespace TORBENOR.FB.ClientCommon
{
    public static class FBColumnValueAnalysis
    {
        /// <summary>
        /// values must be non-null. clmTitle may be null and then skips the title-based steps.
        /// </summary>
        public static DtFBPropertyAnalysis AnalysisColumnValues(string clmTitle, IList<string> values)
        {
            DtFBPropertyAnalysis result = new DtFBPropertyAnalysis();
            result.PropertyName = clmTitle;
            result.ValueCount = values.Count;

            //值类型分析
            HashSet<string> pvalues = new HashSet<string>();//不含空值、不重复的值
            foreach (string value in values)
            {
                // Empty cells are counted but kept out of the distinct set, so a column of blanks
                // ends as NA.
                if (string.IsNullOrEmpty(value))
                {
                    result.ValueCountByEmpty++;
                    continue;
                }

                pvalues.Add(value);
                double score = FBDataCommon.TryConvertToScore(value);
                if (score >= 0)
                {
                    // Min and max keep the truncated integer part, so 89.7 counts as 89. The sum
                    // keeps the full value.
                    result.ValueMin = Math.Min(result.ValueMin, (int)score);
                    result.ValueMax = Math.Max(result.ValueMax, (int)score);
                    result.ValueCountByScore++;
                    result.ScoreValueSum = result.ScoreValueSum + score;
                    continue;
                }

                //分析缺考、作弊等
                if (FBConst.ConstScoreInvalid.Any(x => x == value))
                {
                    // Markers such as absent-from-exam count as score values, but they change
                    // neither min, max nor sum.
                    result.ValueCountByScore++;
                    continue;
                }

                result.ValueCountByToScoreFail++;
            }

            // Every cell was empty. StateList and the value examples are left unset.
            if (pvalues.Count == 0)
            {
                result.PropertyKind = FBPropertyKind.NA;
                return result;
            }

            //根据列名判断
            result.StateList = pvalues.OrderBy(x => x).ToList();
            // Needs StateList, the sorted distinct values, to be filled first.
            result.BuildPropertyValueExamples();

            // Both prefixes are tested in order, each removed once. PropertyName becomes the
            // lowercased, trimmed remainder.
            string clmTitle_ToLower = clmTitle.SafeTrim().SafeToLower();
            if (!string.IsNullOrEmpty(clmTitle_ToLower) && clmTitle_ToLower.StartsWith("obnotix"))
            {
                clmTitle_ToLower = clmTitle_ToLower.Substring("obnotix".Length);
                result.PropertyName = clmTitle_ToLower;
            }
            if (!string.IsNullOrEmpty(clmTitle_ToLower) && clmTitle_ToLower.StartsWith("easefx"))
            {
                clmTitle_ToLower = clmTitle_ToLower.Substring("easefx".Length);
                result.PropertyName = clmTitle_ToLower;
            }

            if (!string.IsNullOrEmpty(clmTitle_ToLower))
            {
                IDictionary<FBPropertyKind, FBPropertyKindAttribute> kinds =
                FBDataCommon.GetPropertyKindAttrDict();

                foreach (var keyValue in kinds)
                {
                    // Each kind's template is joined with the kind's description, lowercased and
                    // split into names. The title must equal one name exactly, and the first kind
                    // in dictionary order that matches decides.
                    string matchStr = keyValue.Value.TitlesTemplate;
                    matchStr = matchStr + "," + keyValue.Key.GetDescription();
                    matchStr = matchStr.ToLower();
                    var matchNames = matchStr.SplitUserInput();

                    if (matchNames.Contains(clmTitle_ToLower))
                    {
                        if (keyValue.Key == FBPropertyKind.Exclude)
                        {
                            // A title matching Exclude is trusted only with at most 8 distinct
                            // values: only "是" gives Exclude, any other values give StaffPost.
                            // With more values, break falls through to the value-based checks.
                            if (pvalues.Count <= 8)                      
                            { 
                                if(pvalues.Count == 1 && pvalues.Contains("是"))
                                    result.PropertyKind = FBPropertyKind.Exclude;
                                else
                                    result.PropertyKind = FBPropertyKind.StaffPost;
                                return result;
                            }
                            break;
                        }

                        if (keyValue.Key == FBPropertyKind.ScoreClm || keyValue.Key == FBPropertyKind.Order)
                        {
                            // At least 90% of all cells must be score-like, and together with
                            // blanks at least 98%. For example, 100 cells with 92 scores and 6
                            // blanks pass (92 ≥ 90, 98 ≥ 98). A column that looks like a sequence
                            // becomes StaffPost even under a score title.
                            if (result.ValueCountByScore >= values.Count * 0.9
                                && result.ValueCountByScore + result.ValueCountByEmpty >= values.Count * 0.98)
                            {
                                if (IsOrderClm(clmTitle, values, result))
                                {
                                    result.PropertyKind = FBPropertyKind.StaffPost;
                                }
                                else
                                {
                                    result.PropertyKind = keyValue.Key;
                                }
                                return result;
                            }
                            break;
                        }

                        // Any other kind matched by title is accepted without looking at the
                        // values.
                        result.PropertyKind = keyValue.Key;
                        return result;
                    }
                }
            }

            //根据其他判断
            if (IsOrderClm(clmTitle, values, result))
            {
                // A sequence-like column is decided before the keyword and score checks, so a
                // numbered "序号" column never becomes ScoreClm.
                result.PropertyKind = FBPropertyKind.StaffPost;
                return result;
            }

            if (clmTitle != null && clmTitle.Contains("预设"))
            {
                result.PropertyKind = FBPropertyKind.PresetData;
                return result;
            }

            // Runs after IsOrderClm, which skips titles containing "学籍", so "学籍号" reaches this
            // check.
            if (clmTitle != null && clmTitle.Contains("学籍") && clmTitle.Contains("号"))
            {
                result.PropertyKind = FBPropertyKind.RegisterId;
                return result;
            }

            // Same 90% / 98% thresholds as the title-matched score case.
            if (result.ValueCountByScore >= values.Count * 0.9 && result.ValueCountByScore + result.ValueCountByEmpty >= values.Count * 0.98)
            {
                result.PropertyKind = FBPropertyKind.ScoreClm;
                return result;
            }

            // A gender column has at most two distinct values, all of them found in
            // FBConst.ConstGender.
            bool isGenderClm = pvalues.Count <= 2;//不计重复的最多可能出现的值的个数, 必须为2个或2个以下
            if (isGenderClm)
            {
                foreach (string item in pvalues)
                {
                    if (!FBConst.ConstGender.Any(x => x == item))
                    {
                        isGenderClm = false;
                        break;
                    }
                }
            }
            if (isGenderClm)
            {
                result.PropertyKind = FBPropertyKind.Gender;
                return result;
            }

            // Fallback: a column whose only value is "是" marks rows to exclude. Everything else is
            // treated as a plain attribute.
            if (pvalues.Count == 1 && pvalues.Contains("是"))
                result.PropertyKind = FBPropertyKind.Exclude;
            else
                result.PropertyKind = FBPropertyKind.StaffPost;
            return result;
        }

        /// <summary>
        /// A title containing 序, 号, 顺 or 排 (but not 学籍) counts as a sequence at once. Otherwise the
        /// values must be over 90% score-like, span a range and have a distinct count both above
        /// 90% of the cell count, and split about evenly around the midpoint. For 1..100: range 99
        /// &gt; 90, distinct 100 &gt; 90, midpoint 99/2+1 = 50, upper 50 and lower 50, both above
        /// 45, so the result is true.
        /// </summary>
        private static bool IsOrderClm(string clmTitle, IList<string> values, DtFBPropertyAnalysis result)
        {
            //根据列名判断
            if (clmTitle != null && (clmTitle.Contains("序") || clmTitle.Contains("号") || clmTitle.Contains("顺") || clmTitle.Contains("排"))
                    && !clmTitle.Contains("学籍"))
                return true;

            //根据列值判断
            if (result.ValueCountByScore > values.Count * 0.9
                && result.ValueMax - result.ValueMin > values.Count * 0.9
                && result.StateList.Count > values.Count * 0.9)
            {
                //根据数值类型的属性名判断是否为序号
                int maxMinMiddle = (result.ValueMax - result.ValueMin) / 2 + result.ValueMin;
                // The counts use distinct values, while the thresholds use values.Count, which
                // includes blanks and duplicates.
                int countLower = 0;
                int countUpper = 0;
                foreach (string v in result.StateList)
                {
                    if (v.TryToInt32(0) > maxMinMiddle)
                        countUpper++;
                    else
                        countLower++;
                }
                if (countLower > values.Count * 0.45 && countUpper > values.Count * 0.45)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
