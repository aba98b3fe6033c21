using System;
namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银机异常日志
	/// </summary>
	public class pyAbnormal
	{
		/// <summary>
		/// 异常时间
		/// </summary>
		public DateTime operdate { get; set; }
		/// <summary>
		/// 收银员编号
		/// </summary>
		public string cashiercode { get; set; }
		/// <summary>
		/// 业务类型
		/// </summary>
		public string opertype { get; set; }
		/// <summary>
		/// 金额
		/// </summary>
		public decimal money { get; set; }
		/// <summary>
		/// 操作员
		/// </summary>
		public string other1 { get; set; }
        /// <summary>
        /// Receipt number and item involved in the abnormal event, with a quantity.
        /// </summary>
        public string sheetcode { get; set; }
        public string itemcode { get; set; }
        public decimal num1 { get; set; }
        /// <summary>
        /// 已处理
        /// </summary>
        public int processed { get; set; }
        /// <summary>
        /// Shop and store the log entry belongs to.
        /// </summary>
        public int shopid { get; set; }
        public int storeid { get; set; }
    }
}
