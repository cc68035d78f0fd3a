/*
 * Holds the working data for one property (one column) while an expert mines properties. The data
 * covers the column's fixed index, its name and kind, sample values, the set of possible states,
 * and the counts and score totals that the expert view shows. Read-only helpers derive display
 * text from the stored fields. BuildPropertyValueExamples fills the example string from StateList,
 * and Clone makes a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SGLibrary.Extend;
using SGLibrary.Framework.PropertyValueAnalysis;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 属性挖掘过程中的一个属性，依赖自增型的信心机制
    /// </summary>
    public class DtFBPropertyAnalysis
    {
        /// <summary>
        /// 列的序号:专家编辑过程中始终不能变化，尽管列的位置可能移动
        /// </summary>
        public int ClmIdx { get; set; }

        /// <summary>
        /// One-based index for display, so a ClmIdx of 0 is shown as 1.
        /// </summary>
        public int ClmIdx4View
        {
            get { return ClmIdx + 1; }
        }

        /// <summary>
        /// 这列的概念（属性）的名称
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 属性的类型（专家挖掘过程中不能发生变化）
        /// </summary>
        public FBPropertyKind PropertyKind { get; set; }

        public string PropertyKindText
        {
            get
            {
                // The text comes from the GetDescription extension in SGLibrary.Extend, called on
                // the kind value.
                return PropertyKind.GetDescription();
            }
        }

        /// <summary>
        /// 这个属性的值的例子，供专家进行辨别性参考
        /// </summary>
        public string PropertyValueExamples { get; set; }

        /// <summary>
        /// 这个属性的值，可能的范围集合
        /// </summary>
        public IList<string> StateList { get; set; }

        // 以下是专家处理的界面数据

        /// <summary>
        /// 这一列可选值的数量（在FB中可能重复出现）
        /// </summary>
        public int ValueCount { get; set; }

        /// <summary>
        /// 这一列中的最小值
        /// </summary>
        public int ValueMin { get; set; }

        /// <summary>
        /// 这一列中的最大值
        /// </summary>
        public int ValueMax { get; set; }

        /// <summary>
        /// 这个属性根据表头的分配方法，一共覆盖的数据（下面的ScoreValueSum主要用于速算）
        /// </summary>
        public int ValueCountByScore { get; set; }

        /// <summary>
        /// 这个属性根据表头的分配方法，覆盖的流水线分配后的水到总分数之和
        /// </summary>
        public double ScoreValueSum { get; set; }


        /// <summary>
        ///  流水线数据，
        ///  由于表头没有设置覆盖，或者是超出的很少；
        ///  按照基本算法的设置，从而导致了没达到最低的表头分数
        /// </summary>
        public int ValueCountByToScoreFail { get; set; }


        /// <summary>
        ///  该属性在FB中的数据为空，导致了没有价值的信息
        /// </summary>
        public int ValueCountByEmpty { get; set; }

        /// <summary>
        /// 额外的提示信息，用于指明该属性的运行异常情况
        /// </summary>
        public string Infomation { get; set; }

        public DtFBPropertyAnalysis Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone and the original share the same
            // StateList instance; changing the list through one changes it for the other.
            return MemberwiseClone() as DtFBPropertyAnalysis;
        }

        /// <summary>
        /// Joins at most the first eight states with ", " and adds "..." only when there are more
        /// than eight. For example, ten states produce the first eight followed by "...". When
        /// StateList is null or empty, PropertyValueExamples keeps whatever value it already had.
        /// </summary>
        public void BuildPropertyValueExamples()
        {
            if (this.StateList != null && this.StateList.Count > 0)
                PropertyValueExamples = string.Join(", ", this.StateList.Take(Math.Min(this.StateList.Count, 8)).ToArray())
                    + (this.StateList.Count > 8 ? "..." : "");
        }

        public override string ToString()
        {
            // Uses the zero-based ClmIdx, not ClmIdx4View. The example part stays blank unless
            // BuildPropertyValueExamples has run or the examples were set directly.
            return this.ClmIdx + " " + PropertyName
                + ": " + this.PropertyKindText
                + " 数据示例: " + this.PropertyValueExamples;
        }
    }
}
