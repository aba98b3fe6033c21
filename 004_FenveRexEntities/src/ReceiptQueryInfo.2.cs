namespace FenveRex.Entities
{
    /// <summary>
    /// 单据查询条件信息
    /// </summary>
    public class ReceiptQueryInfo
    {
        /// <summary>
        /// 默认查询条件
        /// </summary>
        public string defaultWhere { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string receipttype { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string sdate { get; set; }
        /// <summary>
        /// 截至日期
        /// </summary>
        public string edate { get; set; }
        /// <summary>
        /// 是否审核日期
        /// </summary>
        public bool isAuditDate { get; set; }
        /// <summary>
        /// 状态(ALL表示全部)
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 单据号
        /// </summary>
        public string receiptno { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int vendorid { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int custid { get; set; }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public int storeid { get; set; }
        /// <summary>
        /// 发票号
        /// </summary>
        public string invoiceno { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string goodsnos { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcodes { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string goodsname { get; set; }
        /// <summary>
        /// 目标仓库ID
        /// </summary>
        public int deststoreid { get; set; }
    }
}
