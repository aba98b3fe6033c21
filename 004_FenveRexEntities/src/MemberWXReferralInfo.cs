namespace FenveRex.Entities
{
	/// <summary>
	/// Id is key and increment field; OpenId and ReferralUserId carry no key mark.
	/// </summary>
	[TableName("aspnet_MemberWXReferral")]
	public class MemberWXReferralInfo
	{
		/// <summary>
		/// Id
		/// </summary>
		[FieldType(FieldType.KeyField)]
		[FieldType(FieldType.IncrementField)]
		public int Id { get; set; }
		/// <summary>
		/// OpenId
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string OpenId { get; set; }
		/// <summary>
		/// ReferralUserId
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public int ReferralUserId { get; set; }

	}
}
