using FenveRex.Core;

namespace FenveRex.Entities
{
	/// <summary>
	/// Each row is keyed by receiptid plus rowno, so rowno only has to be unique within one batch.
	/// shopid, gid and vendorid are ordinary columns, not part of the key. The same goods may
	/// therefore appear on several rows of a batch, and identical rowno values in different batches
	/// do not collide.
	/// </summary>
	[TableName("hnerp_goodsauth_detail")]
	public class Goods_AuthDetailInfo
	{
		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 明细ID
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int rowno { get; set; }

		/// <summary>
		/// 批次号
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int receiptid { get; set; }

		/// <summary>
		/// 商品ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int gid { get; set; }

		/// <summary>
		/// 进货价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal price { get; set; }

		/// <summary>
		/// 售价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal retailprice { get; set; }

		/// <summary>
		/// 会员价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal memberprice { get; set; }

		/// <summary>
		/// 备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string detailremark { get; set; }

		/// <summary>
		/// 编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string goodsno { get; set; }

		/// <summary>
		/// 供应商
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int vendorid { get; set; }

		/// <summary>
		/// 供应商编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string vendorno { get; set; }
	}
}
