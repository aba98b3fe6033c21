/*
 * One entry of hnerp_operatorlog, recording which operator ran which funcid, when, and in which
 * shop and store, with a remark.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [TableName("hnerp_operatorlog")]
    public class OperatorLogInfo
    {
        /// <summary>
        /// No property is marked KeyField or IncrementField, so entries have no key in this type.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int funcid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime opdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }
    }
}
