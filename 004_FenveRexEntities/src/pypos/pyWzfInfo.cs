/*
 * Carries one payment record's fields: authorization code, refund marker, amount, terminal and
 * operator codes, retail and trade numbers, goods detail, signature and branch.
 */
using System;

namespace FenveRex.Entities.pypos
{
    /// <summary>
    /// 微商付微店对象
    /// </summary>
    public class pyWzfInfo
    {
        public string secretkey { get; set; }
        public string authcode { get; set; }
        public string isrefund { get; set; }
        public decimal amt { get; set; }
        public string poscode { get; set; }
        public string opercode { get; set; }
        public string retailno { get; set; }
        /// <summary>
        /// paydate is a DateTime, so it reads DateTime.MinValue when never set.
        /// </summary>
        public DateTime paydate { get; set; }
        public string out_trade_no { get; set; }
        public string goodsdetail { get; set; }
        public string sign { get; set; }
        public string branchcode { get; set; }
        public string tranno { get; set; }
        public string wzfid { get; set; }
    }
}
