/*
 * Holds one payment mode of the shop for the hnerp_retailpaymode table: its code, name, ratio,
 * return and change switches, remark and an edit flag.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_retailpaymode")]
    public class RetailPayModeInfo
    {
        /// <summary>
        /// com_id is the only property without a FieldType tag.
        /// </summary>
        public int com_id { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// payid carries IncrementField with KeyField, while paymode below carries UniqueNoField,
        /// so the int id and the text code are tagged separately.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int payid { get; set; }
        [FieldType(FieldType.UniqueNoField)]
        [FieldType(FieldType.CommonField)]
        public string paymode { get; set; }
        [FieldType(FieldType.CommonField)]
        public string payname { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal mratio { get; set; }
        /// <summary>
        /// 可退款的，1是0否
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isreturn { get; set; }
        [FieldType(FieldType.CommonField)]
        public string ischange { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// (1)能 (0)不能修改
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int isedit { get; set; }
    }
}
