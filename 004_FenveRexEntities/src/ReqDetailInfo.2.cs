/*
 * Holds one detail row of a request for the hnerp_reqdetail table. receiptid and rowno both carry
 * KeyField, so the pair identifies a row. Here receiptid has no IncrementField marker, while
 * ReqInfo marks its receiptid as both key and increment. Besides goods, category and department
 * codes, it keeps qty, costprice, retailprice, taxratio and a running aqty as decimals.
 */
namespace FenveRex.Entities
{
    [TableName("hnerp_reqdetail")]
    public class ReqDetailInfo
    {
        /// <summary>
        /// Each id here (catid, deptid, shopid) is an int that reads 0 until set, with a string
        /// code beside it in catno or deptno.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int deptid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string deptno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { set; get; }

        /// <summary>
        /// receiptno is the text number kept next to the integer receiptid key; the class does not
        /// keep the two in step.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string receiptno { set; get; }

        /// <summary>
        /// 申请单号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int receiptid { set; get; }

        /// <summary>
        /// 明细顺序号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno { set; get; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { set; get; }

        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { set; get; }

        /// <summary>
        /// 进价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costprice { set; get; }

        /// <summary>
        /// 零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { set; get; }

        /// <summary>
        /// 税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { set; get; }

        /// <summary>
        /// 明细备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string detailremark { set; get; }

        /// <summary>
        /// 累计数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal aqty { set; get; }
        /// <summary>
        /// 促销打折比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { set; get; }
    }
}
