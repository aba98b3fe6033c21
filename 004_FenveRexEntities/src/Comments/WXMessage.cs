using FenveRex.Entities.Members;

namespace FenveRex.Entities.Comments
{
    /// <summary>
    /// Data for a message sent to a member. Every amount, points and time value is a preformatted
    /// string, not a number.
    /// </summary>
    public class WXMessage
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public int storeid { get; set; }

        /// <summary>
        /// The member the message is about. Its fields come from the Members namespace.
        /// </summary>
        public MemberInfo User { get; set; }

        /// <summary>
        /// Kind of message. It is free text, and no set of allowed values is defined in this class.
        /// </summary>
        public string messageType { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string shopname { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public string points { get; set; }

        /// <summary>
        /// 消息首行
        /// </summary>
        public string first { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public string amt { get; set; }

        // 交易日期
        public string trantime { get; set; }

        /// <summary>
        /// 单据号
        /// </summary>
        public string receiptno { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string paymode { get; set; }

        /// <summary>
        /// 储值卡余额
        /// </summary>
        public string bamt { get; set; }

    }
}
