/*
 * One student row of a solution, linked by SolutionId; because FBPropertyKind members carry these
 * same names, renaming a property here without renaming its enum member leaves that column
 * unfilled.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 方案中的一个学生；属性名与 FBPropertyKind 的名称一致，转换时按名称反射赋值
    /// </summary>
    public class EnFBStudent
    {
        public Guid ID { get; set; }
        public Guid SolutionId { get; set; }
        public DateTime TimeOfCreate { get; set; }
        /// <summary>
        /// Shares its name with FBPropertyKind.RowOrder.
        /// </summary>
        public int RowOrder { get; set; }
        public string StudentName { get; set; }
        public string RegisterId { get; set; }
        public string NewSquad { get; set; }
        public double ScoreTotal { get; set; }
        public int ScoreTotalOrder { get; set; }
        public string Gender { get; set; }
        public string OldSquad { get; set; }
        public string AppointSquad { get; set; }
        public string MutexGroup { get; set; }
        public string CollectGroup { get; set; }
    }
}
