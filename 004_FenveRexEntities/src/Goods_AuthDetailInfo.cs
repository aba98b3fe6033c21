/*
 * Line items of hnerp_goodsauth_detail, each tying one goods item (gid, goodsno) and its vendor to
 * a set of prices. Only receiptid and rowno carry KeyField, so a line is found by its receipt and
 * its row number within that receipt.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;

    [TableName("hnerp_goodsauth_detail")]
    public class Goods_AuthDetailInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// memberprice, price and retailprice are separate decimals, and this type derives none of
        /// them from another.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal memberprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string detailremark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int receiptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// vendorid and vendorno are both stored, and nothing here keeps the two in step.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }
    }
}
