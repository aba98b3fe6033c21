/*
 * Stores one sales upload in its table, mapped by attributes, with id as the incrementing key.
 * retaildata is a ClobType large text column holding the sale data. The columns match
 * Py_Retail_ToInfo except that this class has no dataid, and it is not marked Serializable.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [TableName("hnerp_retail_to")]
    public class Retail_ToInfo
    {
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }

        [FieldType(FieldType.CommonField), FieldType(FieldType.ClobType)]
        public string retaildata { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string flag { get; set; }
    }
}
