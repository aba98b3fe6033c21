/*
 * Holds one line of a receipt for the hnerp_receiptdetail table. The row is keyed by receiptid and
 * rowno together. The line carries the goods id and number, category and department, quantity and
 * account quantity, price, cost price and retail price, and tax ratio. The class is not marked
 * Serializable.
 */
namespace FenveRex.Entities
{
    [TableName("hnerp_receiptdetail")]
    public class ReceiptDetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// receiptid and rowno are both keys, so a row number only has to be unique within one
        /// receipt.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// qty and acctqty are separate decimal columns, each defaulting to 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal acctqty { get; set; }

        /// <summary>
        /// price, costprice and retailprice are independent columns, and nothing here derives one
        /// from another.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }

        //add
        [FieldType(FieldType.CommonField)]
        public string apartflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }

        /// <summary>
        /// packratio is a decimal and defaults to 0 when it is not set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
    }
}
