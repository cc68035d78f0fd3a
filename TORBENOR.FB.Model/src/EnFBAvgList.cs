/*
 * Holds one row of per-class aggregate figures as a plain property bag for the SGLibrary ORM, with
 * "fbavglist" given as the table name. Each property only reads and writes its private backing
 * field, with no validation or computation.
 */
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    [OrmEntity(TableName = "fbavglist")]
    public class EnFBAvgList
    {
        private int _pid;
        private string _classes;
        private decimal _totalsc;
        private int _totalnum;
        private int _mans;
        private int _womens;
        private int _first1;
        private int _last1;

        /// <summary>
        /// pid carries OrmPK, marking it as the key, and the other seven properties carry OrmValue.
        /// Unset ints stay 0 and classes stays null.
        /// </summary>
        [OrmPK]
        public int pid { get => _pid; set => _pid = value; }

        [OrmValue]
        public string classes { get => _classes; set => _classes = value; }

        [OrmValue]
        public decimal totalsc { get => _totalsc; set => _totalsc = value; }

        [OrmValue]
        public int totalnum { get => _totalnum; set => _totalnum = value; }

        [OrmValue]
        public int mans { get => _mans; set => _mans = value; }

        [OrmValue]
        public int womens { get => _womens; set => _womens = value; }

        [OrmValue]
        public int first1 { get => _first1; set => _first1 = value; }
        
        [OrmValue]
        public int last1 { get => _last1; set => _last1 = value;
        }
    }
}
