/*
 * Describes one electronic scale record for the hnerp_weightdata table: the owning shop and store
 * ids, a numeric scale id, and settings such as name, IP, port, model, number and remark. IP and
 * port are both plain strings, so this class does not check their format or range. isselected is a
 * string flag rather than a bool. The vendors property holds a list of vendor ids packed into a
 * single string column.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// weightid is marked both key and increment field, so it alone identifies the row, while
    /// shopid and storeid are only common fields.
    /// </summary>
    [TableName("hnerp_weightdata")]
    public class WeightDataInfo
    {
        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int storeid { get; set; }
        /// <summary>
        /// 电子秤内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int weightid { get; set; }
        /// <summary>
        /// 电子秤名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string name { get; set; }
        /// <summary>
        /// 电子秤IP
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string ip { get; set; }
        /// <summary>
        /// 电子秤端口
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string port { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// 电子秤型号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string wtype { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isselected { get; set; }
        /// <summary>
        /// 电子秤编号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string wno { get; set; }
        /// <summary>
        /// 供应商内码列表
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string vendors { get; set; }
    }
}
