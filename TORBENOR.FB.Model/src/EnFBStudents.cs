/*
 * Holds one student row for the ORM table "fbstudents" as getter/setter pairs over private fields,
 * keyed by pid through OrmPK.
 */
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    [OrmEntity(TableName = "fbstudents")]
    public class EnFBStudents
    {
        private int _pid;
        private string _sname;
        private string _sexy;
        private string _classes;

        [OrmPK]
        public int pid { get => _pid; set => _pid = value; }

        [OrmValue]
        public string sname { get => _sname; set => _sname = value; }

        [OrmValue]
        public string sexy { get => _sexy; set => _sexy = value; }

        /// <summary>
        /// classes is a string, the same type as EnFBAvgList.classes, though nothing in this class
        /// links the two.
        /// </summary>
        [OrmValue]
        public string classes { get => _classes; set => _classes = value;
        }
    }
}
