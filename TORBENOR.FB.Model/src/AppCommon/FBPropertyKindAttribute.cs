/*
 * Attribute allowed only on fields, holding two settable values and no behaviour of its own.
 */
using System;

namespace TORBENOR.FB.Model.AppCommon
{
    /// <summary>
    /// 列类型的识别信息：可识别的列标题（逗号分隔）及值是否为数值
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FBPropertyKindAttribute : Attribute
    {
        public string TitlesTemplate { get; set; }

        public bool ValueIsNumber { get; set; }
    }
}
