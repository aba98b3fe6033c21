using System;

namespace FenveRex.Entities.NAV
{
    /// <summary>
    /// NC销售单对象
    /// </summary>
    [TableName("hnerp_navflow")]
    public class NavFlowInfo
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
        /// 销售单内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int navid { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string company { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        [FieldTypeAttribute(FieldType.UniqueNoField)]
        public string navno { get; set; }
        /// <summary>
        /// 企业编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string comno { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string navname { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime indate { get; set; }
        /// <summary>
        /// 经手人
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int opid { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int mans { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// 业务号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string busno { get; set; }
        /// <summary>
        /// 省份
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string province { get; set; }
    }
}
