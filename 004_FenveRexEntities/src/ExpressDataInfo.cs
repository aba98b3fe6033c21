namespace FenveRex.Entities {
	/// <summary>
	/// Plain data holder with no table mapping; all three fields are strings.
	/// </summary>
	public class ExpressDataInfo {
		/// <summary>
		/// 物流公司编号
		/// </summary>
		public string CompanyCode { get; set; }

		/// <summary>
		/// 物流号
		/// </summary>
		public string ExpressNumber { get; set; }

		/// <summary>
		/// 物流详情
		/// </summary>
		public string DataContent { get; set; }

	}
}
