namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 商品交易销售情况
	/// </summary>
	public class pyRetailInfo
	{
		/// <summary>
		/// 商品序列号：YYSSSSCCCC，YY：年份，SSSS：四位门店编码，CCCC: 四位顺序流水号
		/// </summary>
		public string num3 { get; set; }
		/// <summary>
		/// 商品编号
		/// </summary>
		public string itemnum { get; set; }
		/// <summary>
		/// 交易单号
		/// </summary>
        public int messageid { get; set; }
		/// <summary>
		/// Row id of the item line.
		/// </summary>
		public int iid { get; set; }
        /// <summary>
        /// 零售单号或退货单号
        /// </summary>
        public string idnum { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string branchcode { get; set; }
		/// <summary>
		/// 商品编码
		/// </summary>
		public string itemcode { get; set; }
		/// <summary>
		/// 品名
		/// </summary>
		public string item_name { get; set; }
		/// <summary>
		/// 原价
		/// </summary>
		public decimal yprice { get; set; }
		/// <summary>
		/// 售价
		/// </summary>
		public decimal rprice { get; set; }
		/// <summary>
		/// 销售数量
		/// </summary>
		public decimal rqty { get; set; }
		/// <summary>
		/// 销售金额
		/// </summary>
		public decimal rmoney { get; set; }
		/// <summary>
		/// 销售方式
		/// </summary>
		public string sellway { get; set; }
		/// <summary>
		/// 操作员编码
		/// </summary>
		public string opercode { get; set; }
		/// <summary>
		/// 收银员编码
		/// </summary>
		public string saleopercode { get; set; }
		/// <summary>
		/// 机台号
		/// </summary>
		public string countercode { get; set; }
		/// <summary>
		/// 收银日期
		/// </summary>
		public string operdate { get; set; }
		/// <summary>
		/// 班次
		/// </summary>
		public string shiftno { get; set; }
		/// <summary>
		/// 标识：该商品是否参加促销活动
		/// 要求所有参加了整单扣率的商品该标识 
		/// 都标识为 1 （标识未1 的商品退货可以退）
		/// </summary>
		public string yhflag { get; set; }
		/// <summary>
		/// 标识：计算自己分摊金额
		/// </summary>
        public decimal prefamt { get; set; }
        /// <summary>
        /// 商品标准码
        /// </summary>
        public string item_subno { get; set; }
        /// <summary>
        /// 结算机号
        /// </summary>
        public string poscode { get; set; }
        /// <summary>
        /// 商品计价标识
        /// </summary> 
        public string item_flag { get; set; }
        /// <summary>
        /// 计算位数
        /// </summary>
        public string dec_acc { get; set; }
        /// <summary>
        /// 商品标签
        /// </summary>
        public string spec_flag_bak { get; set; }
        /// <summary>
        /// vip价格标识
        /// </summary>
        public string vip_price_show { get; set; }
        /// <summary>
        /// 促销标识
        /// </summary>
        public string pro_flag { get; set; }
	}
}
