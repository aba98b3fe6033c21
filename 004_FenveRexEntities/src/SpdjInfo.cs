namespace FenveRex.Entities
{
	/// <summary>
	/// Plain settings holder with no table mapping; isset starts false and port starts at 0.
	/// </summary>
	public class SpdjInfo
	{
		public bool isset { get; set; }
		public int model { get; set; }
		/// <summary>
		/// ip
		/// </summary>
		public string ip { get; set; }

		/// <summary>
		/// port
		/// </summary>
		public int port { get; set; }

		/// <summary>
		/// 测试坐标X
		/// </summary>
		public int pointx { get; set; }
		/// <summary>
		/// 测试坐标y
		/// </summary>
		public int pointy { get; set; }
	}
}
