/*
 * Holds one py_retail_to row: an id marked key and increment, shop, store and receipt identifiers,
 * a dataid string, a ClobType-marked retaildata string, an inputdate and a flag. Apart from
 * dataid, its table name and its namespace, it matches Retail_ToInfo field for field.
 */
using System;

namespace FenveRex.Entities.Erp
{
    [TableName("py_retail_to")]
    public class Py_Retail_ToInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int id { get; set; }
        [FieldType(FieldType.CommonField)]
        public string dataid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.ClobType)]
        public string retaildata { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public string flag { get; set; }
    }
}
