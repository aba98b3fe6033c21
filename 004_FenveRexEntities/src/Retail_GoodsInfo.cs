/*
 * Holds one summary row of retail figures for a goods item, for the hnerp_retail_goods table: the
 * shop, store, vendor, category and department it is grouped by, then sold, returned, discounted
 * and profit totals, split again into special-price and member figures, plus a receipt count.
 * Every property carries CommonField and none carries KeyField. The class adds and checks nothing;
 * profit and the other totals are stored as given, so the caller that fills a row must keep
 * profit, amounts and costs consistent with each other.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// The file has no using System and needs none, since only int, decimal and string appear.
    /// </summary>
    [TableName("hnerp_retail_goods")]
    public class Retail_GoodsInfo
    {
        #region 分析分类
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 往来单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
 
        /// <summary>
        /// 分类ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }
     
        /// <summary>
        /// 部门ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// catno, deptno and vendorno are the string codes beside the int ids above; the class does
        /// not keep each pair in step, so a caller changing one must change the other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// storeid and storeno both exist; a row built with only one leaves the other at 0 or null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        #endregion


        /// <summary>
        /// 额定成本
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costamt { get; set; }

        /// <summary>
        /// goodsno is the string code and gid below is an int, so a row carries the goods both
        /// ways.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// retaildate is a string, not a DateTime, so comparisons on it are text comparisons and a
        /// value without zero padding can sort out of calendar order.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string retaildate { get; set; }
        /// <summary>
        /// 商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }
        /// <summary>
        /// 实际成本
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }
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
        /// 退货金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal returnamt { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }
        /// <summary>
        /// 毛利
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal profit { get; set; }
        /// <summary>
        /// 特价数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dmqty { get; set; }
        /// <summary>
        /// 特价金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dmamt { get; set; }
        /// <summary>
        /// 特价毛利
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dmprofit { get; set; }
        /// <summary>
        /// 特价折扣
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal dmdisamt { get; set; }
        /// <summary>
        /// 会员数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memqty { get; set; }
        /// <summary>
        /// 会员金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memamt { get; set; }
        /// <summary>
        /// 会员毛利
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memprofit { get; set; }
        /// <summary>
        /// 会员折扣
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memdisamt { get; set; }
        /// <summary>
        /// 是否特价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdm { get; set; }
        /// <summary>
        /// 单据数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int receiptnos { get; set; }
        /// <summary>
        /// 退包装比
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }
        /// <summary>
        /// 退商品数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal returnqty { get; set; }
    }
}
