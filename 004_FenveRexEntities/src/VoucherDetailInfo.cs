/*
 * Maps one hnerp_voucherdetail line linking a voucher to a receipt in a store, with amounts, a
 * ratio and business dates. No property is marked KeyField, so voucherid, a plain field here, is
 * what ties a line to its VoucherInfo header.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_voucherdetail")]
    public class VoucherDetailInfo
    {
        /// <summary>
        /// As with VoucherInfo, every value starts at its type default.
        /// </summary>
        public VoucherDetailInfo()
        { }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int voucherid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string voucherno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal bamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// rowno is a plain int, so nothing here stops two lines of one voucher from sharing a
        /// number.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int rowno { get; set; }        

        [FieldType(FieldType.CommonField)]
        public string reachdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busidate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        /// <summary>
        /// ratio, like amt, bamt and disamt, is stored as given; receiptamt is not computed from
        /// them here.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal ratio { get; set; }
    }
}
