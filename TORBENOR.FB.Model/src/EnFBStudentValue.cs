/*
 * One student's value in one column: StudentId and ValueSchemaId point to EnFBStudent and
 * EnFBValueSchema rows, and the three value fields share their names with the FBPropertyKind value
 * kinds.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 学生在一个值列上的值
    /// </summary>
    public class EnFBStudentValue
    {
        public Guid ID { get; set; }
        public Guid SolutionId { get; set; }
        public DateTime TimeOfCreate { get; set; }
        public Guid StudentId { get; set; }
        public Guid ValueSchemaId { get; set; }
        public double ScoreValue { get; set; }
        public string StateValue { get; set; }
        public string TextValue { get; set; }
        public int ScoreValueOrder { get; set; }
    }
}
