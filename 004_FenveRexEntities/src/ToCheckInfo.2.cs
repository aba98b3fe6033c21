/*
 * Maps an obromex_tocheck row for one receipt. It holds shop, store and vendor ids with their
 * codes, three decimal amounts, string dates and status text, and a DateTime check date.
 */
using System;
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    /// <summary>
    /// Every property is a CommonField and none is tagged KeyField.
    /// </summary>
    [Serializable]
    [TableName("obromex_tocheck")]
    public class ToCheckInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        [FieldType(FieldType.CommonField)]
        public int receiptid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }
        /// <summary>
        /// amt, bamt and disamt are separate decimals, and nothing in this class derives one from
        /// the others.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal bamt { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// busidate and reachdate are strings, unlike checkdate, so their format depends on whoever
        /// fills them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busidate { get; set; }
        /// <summary>
        /// isvendor is stored as a string, not a bool.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isvendor { get; set; }
        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string checkno { get; set; }
        /// <summary>
        /// status and checkstatus are two separate string columns, and nothing here relates them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }
        [FieldType(FieldType.CommonField)]
        public string reachdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public string checkstatus { get; set; }
         /// <summary>
         /// checkdate is a non-nullable DateTime, so if it is never set it reads DateTime.MinValue.
         /// </summary>
         [FieldType(FieldType.CommonField)]
        public DateTime checkdate { get; set; }
    }
}
