/*
 * Holds one line of a stock request in its table, mapped by attributes. Its receiptid has the same
 * name and type as ReqInfo.receiptid, but here it carries no IncrementField.
 */
namespace FenveRex.Entities
{
    using System.Runtime.CompilerServices;

    [TableName("hnerp_reqdetail")]
    public class ReqDetailInfo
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
        /// receiptid and rowno both carry KeyField, so lines of one request are told apart by
        /// rowno.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// qty, aqty and packratio are decimals, so fractional quantities fit.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// taxratio is kept per line, next to costprice and retailprice.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }

        [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal aqty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
    }
}
