using System;

namespace FenveRex.Entities.Members
{
    /// <summary>
    /// 会员积分明细, returned with a sale for the card server; not stored locally.
    /// </summary>
    public class PointDetailInfo
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string cardno { get; set; }
        public DateTime TradeDate { get; set; }
        public PointTradeType TradeType { get; set; }
        public int Increased { get; set; }//本次积分
        public int Points { get; set; }//积分余额
        public decimal camt { get; set; }//累计积分的消费金额
        public decimal disamt { get; set; }
        public string Remark { get; set; }
        public int shopid { get; set; }
        public int storeid { get; set; }
        public string storeno { get; set; }
        public string posno { get; set; }
        public string receiptno { get; set; }
        public int opid { get; set; }
    }

    public enum PointTradeType
    {
        Consume//消费积分
    }
}
