using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Read from v_storegoods, which is named like a view, and has no KeyField member.
    /// </summary>
    [TableName("v_storegoods")]
    public class StoreGoodsInfo
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 类别编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 部门编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// 类别ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 品牌ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int brandid { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        /// <summary>
        /// 货架号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remno { get; set; }

        /// <summary>
        /// 经营部门ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }
        /// <summary>
        /// memberprice2 carries no FieldType attribute, so it is not marked as a column. It is
        /// nullable, unlike memberprice.
        /// </summary>
        public decimal? memberprice2 { get; set; }
        /// <summary>
        /// 特价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice { get; set; }

        /// <summary>
        /// 特价2
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice2 { get; set; }

        /// <summary>
        /// 特价3
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal saleprice3 { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal psprice { get; set; }

        /// <summary>
        /// 销售单位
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
        /// 等级
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string grade { get; set; }

        /// <summary>
        /// 有效期天数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int validdays { get; set; }

        /// <summary>
        /// 库存控制标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isstock { get; set; }

        /// <summary>
        /// 退货比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// 计重商品标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isweight { get; set; }

        /// <summary>
        /// 是否能打折标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdis { get; set; }

        /// <summary>
        /// 上期进价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal lastprice { get; set; }

        /// <summary>
        /// 进项税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal intaxratio { get; set; }

        /// <summary>
        /// 销项税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal outtaxratio { get; set; }

        /// <summary>
        /// ispoints is a string flag, while points is a decimal, so fractional points can be held.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ispoints { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal points { get; set; }

        /// <summary>
        /// 订货标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ordertype { get; set; }

        /// <summary>
        /// inputdate and mdate are not nullable, so unset values stay DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        /// <summary>
        /// 维护日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 金额码属性
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isamt { get; set; }

        /// <summary>
        /// 负毛利折扣系数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal navratio { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }

        /// <summary>
        /// PLU码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string plu { get; set; }

        /// <summary>
        /// 货架号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string shielfid { get; set; }

        /// <summary>
        /// 是否生鲜
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isfresh { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 关联商品ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int subgid { get; set; }

        /// <summary>
        /// 关联商品数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal subqty { get; set; }

        /// <summary>
        /// 销售方式
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int salemode { get; set; }

        /// <summary>
        /// 当前单价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal curcostprice { get; set; }

        /// <summary>
        /// These three names carry no FieldType attribute, so they are not marked as columns.
        /// </summary>
        public string catgeoryname { get; set; }
        public string vendorname { get; set; }
        public string brandname { get; set; }
        /// <summary>
        /// Nullable, so "no quantity" stays distinct from zero.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal? curqty { get; set; }
    }
}
