/*
 * Pairs an amount and the isDmExcluded flag with a JSON coupon string that listCoupons parses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FenveRex.Entities.Promotions
{
    /// <summary>
    /// 交易券
    /// </summary>
    public class TranCouponInfo
    {
        public decimal amt { get; set; }
        public bool isDmExcluded { get; set; }
        public string coupons { get; set; }
        public IList<RechargeGiftCoupons> listCoupons { get {
            // Returns null when coupons is null or empty; otherwise it returns a new list parsed
            // on every read.
            if (string.IsNullOrEmpty(coupons)) return null;
            return JsonConvert.DeserializeObject<IList<RechargeGiftCoupons>>(coupons);
        } }
    }
}
