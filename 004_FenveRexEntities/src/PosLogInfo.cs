/*
 * Carries one till log entry, which the TableName and FieldType attributes map to its table. Every
 * property is CommonField, and none carries KeyField or IncrementField, unlike the till
 * registration record.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_poslog")]
    public class PosLogInfo
    {
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// optype holds an EnumOpType value rather than a raw number or string.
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
