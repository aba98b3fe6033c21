/*
 * Maps one staff record to hnerp_operator. opid is the incremented key and operatorno is marked
 * UniqueNoField, so the number and the id are separate identifiers. password, sex and wtype are
 * plain strings with no checks here, and mdate is a non-nullable DateTime.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    /// <summary>
    /// Marked Serializable, while ImportInfo and ImportDetailInfo are not.
    /// </summary>
    [Serializable]
    [TableName("hnerp_operator")]
    public class OperatorInfo
    {
        /// <summary>
        /// com_id has no FieldType attribute, unlike every other property in this class.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 员工编号
        /// </summary>
        [FieldType(FieldType.CommonField), FieldType(FieldType.UniqueNoField)]
        public string operatorno { get; set; }

        /// <summary>
        /// 员工编号
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int opid { get; set; }

        /// <summary>
        /// 员工名字
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string password { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string sex { get; set; }

        /// <summary>
        /// 变动时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 权限类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string wtype { get; set; }
    }
}
