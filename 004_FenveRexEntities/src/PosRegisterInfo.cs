/*
 * Describes one till registration, mapped to its table by attributes, with id as both KeyField and
 * IncrementField and most other properties as CommonField. lastdate is nullable, so a row can
 * exist before any date is set.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_posregister")]
    public class PosRegisterInfo
    {
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        /// <summary>
        /// ip and isai carry no FieldType attribute, unlike every other property in this class.
        /// </summary>
        public string ip { get; set; }

        public string isai { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime? lastdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string posname { get; set; }

        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string regno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public string serialno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// status is a plain string, so no set of allowed values is enforced here.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
    }
}
