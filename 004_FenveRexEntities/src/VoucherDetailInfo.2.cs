/*
 * Maps obromex_voucherdetail rows that tie a voucher to a receipt. Each holds shop, voucher, store
 * and receipt ids with their codes, four decimal amounts, a ratio, a row number and string dates.
 */
using System;
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    /// <summary>
    /// Every property is a CommonField, so no column, not even rowno, is tagged KeyField.
    /// </summary>
    [Serializable]
    [TableName("obromex_voucherdetail")]
    public class VoucherDetailInfo
    {
        /// <summary>
        /// This is an empty public constructor and the class's only one, so new instances start
        /// with every property at its default value.
        /// </summary>
        public VoucherDetailInfo() { }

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

        /// <summary>
        /// amt, disamt, bamt and receiptamt are independent decimals, and nothing in this class
        /// derives one from another.
        /// </summary>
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
        [FieldType(FieldType.CommonField)]
        public int rowno { get; set; }
        /// <summary>
        /// reachdate and busidate are strings, so their date format depends on the code that fills
        /// them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string reachdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public string busidate { get; set; }
        [FieldType(FieldType.CommonField)]
        public string busitype { set; get; }
        /// <summary>
        /// ratio is a plain decimal and is not applied to any amount here.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal ratio { get; set; }
    }
}
