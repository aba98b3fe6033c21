/*
 * Holds the header of a stock receipt for the hnerp_import table. importid is the increment key,
 * and importno is tagged as a unique number. inputdate is a DateTime and adate is a nullable
 * DateTime, while the other dates are plain strings. The header carries the store, vendor, order
 * and audit details, along with the receipt amounts.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 入库主表对象
    /// </summary>
    [TableName("hnerp_import")]
    public class ImportInfo
    {
        /// <summary>
        /// importid carries both the increment and key tags. Receipt lines hold an importid column
        /// of the same name.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int importid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int storeid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string storeno{ get;set;}

        /// <summary>
        /// importno is tagged both as a common field and as a unique number.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string importno{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string busitype{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int vendorid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string vendorno{ get;set;}

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate{ get;set;}

        /// <summary>
        /// reachdate, invoicedate and checkdate are strings, unlike inputdate and adate, so they
        /// are held as text with no date checking.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string reachdate{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string invoiceno{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string invoicedate{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string orderno{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int orderid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int opid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int empid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string auditflag{ get;set;}

        /// <summary>
        /// adate is nullable, so an unaudited header can have no audit date. aopid is a plain int
        /// and defaults to 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? adate{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int aopid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string checkdate{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string ischeck{ get;set;}

        /// <summary>
        /// ptimes is a plain int and starts at 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int ptimes{ get;set;}

        /// <summary>
        /// receiptamt and checkamt are separate decimal columns, each defaulting to 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string checkway{ get;set;}

        //add
        [FieldType(FieldType.CommonField)]
        public decimal checkamt { get; set; }
        //

        [FieldType(FieldType.CommonField)]
        public string remark{ get;set;}

        /// <summary>
        /// picfile is a string column with no default, so it is null until it is set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile{ get;set;}
    }
}
