/*
 * Holds the header of one transfer from storeid to deststoreid, mapped to its table by attributes
 * and marked Serializable, with allocid as the incrementing key. Store ids and store numbers are
 * kept side by side, and adate is nullable.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_alloc")]
    public class AllocInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int allocid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string allocno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deststoreid { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        /// <summary>
        /// receiptamt is stored as given, not summed from AllocDetailInfo lines in this class.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deststoreno { get; set; }

        /// <summary>
        /// destadate, destaflag and destaopid carry no FieldType attribute, unlike the other
        /// properties here. destadate is nullable like adate.
        /// </summary>
        public DateTime? destadate { get; set; }

        public string destaflag { get; set; }

        public int destaopid { get; set; }

        /// <summary>
        /// picfile is a string column, so any file reference is kept as text.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }
    }
}
