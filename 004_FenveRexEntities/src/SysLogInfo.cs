/*
 * Maps one sys_log entry recording a shop, a log type, an API name, posted data and content; no
 * property is marked as a key.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("sys_log")]
    public class SysLogInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string logtype { get; set; }
        /// <summary>
        /// postdata is the only property here that carries ClobType alongside CommonField.
        /// </summary>
        [FieldType(FieldType.ClobType), FieldType(FieldType.CommonField)]
        public string postdata { get; set; }
        [FieldType(FieldType.CommonField)]
        public string apiname { get; set; }
        [FieldType(FieldType.CommonField)]
        public string content { get; set; }
    }

}
