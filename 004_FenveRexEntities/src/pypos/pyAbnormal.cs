/*
 * Holds one pyAbnormal record: operation date, cashier code, operation type, money, sheet and item
 * codes, num1, an int processed marker, and shop, store and remark.
 */
using System;
namespace FenveRex.Entities.pypos
{
	public  class pyAbnormal
	{
		public System.DateTime operdate
		{
			get;
			set;
		}

		public string cashiercode
		{
			get;
			set;
		}

		public string opertype
		{
			get;
			set;
		}

		public decimal money
		{
			get;
			set;
		}

		public string other1
		{
			get;
			set;
		}

		public string sheetcode
		{
			get;
			set;
		}

		public string itemcode
		{
			get;
			set;
		}

		public decimal num1
		{
			get;
			set;
		}

		public int processed
		{
			get;
			set;
		}
		public int shopid { get; set; }
        public int storeid { get; set; }
		public string remark { get; set; }

    }
}
