using FenveRex.Core;

namespace FenveRex.Entities
{
    /// <summary>
    /// Keyed on vendorid, storeid, retaildate and payid together, so each vendor, store, day and
    /// payment method has one amount row.
    /// </summary>
    [TableName("obromex_vendorrpay")]
    public class VendorRpayInfo
    {

        [FieldType(FieldType.KeyField)]
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int vendorid { get; set; }
        [FieldType(FieldType.KeyField)]
        /// <summary>
        /// 门店ID
        /// </summary>
        public int storeid { get; set; }
        /// <summary>
        /// retaildate is a string key, so the same day written in two formats counts as two rows.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        /// <summary>
        /// 日期
        /// </summary>
        public string retaildate { get; set; }
        [FieldType(FieldType.KeyField)]
        /// <summary>
        /// 支付方式ID
        /// </summary>
        public int payid { get; set; }

        /// <summary>
        /// paymode is not part of the key; only payid identifies the payment method.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 支付方式Code
        /// </summary>
        public string paymode { get; set; }

        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 供应商No
        /// </summary>
        public string vendorno { get; set; }
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 商户ID
        /// </summary>
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 门店No
        /// </summary>
        public string storeno { get; set; }


        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 金额
        /// </summary>
        public decimal amt { get; set; }



    }
}
