/*
 * Maps obromex_tocheck_ly_detail rows, one per row number within a receipt. Each row holds goods,
 * category and department references, retail quantity and amount, and return and tax figures.
 */
using System;
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    [Serializable]
    [TableName("obromex_tocheck_ly_detail")]
    public class ToCheck_Ly_DetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        /// <summary>
        /// receiptid and rowno are the only KeyField properties, so a row is found by the pair; for
        /// example, receipt 12 row 3. receiptno is an ordinary column.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }
        /// <summary>
        /// rtnratio, rtnamt and taxratio are plain decimals. Nothing here computes rtnamt from
        /// rtnratio and retailamt.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }
        /// <summary>
        /// retailqty is a decimal, so it can hold fractional quantities.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailqty { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal retailamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal rtnamt { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }
        /// <summary>
        /// catid with catno and deptid with deptno each pair an int id with a string code, as gid
        /// with goodsno does. Nothing here checks that a pair agrees.
        /// </summary>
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
