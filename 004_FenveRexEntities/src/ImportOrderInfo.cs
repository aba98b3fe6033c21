/*
 * Header of hnerp_order for one order: vendor, store, operators, status, amounts and dates.
 * orderid is the auto-increment key and orderno is the unique number. checkdate is the only
 * property without a FieldType attribute.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [TableName("hnerp_order")]
    public class ImportOrderInfo
    {
        /// <summary>
        /// checkdate is unmarked here, whereas NewImportInfo marks its checkdate as CommonField.
        /// </summary>
        public string checkdate { get; set; }

        /// <summary>
        /// acceptdate, reachdate and checkdate are strings, so the type enforces no date format,
        /// while inputdate and adate are DateTime.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string acceptdate { get; set; }

        /// <summary>
        /// adate is nullable, so null marks an order with no such date yet. inputdate is not
        /// nullable and defaults to DateTime.MinValue.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int aopid { get; set; }

        /// <summary>
        /// auditflag, orderstatus, vstatus and checkway are strings, and this type does not fix
        /// their allowed values.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string auditflag { get; set; }

        /// <summary>
        /// checkamt and receiptamt are stored side by side, and nothing here derives one from the
        /// other.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal checkamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.UniqueNoField), FieldType(FenveRex.Core.FieldType.CommonField)]
        public string orderno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string orderstatus { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ordertype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string picfile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int ptimes { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string reachdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// orderid is 0 in a new instance and is marked for auto-increment as well as key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int orderid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vstatus { get; set; }
    }
}
