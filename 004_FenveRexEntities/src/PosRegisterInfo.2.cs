/*
 * Holds one hnerp_posregister row for a registered POS. It has an id marked key and increment, the
 * shop and store the POS belongs to, its number, name, serial and registration strings, a status,
 * a remark and a nullable lastdate.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_posregister")]
    public class PosRegisterInfo
    {
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int id { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string posname { get; set; }
        [FieldType(FieldType.CommonField)]
        public string serialno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string regno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime? lastdate { get; set; }
        /// <summary>
        /// ip and isai carry no FieldType marker, unlike every property above them.
        /// </summary>
        public string ip { get; set; }

        public string isai { get; set; }
    }
}
