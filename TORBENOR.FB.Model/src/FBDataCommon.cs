/*
 * Helpers for imported data: score parsing, collecting column-kind recognition data by reflection,
 * mapping a column to its standard header, and building letter codes for classes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using TORBENOR.FB.Model.AppCommon;

namespace TORBENOR.FB.Model
{
    public static class FBDataCommon
    {
        /// <summary>
        /// 转换为成绩；不是成绩（空、非数字、负数）时返回 -1
        /// </summary>
        public static double TryConvertToScore(object value)
        {
            if (value == null || value == DBNull.Value) return -1;
            // A boxed double skips parsing; NaN fails the >= 0 test and so also gives -1.
            if (value is double) return (double)value >= 0 ? (double)value : -1;
            double score;
            // Parsed with the invariant culture: "85.5" gives 85.5 but "85,5" fails, as do marks
            // such as those in ConstScoreInvalid, giving -1; a score of 0 stays valid.
            if (!double.TryParse(value.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out score)) return -1;
            return score >= 0 ? score : -1;
        }

        /// <summary>
        /// 可识别的列类型及其识别信息，按识别的先后顺序
        /// </summary>
        public static IDictionary<FBPropertyKind, FBPropertyKindAttribute> GetPropertyKindAttrDict()
        {
            var dict = new Dictionary<FBPropertyKind, FBPropertyKindAttribute>();
            // Alias fields carry no FBPropertyKindAttribute and are skipped; for value 10, Order
            // has none and RowOrder has one, so the entry for 10 holds RowOrder's data.
            foreach (FieldInfo field in typeof(FBPropertyKind).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attr = (FBPropertyKindAttribute)Attribute.GetCustomAttribute(field, typeof(FBPropertyKindAttribute));
                if (attr != null) dict[(FBPropertyKind)field.GetValue(null)] = attr;
            }
            return dict;
        }

        /// <summary>
        /// 列在分班表中的标准列名；不进入分班表的列返回 null
        /// </summary>
        public static string GetPropertyStandardName(DtFBPropertyAnalysis property)
        {
            // Value kinds keep the column's own name because several score, state or text columns
            // can coexist; NA, RowOrder and kinds from 11 up return null.
            switch (property.PropertyKind)
            {
                case FBPropertyKind.StudentName: return "姓名";
                case FBPropertyKind.Gender: return "性别";
                case FBPropertyKind.RegisterId: return "全国统一学籍号";
                case FBPropertyKind.AppointSquad: return "预设班级";
                case FBPropertyKind.OldSquad: return "原班级";
                case FBPropertyKind.ScoreTotal: return "总成绩";
                case FBPropertyKind.ScoreValue:
                case FBPropertyKind.StateValue:
                case FBPropertyKind.TextValue: return property.PropertyName;
                default: return null;
            }
        }

        /// <summary>
        /// 按代号命名的班级代号：1 为 A，26 为 Z，27 为 AA；调用方自行加“班”
        /// </summary>
        public static string GetSquadName(int squadNo, int squadCount)
        {
            string name = "";
            // Bijective base 26: for 28, (28-1)%26=1 gives B, then n=27/26=1 gives A, so "AB"; 0
            // or less returns an empty string.
            for (int n = squadNo; n > 0; n = (n - 1) / 26)
                name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }
    }
}
