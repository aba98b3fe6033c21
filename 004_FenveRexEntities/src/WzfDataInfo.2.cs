using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    /// <summary>
    /// 无纸付记录对象类
    /// </summary>
    [TableName("hnerp_wzfdata")]
    public class WzfDataInfo
    {
        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int storeid { get; set; }
        /// <summary>
        /// 机器号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string posno { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string opid { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string zfmode { get; set; }
        /// <summary>
        /// 51ID
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string authcode { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string retailno { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string out_trade_no { get; set; }
        /// <summary>
        /// 扫描类型
        /// BAR_CODE（扫条码）WX_JS（微信公众号支付）
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string scene { get; set; }
        /// <summary>
        /// 总额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal total_amt { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string status { get; set; }
        /// <summary>
        /// 结果集
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string msg { get; set; }
        /// <summary>
        /// 录入时间
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime updatedate { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string tranno { get; set; }
        /// <summary>
        /// 通道号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string channel { get; set; }
        /// <summary>
        /// 查询方式
        /// </summary>
        public string querymode { get; set; }
        /// <summary>
        ///  是否退货
        /// </summary>
        public bool isRefund { get; set; }
        /// <summary>
        /// 无纸付记录号
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int id { get; set; }
        /// <summary>
        /// 标识
        /// 0:正常，1:已处理
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int flag { get; set; }
        /// <summary>
        /// 原始订单号
        /// </summary>
        public string org_out_trade_no { get; set; }

        /// <summary>
        /// 单据数据
        /// </summary>
        public IList<RetailInfo> retaildata { get; set; }

        /// <summary>
        ///重试次数
        /// </summary>
        public int retrycount { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string sxf_deviceno { get; set; }
    }
}
