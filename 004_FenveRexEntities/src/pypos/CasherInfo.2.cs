namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银员信息
	/// </summary>
	public class CasherInfo
	{
		/// <summary>
		/// 收银员编码
		/// </summary>
		public string cashiercode { get; set; }
		/// <summary>
		/// 收银员姓名
		/// </summary>
		public string cashiername { get; set; }
		/// <summary>
		/// 密码
		/// </summary>
		public string psw { get; set; }
		/// <summary>
		/// 权限
		/// </summary>
		public string grants { get; set; }
		/// <summary>
		/// 状态
		/// </summary>
		public string status { get; set; }
		/// <summary>
		/// 折扣比例
		/// </summary>
		public string rebatescale { get; set; }
		/// <summary>
		/// Spare fields; num1 is text while num2 is decimal.
		/// </summary>
		public string num1 { get; set; }
		public decimal num2 { get; set; }
		/// <summary>
		/// Spare text fields.
		/// </summary>
		public string other1 { get; set; }
		public string other2 { get; set; }
		/// <summary>
		/// 门店编号
		/// </summary>
		public string branchcode { get; set; }
	}
}
