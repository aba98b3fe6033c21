/*
 * A line of hnerp_orderdetail: one goods item on an order, with plain and a-prefixed quantities,
 * gift quantities, prices and a tax ratio. The key is orderid, orderno and rowno together, so a
 * row is identified by its order and its position. Because gid is not part of the key, the same
 * gid may appear on more than one row.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;

    [TableName("hnerp_orderdetail")]
    public class ImportOrderDetailInfo
    {
        /// <summary>
        /// aqty and agiftqty are separate from qty and giftqty, and this type keeps all four
        /// independently.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal aqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal agiftqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string detailremark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal giftqty { get; set; }

        /// <summary>
        /// orderid and orderno match by name and type the auto-increment orderid and unique orderno
        /// of ImportOrderInfo, and here both are part of the key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int orderid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string orderno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// pinprice, price, retailprice and memberprice are independent decimals, and none is
        /// computed here.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal pinprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal memberprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal taxratio { get; set; }
    }
}
