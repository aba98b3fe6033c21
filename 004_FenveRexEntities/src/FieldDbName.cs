using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 字段数据库列名
    /// </summary>
    public sealed class FieldDbName : Attribute
    {
        private string dbname;
        /// <summary>
        /// 数据库列名
        /// </summary>
        public string DbName
        {
            get { return dbname; }
        }
        /// <summary>
        /// 数据库列名构造函数
        /// </summary>
        /// <param name="dbname">列名</param>
        public FieldDbName(string dbname)
        {
            this.dbname = dbname;

        }
    }
}
