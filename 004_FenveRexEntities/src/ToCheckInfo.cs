/*
 * Maps one hnerp_tocheck row tying a receipt in a store to amounts, a vendor and status fields; no
 * property is marked KeyField. The receipt appears as both receiptid and receiptno, and the vendor
 * as both vendorid and vendorno, with nothing here keeping each pair consistent.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_tocheck")]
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
        /// amt, bamt and disamt are separate stored decimals; this class computes none of them from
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
        /// busidate and reachdate are strings, unlike checkdate, so sorting or range checks on them
        /// compare text and give date order only if every value uses the same fixed-width format.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busidate { get; set; }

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

        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FieldType.CommonField)]
        public string reachdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string checkstatus { get; set; }

        /// <summary>
        /// 审核日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime checkdate { get; set; }
    }
}
