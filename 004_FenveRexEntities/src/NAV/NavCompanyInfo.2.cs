namespace FenveRex.Entities.NAV
{
    /// <summary>
    /// NC企业对象
    /// </summary>
    [TableName("hnerp_navcompany")]
    public class NavCompanyInfo
    {
        /// <summary>
        /// 企业内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int comid { get; set; }
        /// <summary>
        /// 企业编码
        /// </summary>
        [FieldTypeAttribute(FieldType.UniqueNoField)]
        public string comno { get; set; }
        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string company { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string linkman { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string addr { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string tel { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string email { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// 经手员工
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string employee { get; set; }

    }
}
