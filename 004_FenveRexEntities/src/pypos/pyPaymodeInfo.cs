namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 交易票据付款方式
	/// </summary>
	public class pyPaymodeInfo
	{ 
		/// <summary>
		/// 支付方式
		/// </summary>
        public string payway { get; set; }
		/// <summary>
		/// 付款方式名称
		/// </summary>
        public string payname { get; set; }
		/// <summary>
        /// 系数（兑换率）
        /// </summary>   
        public decimal rate { get; set; }
		/// <summary>
		/// 备注
		/// </summary> 
        public string remark { get; set; }
		/// <summary>
		/// 已支付
		/// </summary>  
        public string payed { get; set; }
	}
}
