/*
 * Packs the student DataTable with its analysed columns, a total and an average for each score and
 * state column, and the column names grouped by kind.
 */
using System.Collections.Generic;
using System.Data;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 分班引擎使用的学生表及其科目信息
    /// </summary>
    public class DtYKYFBSolution
    {
        public IList<DtFBPropertyAnalysis> Properties { get; set; }

        public DataTable Values { get; set; }

        public IList<DtYKYFBSubjectScore> SubjectScoreList { get; set; }

        public IList<DtYKYFBSubjectScore> StateScoreList { get; set; }

        /// <summary>
        /// 科目名，逗号分隔
        /// </summary>
        public string SubjectNames { get; set; }

        public string StateNames { get; set; }

        public string TextNames { get; set; }
    }

    /// <summary>
    /// One named column's total and average; no range is enforced here, so callers decide what
    /// empty or invalid scores contribute.
    /// </summary>
    public class DtYKYFBSubjectScore
    {
        public int ID { get; set; }

        public string SubjectName { get; set; }

        public double TotalSc { get; set; }

        public double AvgSc { get; set; }
    }
}
