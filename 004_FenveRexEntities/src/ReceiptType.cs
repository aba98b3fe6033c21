using System;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
    /// <summary>
    /// 单据类型
    /// </summary>
    [Serializable()]
    public class ReceiptType
    {
        /// <summary>
        /// Describes where a receipt kind lives: the master table, the detail table and the column
        /// names used to find a receipt number in them.
        /// </summary>
        public ReceiptType()
        { }

        /// <summary>
        /// 主表
        /// </summary>
        public string masterName { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string receiptIdName { get; set; }
        /// <summary>
        /// 详情表
        /// </summary>
        public string detailName { get; set; }
        /// <summary>
        /// 单据列名
        /// </summary>
        public string receiptnoColName { get; set; }

        /// <summary>
        /// 业务类型 1.收货单 2.订货单 3.调出单 4.调入单 5 报损单 6.报溢单 7.盘点单 8.零售单 9.调价单 10.付款单 11.收款单。12.退货单
        /// </summary>
        public string busitype { get; set; }

        /// <summary>
        /// Layout used when this receipt kind is shown or printed; nothing here checks that the
        /// name exists.
        /// </summary>
        public string layoutName { get; set; }
    }
    /// <summary>
    /// 报表文本
    /// </summary>
    public class ReportText
    {
        /// <summary>
        /// Initialised to empty strings so title, subtitle and remark read as "" instead of null
        /// until set; assigning null afterwards is still allowed.
        /// </summary>
        private string _title = "" ;
        private string _subtitle = "";
        private string _remark = "";
        public ReportText()
        { }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get { return _title; } set { _title = value; } }
        /// <summary>
        /// 表名
        /// </summary>
        public string subtitle { get { return _subtitle; } set { _subtitle = value; } }
        /// <summary>
        /// 备忘录
        /// </summary>
        public string remark { get { return _remark; } set { _remark = value; } }
    }
}
