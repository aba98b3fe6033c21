/*
 * Holds one customer-specific price in hnerp_custprice, keyed jointly by custid and gid, so there
 * is one row per customer and goods id; custid has the same name as CustInfo.custid.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// [hnerp_custprice]
    /// </summary>
    [TableName("hnerp_custprice")]
    public class CustPriceInfo
    {
        public CustPriceInfo() { }
        #region Model


        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int custid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int gid { get; set; }

        /// <summary>
        /// lastprice, price, hprice and lprice are independent decimals, and nothing here orders
        /// them relative to each other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal lastprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal hprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal lprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime lastdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        #endregion Model

    }
}
