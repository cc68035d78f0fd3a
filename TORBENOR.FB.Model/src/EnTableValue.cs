/*
 * One cell of an uploaded averages table, addressed by RowIndex and ColumnIndex; it repeats its
 * column's id, name and kind so it can be read alone, and keeps the value both as text and in
 * typed fields.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 上传的平均分表的一个单元格
    /// </summary>
    public class EnTableValue
    {
        public Guid ID { get; set; }
        public Guid SolutionId { get; set; }
        public Guid ColumnId { get; set; }
        public string ColumnName { get; set; }
        public string ColumnKind { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public string Value { get; set; }
        public string ValueString { get; set; }
        public int ValueInt { get; set; }
        public double ValueDouble { get; set; }
        public bool ValueBoolean { get; set; }
    }
}
