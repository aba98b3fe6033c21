/*
 * Defines two plain classes and no enum: a name and wxtype string pair, and a couponid with an int
 * count.
 */
using FenveRex.Entities;

namespace FenveRex.Entities
{
    public class WXMsgPart
    {
        public string name { set; get; }
        public string wxtype { set; get; }
    }
    public class CouponIds
    {
        public int couponid { get; set; }
        public int count { get; set; }
    }
}
