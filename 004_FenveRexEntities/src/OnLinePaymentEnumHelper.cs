using System;
using FenveRex.Entities;
using System.Reflection;
using System.ComponentModel;

namespace FenveRex.Entities
{
	public class OnLinePaymentEnumHelper
	{
		/// <summary>
		/// A value Convert.ToInt32 cannot convert, or one naming no OnLinePayment member, throws
		/// inside GetDescription and ends in "未知" through its catch.
		/// </summary>
		public static string GetOnLinePaymentDescription(object v)
		{
			return OnLinePaymentEnumHelper.GetDescription(typeof(OnLinePayment), v);
		}

		private static string GetDescription(Type t, object v)
		{
			try
			{
				DescriptionAttribute[] objs = (DescriptionAttribute[])t.GetField(OnLinePaymentEnumHelper.GetName(t, v)).GetCustomAttributes(typeof(DescriptionAttribute), false);
				return objs.Length > 0 ? objs[0].Description : OnLinePaymentEnumHelper.GetName(t, v);
			}
			catch
			{
				return "未知";
			}
		}

		private static string GetName(Type t, object v)
		{
			try
			{
				return Enum.GetName(t, Convert.ToInt32(v));
			}
			catch
			{
				return "未知";
			}
		}
	}
}
