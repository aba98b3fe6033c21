/*
 * Maps one line of hnerp_tocheck_ly_detail, identified by the pair receiptid and rowno, where
 * receiptid ties the line to its ToCheck_LYInfo header. Each line records a goods item with
 * quantities, amounts, ratios and its category and department.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_tocheck_ly_detail")]
    public class ToCheck_Ly_DetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// rowno is the second key field, so two lines of the same receipt must differ in rowno,
        /// while the same rowno may repeat across receipts.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailqty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal rtnamt { get; set; }

        /// <summary>
        /// rtnratio and taxratio are stored decimals; rtnamt is not computed from them here.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }

        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }
    }
}
