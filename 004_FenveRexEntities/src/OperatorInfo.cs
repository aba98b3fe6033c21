/*
 * Holds one operator record for the hnerp_operator table. opid is the increment key, and
 * operatorno is tagged as a unique number. com_id carries no FieldType tag. The remaining
 * properties are common fields, and mdate holds DateTime.MinValue until it is set.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 操作员对象
    /// </summary>
    [TableName("hnerp_operator")]
       [Serializable ]
    public class OperatorInfo
    {
        /// <summary>
        /// com_id has no FieldType attribute, unlike the mapped columns below.
        /// </summary>
        public int com_id { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string operatorno { get; set; }

        /// <summary>
        /// opid carries both the increment and key tags.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int opid { get; set; }


        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public string password { get; set; }

        [FieldType(FieldType.CommonField)]
        public string sex { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// wtype is a string column with no default, so it is null until it is set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string wtype { get; set; }

    

    }
}
