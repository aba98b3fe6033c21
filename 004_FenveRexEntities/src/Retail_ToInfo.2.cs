/*
 * Holds one hnerp_retail_to row: an id marked key and increment, shop, store and receipt
 * identifiers, a retaildata string marked ClobType, an inputdate and a flag string.
 */
using System;

namespace FenveRex.Entities 
{
	/// <summary>
    /// Retail_ToInfo实体类
	/// </summary>
	[TableName("hnerp_retail_to")]
	public class Retail_ToInfo
	{
		#region Model
		[FieldType(FieldType.IncrementField)]
		[FieldType(FieldType.KeyField)]
		public int id { get; set; }
		[FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
		[FieldType(FieldType.CommonField)]
        public string retailno { get; set; }
		/// <summary>
		/// retaildata carries both CommonField and ClobType, the same marker pair used on
		/// RightsInfo.rights.
		/// </summary>
		[FieldType(FieldType.CommonField)]
		[FieldType(FieldType.ClobType)]
        public string retaildata { get; set; }
		[FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
		[FieldType(FieldType.CommonField)]
        public string flag { get; set; }
		#endregion Model
	}
}
