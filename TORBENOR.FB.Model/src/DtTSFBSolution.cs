/*
 * Bundles a solution header with its value-column definitions, students and per-student values, so
 * AddFBSolution and GetFBSlnData move them as one unit.
 */
using System;
using System.Collections.Generic;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 分班方案及其导入数据：方案、值定义、学生、学生值
    /// </summary>
    public class DtTSFBSolution
    {
        public EnFBSolution Solution { get; set; }
        public IList<EnFBValueSchema> SchemaList { get; set; }
        public IList<EnFBStudent> StudentList { get; set; }
        public IList<EnFBStudentValue> ValueList { get; set; }
    }
}
