/*
 * Maps the header of an hnerp_tocheck_ly record: receipt identity, vendor and store, audit fields,
 * a date span and several amount totals. receiptid is an incrementing key, and
 * ToCheck_Ly_DetailInfo lines carry the same receiptid as part of their own key, so a header and
 * its lines match on that value.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_tocheck_ly")]
    public class ToCheck_LYInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// As an IncrementField key, receiptid reads 0 on a new instance until a value is assigned.
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int receiptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int aopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }

        /// <summary>
        /// adate is nullable while inputdate is not, so only adate can be stored as absent.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

        /// <summary>
        /// lastdate, startdate and enddate are strings rather than DateTime, so any range check on
        /// them compares text and relies on a consistent format.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string lastdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string startdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string enddate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        /// <summary>
        /// The amount columns from retailamt to subamt are stored independently; nothing in this
        /// class derives tocheckamt or any other total.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal shareamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal taxamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal vendoramt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal vpercent { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal vtaxamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal tocheckamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal subamt { get; set; }
    }
}
