/*
 * Maps one hnerp_undata row with an incrementing id, naming a shop, store, operator, business and
 * operation type, receipt number and time, with the payload in the string data.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_undata")]
    public class UnDataInfo
    {
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime opdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string optype { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// data is a plain string and, unlike the content columns in other tables, has no ClobType
        /// marker.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string data { get; set; }
    }
}
