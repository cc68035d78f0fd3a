/*
 * Export result: one DataTable per class, the number of classes, and any error text.
 */
using System.Data;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 导出的各班数据
    /// </summary>
    public class ExportData
    {
        public DataTable[] Values { get; set; }

        public string ErrInfo { get; set; }

        public int SquadCount { get; set; }
    }
}
