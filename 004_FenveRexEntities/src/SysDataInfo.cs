/*
 * Maps named system data in sys_sysdata, keyed by dataname.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("sys_sysdata")]
    public class SysDataInfo
    {
        /// <summary>
        /// FieldType is applied twice here, which the compiler accepts only because that attribute
        /// allows multiple uses.
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.UniqueNoField)]
        public string dataname { get; set; }
        [FieldType(FieldType.CommonField)]
        public string datatype { get; set; }
        [FieldType(FieldType.CommonField)]
        public string content { get; set; }
    }
}
