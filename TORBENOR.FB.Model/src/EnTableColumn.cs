/*
 * Describes one column of an uploaded averages table by position, name and kind; EnTableValue
 * cells refer to it by ColumnId.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 上传的平均分表的一列
    /// </summary>
    public class EnTableColumn
    {
        public Guid ID { get; set; }
        public Guid SolutionId { get; set; }
        public int ColumnIndex { get; set; }
        public string ColumnName { get; set; }
        public string ColumnKind { get; set; }
    }
}
