/*
 * Holds the header of one stock request, mapped to its table by attributes and marked
 * Serializable. receiptid is the incrementing key and shares its name and type with
 * ReqDetailInfo.receiptid. inputdate is always a value, while adate is nullable.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_req")]
    public class ReqInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// reqstatus and mergestatus are plain ints and reqtype is an EnumReqType, so nothing here
        /// limits the status values.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int reqstatus { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        /// <summary>
        /// receiptamt is stored as given, not summed from detail lines in this class.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public EnumReqType reqtype { get; set; }

        [FieldType(FieldType.CommonField)]
        public int mergestatus { get; set; }
    }
}
