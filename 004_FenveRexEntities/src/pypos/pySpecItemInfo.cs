namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银机特殊价格对象使用的类（整单，折扣，赠送，满减多MIS不用了）
	/// </summary>
	public class pySpecItemInfo
	{
		/// <summary>
		/// 特殊促销价编号
		/// </summary>
		public int idnum { get; set; }
		/// <summary>
		/// 商品编码
		/// </summary>
		public string itemcode { get; set; }
		/// <summary>
		/// 门店编号
		/// </summary>
		public string branchcode { get; set; }
		/// <summary>
		/// 促销类型 1组合促销 2特殊价格促销 3折扣促销 4去零促销( 按3级的方式)5赠品促销 9满减促销(按0级的方式) B满减返现
		/// </summary>
		public string specialtype { get; set; }
		/// <summary>
		/// 排序编码
		/// </summary>
		public string sortid { get; set; }
		/// <summary>
		/// 原价
		/// </summary>
		public decimal yprice { get; set; }
		/// <summary>
		/// 特殊促销价格
		/// </summary>
		public decimal specialprice { get; set; }
		/// <summary>
		/// 第2个商品原价
		/// </summary>
		public decimal yprice1 { get; set; }
		/// <summary>
		/// 第2个商品特殊促销价格
		/// </summary>
		public decimal nprice1 { get; set; }
		/// <summary>
		/// 折扣
		/// </summary>
		public decimal rebate { get; set; }
		/// <summary>
		/// 可销售数量
		/// </summary>
		public decimal saleqty { get; set; }
		/// <summary>
		/// 限购数量
		/// </summary>
		public decimal limtqty { get; set; }
		/// <summary>
		/// 已销售数量
		/// </summary>
		public decimal saledqty { get; set; }
		/// <summary>
		/// 开始日期 yyyyMMdd
		/// </summary>
		public string begindate { get; set; }
		/// <summary>
		/// 结束日期 yyyyMMdd
		/// </summary>
		public string enddate { get; set; }
		/// <summary>
		/// 开始时间 HH:mm:ss
		/// </summary>
		public string begintime { get; set; }
		/// <summary>
		/// 结束时间 HH:mm:ss
		/// </summary>
		public string endtime { get; set; }
		/// <summary>
		/// 执行星期
		/// </summary>
		public string week { get; set; }
		/// <summary>
		/// 备用1
		/// </summary>
		public string other1 { get; set; }
		/// <summary>
		/// 备用2
		/// </summary>
		public string other2 { get; set; }
		/// <summary>
		/// 备用3
		/// </summary>
		public string other3 { get; set; }
		/// <summary>
		/// 赠送商品编号
		/// </summary>
		public string giftitemcode { get; set; }
		/// <summary>
		/// 赠送商品数量
		/// </summary>
		public string giftqty { get; set; }
		/// <summary>
		/// 赠送商品金额
		/// </summary>
		public string giftamt { get; set; }
		/// <summary>
		/// 赠送商品开始日期
		/// </summary>
		public string giftbegindate { get; set; }
		/// <summary>
		/// 赠送商品结束日期
		/// </summary>
		public string giftenddate { get; set; }
		/// <summary>
		/// 修改时间
		/// </summary>
		public string modifydate { get; set; }
		/// <summary>
		/// 上传标志
		/// </summary>
		public string uploadflag { get; set; }
		/// <summary>
		/// 应用于线上标识：0线下; 1线上;2线上线下
		/// </summary>
		public string onlineflag { get; set; }
		/// <summary>
		/// 线上促销类型1:全部应用 2：按指定会员组 3：按指定平台
		/// </summary>
		public string onlinetype { get; set; }
		/// <summary>
		/// Update time kept as a string, like modifydate.
		/// </summary>
		public string updtime { get; set; }
	}
}
