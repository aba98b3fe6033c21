using FenveRex.Core;

namespace FenveRex.Entities
{
	/// <summary>
	/// 同款记录
	/// </summary>
	[TableName("hnerp_goodsdetail")]
	public class GoodsDetailInfo
	{
		/// <summary>
		/// 商家
		/// </summary>
		[FieldType(FieldType.KeyField), FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 门店
		/// </summary>
		[FieldType(FieldType.KeyField), FieldType(FieldType.CommonField)]
		public int storeid { get; set; }

		/// <summary>
		/// 商品ID
		/// </summary>
		[FieldType(FieldType.KeyField), FieldType(FieldType.CommonField)]
		public int gid { get; set; }

		/// <summary>
		/// 业务类型
		/// </summary>
		[FieldType(FieldType.KeyField), FieldType(FieldType.CommonField)]
		public string busitype { get; set; }

		/// <summary>
		/// 业务日期
		/// </summary>		
		[FieldType(FieldType.KeyField), FieldType(FieldType.CommonField)]
		public string busidate { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal qty { get; set; }

		/// <summary>
		/// 金额
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal amt { get; set; }
		/// <summary>
		/// 操作类型
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string optype { get; set; }
	}
}
