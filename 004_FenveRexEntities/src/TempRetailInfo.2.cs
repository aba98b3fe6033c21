using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 临时零售对象类(记录零挂,消费未拿货的商品)
    /// </summary>
    [TableName("hnerp_tempretail")]
    [Serializable]
    public class TempRetailInfo
    {
        /// <summary>
        /// 行号
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int rowno { get; set; }
        /// <summary>
        /// 零售单号
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public string retailno { get; set; }
        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int storeid { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 货品内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// 货品编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 零售数量
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal qty { get; set; }

        /// <summary>
        /// 当前进货价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal costprice { get; set; }

        /// <summary>
        /// 销售退货比例
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        /// <summary>
        /// 零售单价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal price { get; set; }


        /// <summary>
        /// 会员价格
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal retailprice { get; set; }


        /// <summary>
        /// 销项税率
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal taxratio { get; set; }


        /// <summary>
        /// 零售总额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal amt { get; set; }

        /// <summary>
        /// 折后价 (应收额)
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal disamt { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal discount { get; set; }

        /// <summary>
        /// 收银员内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 营业员内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int salerid { get; set; }


        /// <summary>
        /// 收银员编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string operatorno { get; set; }

        /// <summary>
        /// 营业员编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string salerno { get; set; }

        /// <summary>
        /// 会员卡内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int cardid { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string cardno { get; set; }

        /// <summary>
        /// 机器编号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string posno { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        /// <summary>
        /// 业务标志
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string busiflag { get; set; }

        /// <summary>
        /// 第几次零售
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int classseq { get; set; }

        /// <summary>
        /// 是否分享折扣 1支付宝返利/2微信返利
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int disflag { get; set; }

        /// <summary>
        /// 是否赠送积分
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isdm { get; set; }

        /// <summary>
        /// 订单日志号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int orderid { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int navid { get; set; }

        /// <summary>
        /// 柜组类型
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string goodstype { get; set; }

        /// <summary>
        /// 柜组内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 柜组编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 经营部门内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// 经营部门编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 经营模式
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int salemode { get; set; }

        /// <summary>
        /// 供应商内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 是否需要库存
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isstock { get; set; }

        /// <summary>
        /// 套餐商品号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int subgid { get; set; }

        /// <summary>
        /// 套餐数量
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal subqty { get; set; }

        /// <summary>
        /// 是否套餐
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isget { get; set; }
    }
}
