using FenveRex.Core;

namespace FenveRex.Entities
{
	/// <summary>
	/// The key is receiptid plus rowno, matching the increment key of the receipt header. receiptno
	/// is a plain column copied from the header and is not part of the key. Besides prices, this
	/// line carries a full set of goods attributes: barcode, spec, unit, pack ratio, scale code and
	/// shelf-life days. A receipt can therefore describe goods that do not exist yet. makedate is
	/// stored as text, so no date format is enforced here. Quantities and prices default to zero,
	/// and a zero giftqty simply means no gift items. packratio converts between purchase and sale
	/// units. For example, a packratio of 12 means one purchase unit is 12 sale units, so qty 2 in
	/// purchase units stands for 24 sale units.
	/// </summary>
	[TableName("hnerp_newimportdetail")]
	public class NewImportDetailInfo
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
        /// 商品名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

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
		/// 采购数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal qty { get; set; }

		/// <summary>
		/// 赠品数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal giftqty { get; set; }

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
		/// 品牌ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int brandid { get; set; }

		/// <summary>
		/// 品牌编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string brandno { get; set; }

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
		/// 促销价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal saleprice { get; set; }

		/// <summary>
		/// 批发价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal psprice { get; set; }

		/// <summary>
		/// 内销税率
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal intaxratio { get; set; }

		/// <summary>
		/// 采购税率
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal outtaxratio { get; set; }

		/// <summary>
		/// 生产日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string makedate { get; set; }

		/// <summary>
		/// 品鉴折扣
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal pinprice { get; set; }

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
		/// 单号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string receiptno { get; set; }

		/// <summary>
		/// 采购比
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal packratio { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        /// <summary>
        /// 货号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string model { get; set; }

        /// <summary>
        /// 销售单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string saleunit { get; set; }

        /// <summary>
        /// 采购单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string packunit { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string grade { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string parea { get; set; }

        /// <summary>
        /// 是否计重
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isweight { get; set; }

        /// <summary>
        /// 电子秤编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string plu { get; set; }

        /// <summary>
        /// 积分商品
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ispoints { get; set; }

        /// <summary>
        /// 退货比
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        /// <summary>
        /// 留样天数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int validdays { get; set; }

    }
}
