/*
 * Holds one payment line of a retail sale for the hnerp_rpay table: the retail number, store and
 * till it belongs to, the payment mode and amount, and card, points and change figures. Four
 * properties, shopid, storeid, retailno and payid, carry both KeyField and CommonField tags. The
 * class holds values only and computes nothing, so amt, change and points are stored exactly as a
 * caller sets them. Unlike RGoodsDetailInfo and RetailInfo, it has no Serializable attribute.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Without Serializable, passing an instance to the binary formatter fails with a
    /// SerializationException.
    /// </summary>
    [TableName("hnerp_rpay")]
    public class RPayInfo
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        /// <summary>
        /// 零售单号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }
        /// <summary>
        /// inputdate is a non-nullable DateTime, so an instance that never sets it holds
        /// DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string operatorno { get; set; }
        /// <summary>
        /// amt and change are decimal, so money values keep exact base-10 cents.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }
        /// <summary>
        /// 付款ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.KeyField)]
        public int payid { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string paymode { get; set; }
        /// <summary>
        /// 0获得优惠 1获得优惠、找零 2无优惠无找零
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int classreq { get; set; }
        [FieldType(FieldType.CommonField)]
        public int cardid { get; set; }
        /// <summary>
        ///打印次数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int bartime { get; set; }
        /// <summary>
        /// 退款次数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int changetime { get; set; }
        /// <summary>
        /// 收银机
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string mtype { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal mratio { get; set; }

        /// <summary>
        /// qty is an int here, while RGoodsDetailInfo and RetailInfo keep quantities as decimal.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int qty { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal change { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal points { get; set; }
        [FieldType(FieldType.CommonField)]
        public string cardno { get; set; }
        /// <summary>
        /// 主币种
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string iscz { get; set; }
        /// <summary>
        /// payname has no FieldType attribute, unlike every other property in this class.
        /// </summary>
        public string payname { get; set; }
    }
}
