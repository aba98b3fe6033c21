/*
 * Maps hnerp_vendorrpay, which holds one amount per combination of vendor, store, retaildate and
 * payid; those four together form the key.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("hnerp_vendorrpay")]
    public class VendorRpayInfo
    {
        [FieldType(FieldType.KeyField)]
        public int vendorid { get; set; } //int                   
        [FieldType(FieldType.KeyField)]
        public int storeid { get; set; } //int                   
        /// <summary>
        /// retaildate is a string key, so the same day written in two formats would give two
        /// distinct keys.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string retaildate { get; set; }
        [FieldType(FieldType.KeyField)]
        public int payid { get; set; } //int                   
        [FieldType(FieldType.CommonField)]
        public string paymode { get; set; }
        /// <summary>
        /// vendorno, shopid and storeno are plain fields next to the key ids and are not part of
        /// the key.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; } //int                   
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }
    }
}
