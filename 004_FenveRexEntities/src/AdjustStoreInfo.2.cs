using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Links one adjustment to one store. adjustid and storeid together are the key, so each store
	/// appears once per adjustment.
	/// </summary>
	[TableName("hnerp_adjuststores")]
	public class AdjustStoreInfo
	{
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int adjustid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string adjustno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }
	    public AdjustStoreInfo()
		{
		}
	}
}
