using FenveRex.Core;

namespace FenveRex.Entities
{
    /// <summary>
    /// The key is orderid plus gid, so each goods item may appear only once per customer order.
    /// rowno is an ordinary column that orders the lines and does not make them unique. Adding the
    /// same gid twice to one order collides on the key, so quantities must be merged into the
    /// existing line.
    /// </summary>
    [TableName("hnerp_custorderdetail")]
    public class CustOrderDetailInfo
    {
		/// <summary>
		/// 类别ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int catid { get; set; }

		/// <summary>
		/// 类别编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string catno { get; set; }

		/// <summary>
		/// 订单单号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string orderno { get; set; }

		/// <summary>
		/// 商品的编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string goodsno { get; set; }

		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 订单ID
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int orderid { get; set; }

		/// <summary>
		/// 明细序号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int rowno { get; set; }

		/// <summary>
		/// 商品ID
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public int gid { get; set; }

		/// <summary>
		/// 数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal qty { get; set; }

		/// <summary>
		/// 赠品数量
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
		/// 折扣额
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal disamt { get; set; }

		/// <summary>
		/// 基准成本
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal costprice { get; set; }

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
