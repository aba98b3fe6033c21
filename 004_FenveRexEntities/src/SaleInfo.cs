using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Sale header in hnerp_sale. The database assigns saleid on insert and saleno must be unique;
    /// the lines in hnerp_saledetail join on saleid.
    /// </summary>
    [TableName("hnerp_sale")]
    public class SaleInfo
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 销售ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int saleid { get; set; }
        /// <summary>
        /// 销售单号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string saleno { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }
        /// <summary>
        /// 按单号销售
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int orderid { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int custid { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string custno { get; set; }
        /// <summary>
        /// 入库时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        /// <summary>
        /// 营业员
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        /// <summary>
        /// 审核标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int aopid { get; set; }
        /// <summary>
        /// 隔日账务时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string checkdate { get; set; }
        /// <summary>
        /// 账务校对标志
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ischeck { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }
        /// <summary>
        /// 收货金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }
        /// <summary>
        /// 账务校对金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal checkamt { get; set; }
        /// <summary>
        /// 账务校对方式
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string checkway { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// Text order number kept beside orderid.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string orderno { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }
    }
}
