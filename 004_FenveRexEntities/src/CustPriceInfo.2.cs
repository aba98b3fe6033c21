using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Price of one goods item for one customer. custid and gid together are the key, so each pair
	/// has one row. shopid is a plain field, and an unset lastdate reads as DateTime.MinValue.
	/// </summary>
	[TableName("hnerp_custprice")]
	public class CustPriceInfo
	{
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int custid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal lastprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal hprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal lprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime lastdate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }
		public CustPriceInfo()
		{
		}
	}
}
