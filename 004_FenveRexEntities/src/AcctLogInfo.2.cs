using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// One log row per shop, store and business date, since those three are the key fields. Unlike
	/// most entities here, it is not marked Serializable.
	/// </summary>
	[TableName("hnerp_acctlog")]
	public class AcctLogInfo
	{
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime opdate { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public DateTime busidate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string flag { get; set; }
	    public AcctLogInfo()
		{
		}
	}
}
