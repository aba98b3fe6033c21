using System;

namespace FenveRex.Entities.Members
{
    /// <summary>
    /// 会员资金明细, posted to the card server (SaveRetailBalance); not stored locally.
    /// </summary>
    public class BalanceDetailInfo
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public DateTime TradeDate { get; set; }
        public TradeTypes TradeType { get; set; }
        public decimal? Income { get; set; }
        public decimal? Expenses { get; set; }
        public decimal Balance { get; set; }
        public string InpourId { get; set; }
        public string storeno { get; set; }
        public int shopid { get; set; }
        public int storeid { get; set; }
        public string receiptno { get; set; }
        public string posno { get; set; }
        public int opid { get; set; }
        public string cardno { get; set; }
        public decimal presentamt { get; set; }
        public int giftid { get; set; }
        public string paymode { get; set; }
    }

    /// <summary>
    /// 资金交易类型 (names in BalanceDetailInfo_UnAudit.TradeTypeName)
    /// </summary>
    public enum TradeTypes
    {
        SelfhelpInpour,//充值
        BackgroundAddmoney,//后台加款
        Consume,//消费
        DrawRequest,//提现
        RefundOrder,//订单退款
        ReferralDeduct,//推荐人提成
        ReturnOrder,//订单退货退款
        Commission,//推广佣金转入
        RechargeGift,//充值赠送
        Deduction,//扣款
        退货,
        储值
    }
}
