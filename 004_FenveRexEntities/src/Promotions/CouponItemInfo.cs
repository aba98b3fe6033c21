using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveRex.Entities.Promotions
{
    /// <summary>
    /// 会员领取的一张优惠券 (from the WX server). limittype: 0 购物满, 1 指定商品 (goodsids),
    /// 2 指定大类 (catnos), 3 指定供应商 (vendorids).
    /// </summary>
    public class CouponItemInfo
    {
        public int CouponId { get; set; }
        public string ticketid { get; set; }//券码
        public decimal Price { get; set; }//面额
        public decimal OrderUseLimit { get; set; }//满多少可用
        public int limittype { get; set; }
        public bool IsDmExcluded { get; set; }//促销商品不可用
        public int timesinday { get; set; }//每天可用次数
        public DateTime? UsedTime { get; set; }
        public string OrderId { get; set; }//使用的小票号
        public IList<int> goodsids { get; set; }
        public IList<string> catnos { get; set; }
        public IList<int> vendorids { get; set; }

        /// <summary>
        /// 指定商品可用
        /// </summary>
        public bool IsCanUse(int gid)
        {
            return goodsids != null && goodsids.Contains(gid);
        }

        /// <summary>
        /// 指定类别可用: the goods' catno lies under one of the coupon's categories.
        /// </summary>
        public bool IsCanUseCat(string catno)
        {
            return catnos != null && !string.IsNullOrEmpty(catno)
                && catnos.Any(c => !string.IsNullOrEmpty(c) && catno.StartsWith(c.Trim()));
        }

        /// <summary>
        /// 指定供应商可用
        /// </summary>
        public bool IsCanUseVendor(int vendorid)
        {
            return vendorids != null && vendorids.Contains(vendorid);
        }
    }

    /// <summary>
    /// 优惠券活动, sent whole to the WX server (WX.SaveCoupon).
    /// </summary>
    public class CouponInfo
    {
    }
}
