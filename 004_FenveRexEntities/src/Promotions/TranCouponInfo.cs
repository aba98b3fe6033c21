/*
 * Pairs an amt and an isDmExcluded flag with coupons stored as JSON. listCoupons decodes it the
 * same way PointCouponInfo does: null when empty, and a new list on every read.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenveRex.Entities.Promotions
{
    public class TranCouponInfo
    {
        public decimal amt { get; set; }
        public bool isDmExcluded { get; set; }
        public string coupons { set; get; }

        public IList<RechargeGiftCoupons> listCoupons {
            get {
                if (string.IsNullOrEmpty(coupons))
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<IList<RechargeGiftCoupons>>(this.coupons);
            }
        }
    }
}
