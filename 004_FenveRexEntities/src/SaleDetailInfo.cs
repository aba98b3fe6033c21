/*
 * Holds one goods line of a sale order for the hnerp_saledetail table: the order id and number,
 * row number, goods and category, quantities with gift and auxiliary quantities, prices, tax rate,
 * discount, makedate, department and pack ratio. saleid and gid are the two properties tagged
 * KeyField; all others carry CommonField. Nothing is computed here, so amounts are derived
 * elsewhere from these values.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Carries saleid and saleno, the same names SaleInfo uses for its key and unique number, but
    /// holds no reference to a SaleInfo object; unlike RetailInfo it is not Serializable.
    /// </summary>
    [TableName("hnerp_saledetail")]
    public class SaleDetailInfo
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }
        /// <summary>
        /// 分类编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }
        /// <summary>
        /// 销售单号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string saleno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }


        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 销售ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int saleid { get; set; }
        /// <summary>
        /// 项数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int rowno { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int gid { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }
        /// <summary>
        /// 赠数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal giftqty { get; set; }
        /// <summary>
        /// 辅数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal aqty { get; set; }
        /// <summary>
        /// agiftqty has no summary; it sits beside aqty as giftqty sits beside qty.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal agiftqty { get; set; }
        /// <summary>
        /// 折扣额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }
        /// <summary>
        /// 卖价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }
        /// <summary>
        /// 明细备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }
        /// <summary>
        /// makedate is nullable, so a line may have no date, unlike the non-nullable dates
        /// elsewhere that fall back to DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? makedate { get; set; }
        /// <summary>
        /// deptid and deptno hold the department twice, as an int and a code; the class does not
        /// keep them in step.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }
        /// <summary>
        ///单位数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
    }
}
