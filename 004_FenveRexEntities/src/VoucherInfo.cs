/*
 * Maps the header of an hnerp_voucher record: who entered and approved it, the voucher number, the
 * total and discount amounts, the vendor and the store. voucherid is the incrementing key, and
 * VoucherDetailInfo lines hold the same voucherid, though only as a plain field.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_voucher")]
    public class VoucherInfo
    {
        /// <summary>
        /// The empty constructor leaves every property at its default: ints and decimals 0,
        /// inputdate DateTime.MinValue, and strings and adate null.
        /// </summary>
        public VoucherInfo()
        { }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public int aopid { get; set; }

        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int voucherid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string voucherno { get; set; }

        /// <summary>
        /// receiptamt and disamt are stored as given; nothing in this class sums them from the
        /// detail lines.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        [FieldType(FieldType.CommonField)]
        public string isvendor { get; set; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
    }
}
