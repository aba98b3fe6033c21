/*
 * Header of hnerp_custorder for one customer order: customer, store, operators, status, amounts
 * and audit data. orderid is the auto-increment key and orderno is the unique number.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [TableName("hnerp_custorder")]
    public class CustOrderInfo
    {
        /// <summary>
        /// adate is nullable, so an order without that date keeps null, while inputdate defaults to
        /// DateTime.MinValue when unset.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int aopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string auditflag { get; set; }

        /// <summary>
        /// checkamt and receiptamt are independent decimals, each 0 until set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal checkamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkway { get; set; }

        /// <summary>
        /// custid and custno are both stored, and nothing here keeps them consistent.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int custid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string custno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int ptimes { get; set; }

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
        /// orderstatus, auditflag and checkway are free strings, and this type does not fix their
        /// allowed values.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string orderstatus { get; set; }

        /// <summary>
        /// orderid is 0 in a new instance and is marked both KeyField and IncrementField.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int orderid { get; set; }

        /// <summary>
        /// orderno is UniqueNoField as well as CommonField, and detail rows hold it but key on
        /// orderid.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string orderno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string picfile { get; set; }
    }
}
