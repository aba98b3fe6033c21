/*
 * Holds one customer row of hnerp_cust: contact and bank details, a region pair, an employee id,
 * pricing and amount settings, and a modification date. custid is tagged IncrementField and
 * KeyField and custno is the UniqueNoField, while com_id alone has no FieldType attribute. Every
 * property is a bare auto-property with no checks, so lengths, formats and the allowed status or
 * checkway values are left to the code that writes them.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// [hnerp_cust]
    /// </summary>
    [TableName("hnerp_cust")]
    public class CustInfo
    {
        public CustInfo() { }
        #region Model


        public int com_id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int codeid { get; set; }

        /// <summary>
        /// topregionid and regionid are separate ints, and nothing here checks that one belongs
        /// under the other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int topregionid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int regionid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int custid { get; set; }

        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string custno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public string userdefno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FieldType.CommonField)]
        public string linkman { get; set; }

        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FieldType.CommonField)]
        public string fax { get; set; }

        [FieldType(FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FieldType.CommonField)]
        public string email { get; set; }

        [FieldType(FieldType.CommonField)]
        public string web { get; set; }

        [FieldType(FieldType.CommonField)]
        public string bank { get; set; }

        [FieldType(FieldType.CommonField)]
        public string acctno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string taxno { get; set; }

        /// <summary>
        /// bamt and maxamt are decimals defaulting to 0 and days is an int defaulting to 0, so an
        /// unset value cannot be told apart from a stored zero.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal bamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string zip { get; set; }

        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }

        /// <summary>
        /// defaultprice is typed string, not decimal, unlike the price fields of CustPriceInfo.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string defaultprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal profitratio { get; set; }

        [FieldType(FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FieldType.CommonField)]
        public int days { get; set; }

        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal maxamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// mdate is non-nullable and reads DateTime.MinValue until assigned.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        #endregion Model
    }
}
