namespace FenveRex.Entities
{
	/// <summary>
	/// Plain data holder; amt is a decimal and is 0 when not set.
	/// </summary>
	public class SoundInfo
	{
		/// <summary>
		/// 启动，收款，会员卡，撤销，退款
		/// </summary>
		public string soundtype { get; set; }

		public decimal amt { get; set; }

	}
}
