namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///  商品档案信息
    /// </summary>
    [TableName("hnerp_goods")]
    [Serializable]
    public class GoodsInfo
    {
        /// <summary>
        /// 是否销售：1是 0否
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isxs { get; set; }

        /// <summary>
        /// shopid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int gid { get; set; }

        /// <summary>
        /// 货号
        /// </summary>
        [FieldType(FieldType.CommonField), FieldType(FieldType.UniqueNoField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// 商品类别编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 品类编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int brandid { get; set; }
        /// <summary>
        /// Brand code kept alongside brandid; the two are written as separate columns and nothing
        /// here keeps them in step.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string brandno { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        /// <summary>
        /// 自编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remno { get; set; }

        /// <summary>
        /// 所属部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }
        /// <summary>
        /// Department code kept alongside deptid as its own column, with no link enforced between
        /// the two.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
        /// <summary>
        /// Specification text, stored as a plain column.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        /// <summary>
        /// 建议零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// 会员批发价
        /// </summary>
        public decimal? memberprice2 { get; set; }

        /// <summary>
        /// 优惠售价 
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice { get; set; }

        /// <summary>
        /// 优惠ZK价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice2 { get; set; }

        /// <summary>
        /// Third discount price, persisted like saleprice and saleprice2.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice3 { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal psprice { get; set; }

        /// <summary>
        /// 基本销售单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string saleunit { get; set; }

        /// <summary>
        /// 包装单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string packunit { get; set; }

        /// <summary>
        /// 包装比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string model { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string parea { get; set; }

        /// <summary>
        /// 商品档次
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string grade { get; set; }

        /// <summary>
        /// 保质期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int validdays { get; set; }

        /// <summary>
        /// 库存类商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isstock { get; set; }

        /// <summary>
        /// 退货比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        /// <summary>
        /// 商品状态: sell 销售, enable 经营
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// 称重类商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isweight { get; set; }

        /// <summary>
        /// 促销类商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdis { get; set; }

        /// <summary>
        /// 上一个进价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal lastprice { get; set; }

        /// <summary>
        /// 进项税
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal intaxratio { get; set; }

        /// <summary>
        /// 销项税
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal outtaxratio { get; set; }

        /// <summary>
        /// 积分商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ispoints { get; set; }

        /// <summary>
        /// 自动赠送给会员积分
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal points { get; set; }

        /// <summary>
        /// 新品标识
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ordertype { get; set; }

        /// <summary>
        /// 输入日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 金额商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isamt { get; set; }

        /// <summary>
        /// 幼柏率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal navratio { get; set; }

        /// <summary>
        /// GOODSTYPE
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }

        /// <summary>
        /// PLU玛
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string plu { get; set; }

        /// <summary>
        /// SHIELFID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string shielfid { get; set; }

        /// <summary>
        /// 生鲜商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isfresh { get; set; }

        /// <summary>
        /// 开卡人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 商品结算方式 0购销 1 代销 2 批销 3 扣率 4 联营 
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int salemode { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 商品序号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int subgid { get; set; }

        /// <summary>
        /// 核算商品换算系数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal subqty { get; set; }

        /// <summary>
        /// This and the properties below carry no FieldType attribute, unlike the mapped fields
        /// above, and memberprice2 has none either.
        /// </summary>
        public string catgeoryname { get; set; }

        public string vendorname { get; set; }

        public string brandname { get; set; }

        public decimal qty2 { get; set; }

        /// <summary>
        /// Quantity values are decimal, so weighed goods can hold fractional amounts.
        /// </summary>
        public decimal qty { get; set; }

        public decimal curprice { get; set; }

        /// <summary>
        /// Nullable, so a missing current quantity stays distinct from a real zero.
        /// </summary>
        public decimal? curqty { get; set; }

        public string isdm { get; set; }

        /// <summary>
        /// The only unmapped field typed as a plain int, so it reads as zero when never set.
        /// </summary>
        public int com_id { get; set; }
    }
}
