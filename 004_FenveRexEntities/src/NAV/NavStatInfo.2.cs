using System;

namespace FenveRex.Entities.NAV
{
    /// <summary>
	/// 销售统计对象
	/// </summary>	
    [TableName("hnerp_navstat")]
    public class NavStatInfo
    {
        /// <summary>
        /// 商家id
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int storeid { get; set; }
        /// <summary>
        /// 统计id
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int navid { get; set; }
        /// <summary>
        /// 核销完成
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string isamt { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        [FieldTypeAttribute(FieldType.UniqueNoField)]
        public string navno { get; set; }
        /// <summary>
        /// 零售额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal retailamt { get; set; }
        /// <summary>
        /// 退货额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal rtnamt { get; set; }
        /// <summary>
        /// 统计日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime navdate { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int opid { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
    }
}
