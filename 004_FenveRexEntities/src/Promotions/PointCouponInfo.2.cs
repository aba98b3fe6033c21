/*
 * Pairs a points value with a JSON string of coupons, which listCoupons exposes as a list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace FenveRex.Entities.Promotions
{
    /// <summary>
    /// 积分换购里面优惠券集合
    /// </summary>
    public class PointCouponInfo
    {
        public decimal points { get; set; }
        public string coupons { get; set; }
        /// <summary>
        /// 发行优惠券集合
        /// </summary>
        public IList<RechargeGiftCoupons> listCoupons
        {
            get
            {
                // Parsed afresh on every read, so changes to the returned list never reach
                // coupons. A null or empty coupons string yields null, not an empty list.
                if (string.IsNullOrEmpty(coupons)) return null;
                return JsonConvert.DeserializeObject<IList<RechargeGiftCoupons>>(coupons);
            }
        }
    }
}
