/*
 * Maps sys_set rows as name, value and remark strings, keyed by setname.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("sys_set")]
    public class Sys_SetInfo
    {
        /// <summary>
        /// 参数名称
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string setname { get; set; }

        /// <summary>
        /// setvalue is always a string, whatever it holds.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string setvalue { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

    }
}
