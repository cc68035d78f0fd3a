/*
 * Defines one named value column of a solution; EnFBStudentValue rows refer to it through
 * ValueSchemaId, and PropertyKind is stored as a plain int.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 方案中一个值列（成绩、是否项、文本）的定义
    /// </summary>
    public class EnFBValueSchema
    {
        public Guid ID { get; set; }
        public Guid SolutionId { get; set; }
        public DateTime TimeOfCreate { get; set; }
        public string PropertyName { get; set; }
        public int PropertyKind { get; set; }
        public string PropertyKindText { get; set; }
    }
}
