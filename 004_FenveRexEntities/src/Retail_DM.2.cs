/*
 * Holds one hnerp_retail_dm row of goods sales figures per shop, store, vendor, category and
 * department, with int ids and string codes beside them. Every property is CommonField and none is
 * a key. Prices, quantities, amounts, costamt and profit are plain decimals; nothing here computes
 * one from another.
 */
namespace FenveRex.Entities
{
	[TableName("hnerp_retail_dm")]
	public class Retail_DM
	{
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }
		[FieldType(FieldType.CommonField)]
		public int storeid { get; set; }
		[FieldType(FieldType.CommonField)]
		public int vendorid { get; set; }
		[FieldType(FieldType.CommonField)]
		public int catid { get; set; }
		[FieldType(FieldType.CommonField)]
		public int deptid { get; set; }
		[FieldType(FieldType.CommonField)]
		public string catno { get; set; }
		[FieldType(FieldType.CommonField)]
		public string deptno { get; set; }
		[FieldType(FieldType.CommonField)]
		public string vendorno { get; set; }
		[FieldType(FieldType.CommonField)]
		public string storeno { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal costamt { get; set; }
		[FieldType(FieldType.CommonField)]
		public string goodsno { get; set; }
		/// <summary>
		/// retaildate is a string, not a DateTime, so the class does no date parsing or range
		/// checks on it.
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string retaildate { set; get; }
		[FieldType(FieldType.CommonField)]
		public int gid { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal inprice { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal dmprice { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal retailqty { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal retailamt { get; set; }
		/// <summary>
		/// dmno is a text code; dmprice and dminprice sit beside the plain retailprice and inprice.
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string dmno { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal disamt { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal retailprice { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal dminprice { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal curqty { get; set; }
		[FieldType(FieldType.CommonField)]
		public decimal profit { get; set; }
	}
}
