namespace FenveRex.Entities
{
	/// <summary>
	/// Plain data holder; no TableName or FieldType attributes map it to a table.
	/// </summary>
	public class RegMobileInfo
	{
		/// <summary>
		/// 分配ID
		/// </summary>
		public string netid { get; set; }

		/// <summary>
		/// 设备序列号
		/// </summary>
		public string serialno { get; set; }

		public string regno { get; set; }
	}
}
