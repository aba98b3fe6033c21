/*
 * Maps a row of sys_querycols describing one column of a named query (qname): its source and
 * display names, data type, format, width and order. It also holds flags for visibility, summing,
 * fixing, merging, printing, edit style and cost price. The flags are strings, not bools, and are
 * tagged as common fields like every property except com_id and id.
 */
namespace FenveRex.Entities
{
    using System;
    
    /// <summary>
	/// QueryColsInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>	    
    [Serializable]
    [TableName("sys_querycols")]
    public class QueryColsInfo
    {
        /// <summary>
        /// Unlike every other property, com_id has no FieldTypeAttribute.
        /// </summary>
        public int com_id { get; set; }
        /// <summary>
        /// id is tagged both as key and as increment field.
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int id { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string iscostprice { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string qname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string colname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string dbname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string datatype { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string format { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isvisible { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string dwtname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string coldisp { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string issum { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isfixed { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string editstyle { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string ismerge { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public int ord { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public int width { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isprint { get; set; }
    }
}
