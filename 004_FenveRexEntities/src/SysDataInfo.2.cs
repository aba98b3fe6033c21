/*
 * Maps one row of sys_sysdata as three strings: a name, a type and the content.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    /// <summary>
    /// Only dataname is tagged KeyField and UniqueNoField, so a row is found by its name alone.
    /// </summary>
    [TableName("sys_sysdata")]
    public class SysDataInfo
    {
        /// <summary>
        /// 数据名
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.UniqueNoField)]
        public string dataname { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string datatype { get; set; }
        /// <summary>
        /// 数据内容
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string content { get; set; }

    }
}
