namespace FenveRex.Entities
{
	/// <summary>
	/// TagId is key and increment field; OrderCount and OrderTotalAmount are stored columns, not
	/// computed here.
	/// </summary>
	[TableName("aspnet_MemberTags")]
	public class MemberTagInfo
	{
		[FieldType(FieldType.IncrementField)]
		[FieldType(FieldType.KeyField)]
		public int TagId { get; set; }
		[FieldType(FieldType.CommonField)]
		public string TagName { get; set; }
		[FieldType(FieldType.CommonField)]
		public int OrderCount { get; set; }

		[FieldType(FieldType.CommonField)]
		public decimal OrderTotalAmount { get; set; }

    }
}
