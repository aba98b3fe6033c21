namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银机的商品信息
	/// </summary>
	public class pyItemInfo
	{
		/// <summary>
		/// 商品编码
		/// </summary>
		public string itemcode { get; set; }
		/// <summary>
		/// 商品序列号：YYSSSSCCCC，YY：年份，SSSS：四位门店编码，CCCC: 四位顺序流水号
		/// </summary>
		public string itemnum { get; set; }
		/// <summary>
		/// 商品名称
		/// </summary>
		public string itemname { get; set; }
		/// <summary>
		/// 零售价格
		/// </summary>
		public decimal rprice { get; set; }
		/// <summary>
		/// 商品
		/// </summary>
		public string itemshortname { get; set; }
		/// <summary>
		/// 拼音
		/// </summary>
		public string spell { get; set; }
		/// <summary>
		/// 计量单位
		/// </summary>
		public string unit { get; set; }
		/// <summary>
		/// 包装条码
		/// </summary>
		public string plutare { get; set; }
		/// <summary>
		/// 标识扣率： 0 正常计算扣扣率； 1 不能扣 9 强制扣扣率 2 临时卡扣扣率
		/// </summary>
		public string frontprice { get; set; }
		/// <summary>
		/// 商品类别
		/// </summary>
		public string goodcls { get; set; }
		/// <summary>
		/// VIP价格
		/// </summary>
		public decimal vipprice { get; set; }
		/// <summary>
		/// 进价VIP价2
		/// </summary>
		public decimal vipprice1 { get; set; }
		/// <summary>
		/// 进价VIP价3
		/// </summary>
		public decimal vipprice2 { get; set; }
		/// <summary>
		/// 指定促销价格
		/// </summary>
		public string num3 { get; set; }
		/// <summary>
		/// 商品最低限价 用于收银机价格检查
		/// </summary>
		public decimal lowerprice { get; set; }
		/// <summary>
		/// 是否禁售 int 0 可以销售 1 不能销售
		/// </summary>
		public string disallowed { get; set; }
		/// <summary>
		/// 是否允许采购 int 0 可以采购 1 不能采购
		/// </summary>
		public string purallowed { get; set; }
		/// <summary>
		/// 小类编码(商营)
		/// </summary>
		public string itemclscode { get; set; }
		/// <summary>
		/// 供应商编码
		/// </summary>
		public string mainsupcode { get; set; }
		/// <summary>
		/// 进货价
		/// </summary>
		public decimal iprice { get; set; }
		/// <summary>
		/// 批发价
		/// </summary>
		public decimal wprice { get; set; }
		/// <summary>
		/// 经营方式
		/// </summary>
		public string opercounter { get; set; }
		/// <summary>
		/// 品牌编码
		/// </summary>
		public string brandcode { get; set; }
        /// <summary>
        /// 积分
        /// </summary>
        public decimal integral { get; set; }
        /// <summary>
        /// Integer counter, separate from the decimal integral points above.
        /// </summary>
        public int accumulated { get; set; }
	}
}
