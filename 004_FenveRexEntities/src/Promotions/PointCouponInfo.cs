/*
 * Pairs a points value with coupons stored as a JSON string.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenveRex.Entities.Promotions
{
    public class PointCouponInfo
    {
        public decimal points { get; set; }
        public string coupons { get; set; }

        public IList<RechargeGiftCoupons> listCoupons {
            get {
                if (string.IsNullOrEmpty(coupons))
                {
                    return null;
                }
                // Parses coupons on every read, returning null for a null or empty string. Each
                // read builds a new list, so edits to it are not written back to coupons, and
                // malformed JSON makes Json.NET throw.
                return JsonConvert.DeserializeObject<IList<RechargeGiftCoupons>>(this.coupons);
            }
        }
    }
}
