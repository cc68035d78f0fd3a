/*
 * ORM entity for the publishfb table, with id as the primary key. Every other property is marked
 * OrmValue, covering the user id, deletion flag, publish time, file path, published columns and
 * names.
 */
using System;
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 发布表头文件的数据实体
    /// </summary>
    [OrmEntity(TableName = "publishfb")]
    public class EnPublishFB
    {
        [OrmPK]
        public int id { get; set; }

        [OrmValue]
        public int uid { get; set; }

        [OrmValue]
        public bool flagdel { get; set; }

        [OrmValue]
        public DateTime dpublish { get; set; }

        [OrmValue]
        public string filepath { get; set; }

        [OrmValue]
        public string pubcols { get; set; }

        [OrmValue]
        public string fbname { get; set; }

        [OrmValue]
        public string schoolname { get; set; }
    }

}
