namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// pyVipInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>	
	public class pyVipInfo
	{
		/// <summary>
		/// IC卡号
		/// </summary>
		public string idcard {get;set;}
		/// <summary>
		/// IC卡类型
		/// </summary>
		public string type {get;set;}
		/// <summary>
		/// 姓名
		/// </summary>
		public string name {get;set;}
        /// <summary>
        /// IC卡使用次数
        /// </summary>
        public int usenum { get; set; }
        /// <summary>
        /// 状态标志 0-禁用   1-启用
        /// </summary>
        public string cardstatus {get;set;}
		/// <summary>
		/// 开始日期
		/// </summary>
		public string begindate {get;set;}
		/// <summary>
		/// 结束日期
		/// </summary>
		public string enddate {get;set;}
		/// <summary>
        /// 机上可用积分   IC卡的积分值
		/// </summary>
		public decimal integral {get;set;}
		/// <summary>
		/// 条码
		/// </summary>
		public string idnumber {get;set;}
		/// <summary>
		/// 储值卡使用余额  储值卡余额  储值类型的IC卡内的储值金额
		/// </summary>
		public decimal resultamt {get;set;}
		/// <summary>
		/// 累计消费金额  IC卡历史总消费金额
		/// </summary>
		public decimal accconsumeamt {get;set;}
        /// <summary>
        /// 已兑积分  IC卡使用过的积分值
        /// </summary>
        public decimal decintegral { get; set; }
        /// <summary>
        /// 积分卡编号
        /// </summary>
        public string cardlsno { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string tel { get; set; }
        /// <summary>
        /// 储值卡备注
        /// </summary>
        public string other2 { get; set; }
        /// <summary>
        /// Birth date kept as a string, like begindate and enddate.
        /// </summary>
        public string birthdate { get; set; }
    }
}
