/*
 * ORM entity for the fbmaster table, with id as the primary key and the attributed properties
 * mapped as values. The num and bexport properties are marked InterdictNull.
 */
using System;
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 发布表头文件的数据实体
    /// </summary>
    [OrmEntity(TableName = "fbmaster")]
    public class EnFbmaster
    {
        [OrmPK]
        public int id { get; set; }

        [OrmValue]
        public string sname { get; set; }

        [OrmValue]
        public bool IsFree { get; set; }

        [OrmValue]
        public int creater { get; set; }

        [OrmValue(InterdictNull = true)]
        public int num { get; set; }

        [OrmValue]
        public DateTime dcreate { get; set; }

        [OrmValue(InterdictNull = true)]
        public bool bexport { get; set; }

        [OrmValue]
        public DateTime dexport { get; set; }

        /// <summary>
        /// This property and DataStatusStr carry no Orm attribute, unlike the mapped properties
        /// above.
        /// </summary>
        public bool ExIsCloudSln { get; set; }

        public string DataStatusStr { get; set; }
    }

}
