namespace FenveRex.Entities
{
	/// <summary>
	/// Plain data holder with no table mapping; filever is a plain int.
	/// </summary>
	public class SetFilesInfo
	{
		public string filename { get; set; }
		public int filever { get; set; }
		public string subdir { get; set; }
	}
}
