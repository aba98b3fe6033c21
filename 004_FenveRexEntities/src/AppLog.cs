/*
 * Maps one row of the hnerp_applog table. Every property is tagged only as a common field, so no
 * column is marked as a key or increment field. The log time is a string rather than a DateTime,
 * so its format depends on whoever fills it.
 */
namespace FenveRex.Entities
{
     [TableName("hnerp_applog")]
    public class AppLog
    {

        /// <summary>
        /// 客户端名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string app_name { get; set; }
        
        /// <summary>
        /// 连锁门店商家数字ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        
        /// <summary>
        /// 商家门店id
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        
        /// <summary>
        /// 操作的表名或类名
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string class_name { get; set; }
        
        /// <summary>
        ///  操作类型（增删改查）
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string log_type { get; set; }
        
        /// <summary>
        /// 平台日志内容
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string log_msg { get; set; }
        
        /// <summary>
        /// 日志时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string log_date { get; set; }
    }
}
