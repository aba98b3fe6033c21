/*
 * A line of hnerp_custorderdetail for one goods item on a customer order, with quantities, cost
 * and sale prices, a discount and a tax ratio. The key is orderid plus gid, and rowno is only a
 * CommonField. A line is therefore identified by its order and its goods item rather than by its
 * row number.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;

    [TableName("hnerp_custorderdetail")]
    public class CustOrderDetailInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal aqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal agiftqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// costprice and disamt are stored per line next to price and retailprice, and none is
        /// computed from the others here.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal costprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal disamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string detailremark { get; set; }

        /// <summary>
        /// gid is part of the key here, unlike in ImportOrderDetailInfo, so two lines of one order
        /// with the same gid share a key value.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal giftqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int orderid { get; set; }

        /// <summary>
        /// orderno is only a CommonField. orderid, which matches CustOrderInfo's auto-increment
        /// orderid by name and type, is the key part.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string orderno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal packratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int rowno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal taxratio { get; set; }
    }
}
