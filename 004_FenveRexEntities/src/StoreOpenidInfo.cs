using System;

namespace FenveRex.Entities
{

	/// <summary>
	/// openid is the only key field, so rows are told apart by openid alone, not by shop or store.
	/// IsSysTable(true) marks this as a system table.
	/// </summary>
	[Serializable]
	[TableName("sys_store_openids")]
	[IsSysTable(true)]
	public class StoreOpenidInfo
	{
		/// <summary>
		/// shopid
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }
		/// <summary>
		/// storeid
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public int storeid { get; set; }
		/// <summary>
		/// username
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string username { get; set; }
		/// <summary>
		/// openid
		/// </summary>
		[FieldType(FieldType.KeyField)]
		public string openid { get; set; }
		/// <summary>
		/// realname
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string realname { get; set; }
		/// <summary>
		/// 门店公众号门店收款推送消息类型，1:推收款信息，2:有退款时推
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string openid_type { get; set; }
	}
}
