/*
 * Shared constants: a reserved developer account number, the fixed texts recognised as non-score
 * marks in score columns, and the gender values.
 */
using System.Collections.Generic;

namespace TORBENOR.FB.Model
{
    public static class FBConst
    {
        /// <summary>
        /// 开发人员帐号。含 '#'，注册规则不允许，因此没有帐号能使用它
        /// </summary>
        public const string DevUserNo = "#dev#";

        /// <summary>
        /// 成绩列中表示无成绩的值
        /// </summary>
        public static readonly IEnumerable<string> ConstScoreInvalid = new[] { "缺考", "作弊", "缓考", "免考" };

        public static readonly IEnumerable<string> ConstGender = new[] { "男", "女" };
    }
}
