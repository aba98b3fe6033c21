/*
 * Holds one hnerp_poslog entry for an operation at a POS: the operator, the receipt, shop and
 * store, the time, and an EnumOpType kind. No property is marked KeyField.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_poslog")]
    public class PosLogInfo
    {
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }
        /// <summary>
        /// optype is stored as the enum type; an unset value is the enum's zero value.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public EnumOpType optype { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime opdate { get; set; } 
    }
}
