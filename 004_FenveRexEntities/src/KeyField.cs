/*
 * Bundles one key column's name, DbType and value so that a key can be passed around as a single
 * object.
 */
namespace FenveRex.Entities
{
    public class KeyField
    {

        /// <summary>
        /// 初始化Key类
        /// </summary>
        public KeyField() { }

        /// <summary>
        /// 初始化Key类
        /// </summary>
        /// <param name="keyName">Key字段名</param>
        /// <param name="dbtype">Key字段类型</param>
        /// <param name="keyvalue">Key字段值</param>
        public KeyField(string keyName, System.Data.DbType dbtype, object keyvalue)
        {
            // Stores the arguments unchecked, so a null name or value is kept as given. The
            // parameterless constructor instead leaves both null and DBType at DbType.AnsiString,
            // the enum's zero value.
            this.KeyName = keyName;
            this.DBType = dbtype;
            this.KeyValue = keyvalue;
        }

        /// <summary>
        /// Key字段名称
        /// </summary>
        public string KeyName { get; set; }
        /// <summary>
        /// Key字段类型
        /// </summary>  
        public System.Data.DbType DBType { get; set; }
        /// <summary>
        /// Key字段值
        /// </summary> 
        public object KeyValue { get; set; }

    }
}
