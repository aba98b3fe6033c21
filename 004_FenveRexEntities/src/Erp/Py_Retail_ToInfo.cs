/*
 * Stores one pending sales upload in its table, mapped by attributes, with id as the incrementing
 * key. Its columns match Retail_ToInfo plus a dataid string, and it carries no Serializable
 * attribute.
 */
namespace FenveRex.Entities.Erp
{
    using System;
    using System.Runtime.CompilerServices;

    [TableName("py_retail_to")]
    public class Py_Retail_ToInfo
    {
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public string dataid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }

        /// <summary>
        /// retaildata carries ClobType as well as CommonField, which marks it as large text.
        /// </summary>
        [FieldType(FieldType.CommonField), FieldType(FieldType.ClobType)]
        public string retaildata { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string flag { get; set; }
    }
}
