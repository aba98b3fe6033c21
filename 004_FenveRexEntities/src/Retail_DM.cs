/*
 * Holds one retail cost line for one goods item at one store, mapped to its table by attributes.
 * Every property is CommonField, so no key or increment field is marked. Each of catid, deptid,
 * vendorid, storeid and gid sits next to a string number for the same thing: catno, deptno,
 * vendorno, storeno and goodsno. Nothing in this class checks that each pair agrees. retaildate is
 * a string rather than a DateTime, so its format is whatever the writer puts in.
 */
namespace FenveRex.Entities
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The cost figures inprice, dmprice, dminprice and costamt, the sale figures retailprice,
    /// retailqty, retailamt and disamt, and curqty and profit are all independent decimals. The
    /// class computes none of them, so any relation between them must be kept by the code that
    /// fills the record. Unlike most records here, it carries no Serializable attribute.
    /// </summary>
    [TableName("hnerp_retail_dm")]
    public class Retail_DM
    {
        /// <summary>
        /// 经营分类
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 柜组ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// 经营分类编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 柜组编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 档口编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 零售成本金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costamt { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 零售日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string retaildate { get; set; }

        /// <summary>
        /// 零售流水号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dmno { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// 商圈
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 档口ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 拒配成本
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal inprice { get; set; }

        /// <summary>
        /// 统配成本
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dmprice { get; set; }

        /// <summary>
        /// 零售数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailqty { get; set; }

        /// <summary>
        /// 零售金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailamt { get; set; }

        /// <summary>
        /// 实际实际金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 零售单价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 采购成本
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dminprice { get; set; }

        /// <summary>
        /// 交易前库存
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal curqty { get; set; }

        /// <summary>
        /// 毛利额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal profit { get; set; }
    }
}
