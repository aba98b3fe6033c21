namespace FenveRex.Entities
{
	/// <summary>
	/// Plain data holder with no table mapping; all three fields are strings.
	/// </summary>
	public class ManageThemeInfo
	{
		/// <summary>
		/// 模板名词
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 模板代码
		/// </summary>
		public string ThemeName { get; set; }
		/// <summary>
		/// 模板Img
		/// </summary>
		public string ThemeImgUrl { get; set; }
	}
}
