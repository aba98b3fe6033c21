using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 库存对象类
    /// </summary>
    [TableName("hnerp_stock")]
    public class StockInfo
    {
        /// <summary>
        /// 货品内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int gid { get; set; }

        /// <summary>
        /// 货品编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 店铺内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int storeid { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// 上次销售价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal saleprice { get; set; }

        /// <summary>
        /// 上次会员价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal saleprice2 { get; set; }
        /// <summary>
        /// 上次会员价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal saleprice3 { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 供应商内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal lastprice { get; set; }

        /// <summary>
        /// 货品库存
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal curqty { get; set; }

        /// <summary>
        /// 货品成本单价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal curcostprice { get; set; }

        /// <summary>
        /// 库存成本额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal curcostamt { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 首次入库日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string firstindate { get; set; }

        /// <summary>
        /// 最后入库日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string lastindate { get; set; }

        /// <summary>
        /// 最初销售日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string initretaildate { get; set; }

        /// <summary>
        /// 最后销售日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string lastretaildate { get; set; }

        /// <summary>
        /// 库存天数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal dms { get; set; }
        /// <summary>
        /// 周转天数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal p_dms { get; set; }


        /// <summary>
        /// 订货数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal orderqty { get; set; }

        /// <summary>
        /// 最大库存
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal maxqty { get; set; }

        /// <summary>
        /// 最大天数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int maxdays { get; set; }

        /// <summary>
        /// 最小库存
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal minqty { get; set; }

        /// <summary>
        /// 最小天数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int mindays { get; set; }


        /// <summary>
        /// 当前保质期库存
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal shielfqty { get; set; }

        /// <summary>
        /// 保持期内编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string shielfid { get; set; }

        /// <summary>
        /// 上次零售数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal lastretailqty { get; set; }

        /// <summary>
        /// 退货比例
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        #region
        /// <summary>
        /// 判断此商品是否还能支持积分
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string ispoints { get; set; }
        
        /// <summary>
        /// 积分
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal points { get; set; }
        /// <summary>
        /// 订货类型
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string ordertype { get; set; }

        /// <summary>
        /// 是否按销售额考核
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isamt { get; set; }

        /// <summary>
        /// 库存比例
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal navratio { get; set; }
        /// <summary>
        /// 是否在售
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isxs { get; set; }
 
        #endregion

        /// <summary>
        /// 打折标志
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isdis { get; set; }

        /// <summary>
        /// 商户端价格
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string shopprice { get; set; }

        /// <summary>
        /// 设置销售模式
        /// 0标准 1预售 2会员 3会员预售
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int salemode { get; set; }
    }
}
