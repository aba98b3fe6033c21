/*
 * Holds one hnerp_barcodes row linking a barcode string to a goods id gid. barid is the
 * incrementing key, barcode is tagged UniqueNoField, and com_id alone has no FieldType attribute.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// [hnerp_barcodes]
    /// </summary>
    [Serializable]
    [TableName("hnerp_barcodes")]
    public class BarcodeInfo
    {
        public BarcodeInfo() { }
        #region Model


        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int barid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string barcode { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        /// <summary>
        /// mdate is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        public int com_id { get; set; }

        #endregion Model

    }
}
