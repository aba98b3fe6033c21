using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// barid is the key and increment field, and barcode is marked unique. gid is not unique, so
	/// several barcodes can carry the same gid.
	/// </summary>
	[TableName("hnerp_barcodes"), Serializable]
	public class BarcodeInfo
	{
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int barid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gid { get; set; }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        [FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string barcode { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }
        /// <summary>
        /// com_id carries no FieldType attribute.
        /// </summary>
        public int com_id { get; set; }
	}
}
