namespace FenveRex.Entities
{
	/// <summary>
	/// TagID is key and increment field; TagName carries no key mark.
	/// </summary>
	[TableName("FenveRex_Tags")]
	public class TagInfo
	{
		[FieldType(FieldType.KeyField)]
		[FieldType(FieldType.IncrementField)]
		public int TagID { get; set; }
        [FieldType(FieldType.CommonField)]
        public string TagName { get; set; }
	}
}
