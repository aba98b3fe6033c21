/*
 * Maps a sys_set row, a value and a remark looked up by setname, which is the only key field.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("sys_set")]
    public class Sys_SetInfo
    {
        [FieldType(FieldType.KeyField)]
        public string setname { get; set; }
        [FieldType(FieldType.CommonField)]
        public string setvalue { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
    }
}
