/*
 * Holds one vendor's prices for one item; vendorid and gid are both marked KeyField and shopid is
 * a plain column.
 */
using FenveRex.Core;
using Hishop.Components.Validation.Validators;
using System;

namespace FenveRex.Entities
{
    [TableName("hnerp_vendorprice")]
    public class VendorPriceInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int vendorid { get; set; }

        [FieldType(FieldType.KeyField)]

        public int gid { get; set; }

        /// <summary>
        /// The four prices are independent decimals, each 0 until set, and no order between them is
        /// checked.
        /// </summary>
        [FieldType(FieldType.CommonField)]

        public decimal lastprice { get; set; }

        [FieldType(FieldType.CommonField)]

        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]

        public decimal hprice { get; set; }

        [FieldType(FieldType.CommonField)]

        public decimal lprice { get; set; }

        /// <summary>
        /// Both dates are non-nullable and hold DateTime.MinValue until they are set.
        /// </summary>
        [FieldType(FieldType.CommonField)]

        public System.DateTime lastdate { get; set; }

        [FieldType(FieldType.CommonField)]

        public System.DateTime mdate { get; set; }

        [FieldType(FieldType.CommonField)]

        public string remark { get; set; }
    }
}
