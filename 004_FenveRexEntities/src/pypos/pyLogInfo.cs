namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银机的操作记录
	/// </summary>
	public class pyLogInfo
	{
		/// <summary>
		/// 机号
		/// </summary>
		public string countercode { get; set; }
		/// <summary>
		/// 收银员编码
		/// </summary>
		public string cashiercode { get; set; }
		/// <summary>
		/// 收银员姓名
		/// </summary>
		public string cashiername { get; set; }
		/// <summary>
		/// 操作时间
		/// </summary>
		public string operdate { get; set; }
		/// <summary>
		/// 操作类型
		/// </summary>
		public string type { get; set; }
		/// <summary>
		/// 备注
		/// </summary>
		public string content { get; set; }
        /// <summary>
        /// Receipt number the operation relates to.
        /// </summary>
        public string idnum { get; set; }
	}
}
