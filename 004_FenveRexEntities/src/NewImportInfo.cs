/*
 * Header of hnerp_newimport for one receipt: vendor, store, category, department, invoice, audit
 * data and amounts. receiptid is the auto-increment key and receiptno is the unique number, and
 * every property carries a FieldType attribute.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [TableName("hnerp_newimport")]
    public class NewImportInfo
    {
        /// <summary>
        /// adate is nullable, so an unset value is null, while inputdate is a DateTime that
        /// defaults to DateTime.MinValue.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int aopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string auditflag { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal checkamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empid { get; set; }

        /// <summary>
        /// invoicedate, checkdate and reachdate are strings, so the type does not fix their format.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string invoicedate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string invoiceno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// newcount is a stored int, and nothing in this type counts detail rows to set it.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int newcount { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string picfile { get; set; }

        /// <summary>
        /// Unlike in ImportOrderInfo, checkdate here is marked CommonField.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int ptimes { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string reachdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        /// <summary>
        /// receiptno is the UniqueNoField while the key is receiptid. Detail rows store receiptno
        /// without making it part of their key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.UniqueNoField), FieldType(FenveRex.Core.FieldType.CommonField)]
        public string receiptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// This rtnratio is a header-level decimal, separate from the per-line rtnratio in
        /// NewImportDetailInfo.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// receiptid is 0 in a new instance and is marked both KeyField and IncrementField.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int receiptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }
    }
}
