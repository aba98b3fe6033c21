using FenveRex.Core;

namespace FenveRex.Entities
{
	/// <summary>
	/// The key spans rowno, orderid and orderno together, so a line is found only when all three
	/// match its order header. orderno here must stay equal to the header's unique order number.
	/// Changing the number on the header alone would orphan its lines.
	/// </summary>
	[TableName("hnerp_orderdetail")]
	public class ImportOrderDetailInfo
	{
		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 明细序号
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int rowno { get; set; }

		/// <summary>
		/// 订单ID
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int orderid { get; set; }

		/// <summary>
		/// 订单单号
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public string orderno { get; set; }

		/// <summary>
		/// 商品ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int gid { get; set; }

		/// <summary>
		/// 商品的编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string goodsno { get; set; }

		/// <summary>
		/// 类别编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string catno { get; set; }

		/// <summary>
		/// 类别ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int catid { get; set; }

		/// <summary>
		/// 数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal qty { get; set; }

		/// <summary>
		/// 赠送数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal giftqty { get; set; }

		/// <summary>
		/// 配货数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal aqty { get; set; }

		/// <summary>
		/// 配送赠品
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal agiftqty { get; set; }

		/// <summary>
		/// 价格
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal price { get; set; }

		/// <summary>
		/// 零售价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal retailprice { get; set; }

		/// <summary>
		/// 税率
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal taxratio { get; set; }

		/// <summary>
		/// 品鉴折扣
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal pinprice { get; set; }

		/// <summary>
		/// 会员价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal memberprice { get; set; }

		/// <summary>
		/// 明细备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string detailremark { get; set; }

		/// <summary>
		/// 柜组
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int deptid { get; set; }

		/// <summary>
		/// 柜组编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string deptno { get; set; }

		/// <summary>
		/// 采购比
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal packratio { get; set; }
	}
}
