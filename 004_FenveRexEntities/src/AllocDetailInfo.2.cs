/*
 * Holds one detail row of an allocation for the hnerp_allocdetail table. allocid and rowno both
 * carry the KeyField marker, so the pair identifies a row. Here allocid has no IncrementField
 * marker, while AllocInfo marks its allocid as both key and increment. The remaining properties
 * are CommonField values for goods, category, department and prices.
 */
using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// 调拨单明细信息实体
	/// </summary>
	[TableName("hnerp_allocdetail")]
    [Serializable]
	public class AllocDetailInfo
	{
        /// <summary>
        /// catno, deptno and goodsno are string codes stored beside the int ids catid, deptid and
        /// gid.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int deptid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string deptno { set; get; }
		[FieldType(FieldType.CommonField)]
		[FieldType(FieldType.CommonField)]
		public int catid { set; get; }
		[FieldType(FieldType.CommonField)]
		public int shopid { set; get; }
		[FieldType(FieldType.CommonField)]
		public string goodsno { set; get; }
		/// <summary>
		/// allocno is the text number kept beside the integer allocid key; nothing in the class
		/// keeps the two in step.
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string allocno { set; get; }
		/// <summary>
		/// 调拨单号
		/// </summary>
		[FieldType(FieldType.KeyField)]
		public int allocid { set; get; }
		/// <summary>
		/// 明细顺序号
		/// </summary>
		[FieldType(FieldType.KeyField)]
		public int rowno { set; get; }
		/// <summary>
		/// 商品ID
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public int gid { set; get; }
		/// <summary>
		/// 数量
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal qty { set; get; }
		/// <summary>
		/// 单价
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal price { set; get; }
		/// <summary>
		/// 进价
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal costprice { set; get; }
		/// <summary>
		/// 零售价
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal retailprice { set; get; }
		/// <summary>
		/// 折扣零售价
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal dretailprice { set; get; }
		/// <summary>
		/// 税率
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public decimal taxratio { set; get; }
		/// <summary>
		/// 申请单号
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string reqid { set; get; }
		/// <summary>
		/// 明细备注
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string detailremark { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
	}
}
