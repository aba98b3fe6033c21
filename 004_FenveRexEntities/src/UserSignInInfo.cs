using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// Keyed by UserId alone, so one sign-in row per user.
	/// </summary>
	[TableName("FenveRex_UserSignIn")]
	public class UserSignInInfo
	{
		[FieldType(FieldType.KeyField)]
		public int UserId { get; set; }

		[FieldType(FieldType.CommonField)]
		public DateTime LastSignDate { get; set; }

		[FieldType(FieldType.CommonField)]
		public int ContinuousDays { get; set; }

	}
}
