/*
 * Maps one sys_log row: a shop id, a log type, the API name, the posted input and a content
 * string.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    /// <summary>
    /// No property is tagged KeyField. Only postdata also carries ClobType, which marks it for long
    /// text; content, a plain string too, does not carry it.
    /// </summary>
    [TableName("sys_log")]
    public class SysLogInfo
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string logtype { get; set; }
        /// <summary>
        /// 传入内容
        /// </summary>
        [FieldType(FieldType.ClobType)]
        [FieldType(FieldType.CommonField)]
        public string postdata { get; set; }
        /// <summary>
        /// 请求API
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string apiname { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string content { get; set; }

    }
}
