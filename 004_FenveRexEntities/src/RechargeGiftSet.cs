using System.Collections.Generic;

namespace FenveRex.Entities {
	public class RechargeGiftCoupons {
		public int couponid { get; set; }
		public int count { get; set; }
	}
    public class RechargeGiftSet
    {
		public decimal presentamt { get; set; }
		public int times { get; set; }

		public int startmonth { get; set; }
		/// <summary>
		/// Holds coupon id and count pairs, and is null unless set.
		/// </summary>
		public IList<RechargeGiftCoupons> couponids { get; set; }

	}
}
