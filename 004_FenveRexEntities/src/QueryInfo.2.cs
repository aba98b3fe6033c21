/*
 * Maps a row of sys_query defining a named query. The row holds its tables, linker, default where
 * clause, grouping, ordering, page sort, connection name, query type and procedure parameters. It
 * also names the columns used for data, shop and store filtering.
 */
namespace FenveRex.Entities
{
    using System;

    /// <summary>
	/// QueryInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>	
    [Serializable]
    [TableName("sys_query")]
    public class QueryInfo
    {
        /// <summary>
        /// com_id and sqlstr carry no FieldTypeAttribute, unlike the other properties.
        /// </summary>
        public int com_id { get; set; }
        /// <summary>
        /// id is tagged only as an increment field. The key is qname below, which is also tagged as
        /// a unique number field.
        /// </summary>
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int id { get; set; }
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.UniqueNoField)]
        public string qname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string qdisp { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string tables { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string linker { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string defaultwhere { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string datacol { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string shopcol { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string storecol { get; set; }
        /// <summary>
        /// 查询SQL
        /// </summary>
        public string sqlstr { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string querytype { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string procparams { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string groupby { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string orderby { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string conname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string pagesortby { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string iscard { get; set; }
    }
}
