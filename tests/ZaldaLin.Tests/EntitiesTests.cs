using System.Collections.Generic;
using FenveRex.Entities.Promotions;
using Xunit;

namespace ZaldaLin.Tests
{
    public class EntitiesTests
    {
        // 指定大类 coupons (DataReceive.CashByCoupons, limittype 2) take goods whose catno lies under
        // one of the coupon's categories; other goods and coupons without categories do not count.
        [Fact]
        public void CouponCategoryMatchesGoodsUnderItsCategoryOnly()
        {
            var coupon = new CouponItemInfo { limittype = 2, catnos = new List<string> { "01", "0302" } };
            Assert.True(coupon.IsCanUseCat("0105"));
            Assert.True(coupon.IsCanUseCat("030201"));
            Assert.False(coupon.IsCanUseCat("0301"));
            Assert.False(coupon.IsCanUseCat(""));
            Assert.False(new CouponItemInfo().IsCanUseCat("0105"));
        }
    }
}
