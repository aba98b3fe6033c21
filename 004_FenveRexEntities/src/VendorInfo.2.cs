using System;
using Hishop.Components.Validation.Validators;

namespace FenveRex.Entities
{
    /// <summary>
    /// 供应商类对象
    /// </summary>
    [TableName("hnerp_vendor")]
    [Serializable]
    public class VendorInfo
    {
        /// <summary>
        /// com_id has no FieldTypeAttribute, unlike every other column property in this class. Code
        /// that picks columns by that attribute treats it differently from the rest, so it may not
        /// be read from or written to hnerp_vendor. Check how the mapper handles unmarked
        /// properties before relying on it being persisted.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 编码维护号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int codeid { get; set; }

        /// <summary>
        /// 区域顺序
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int? topregionid { get; set; }

        /// <summary>
        /// 区域顺序
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int? regionid {get; set;}

        /// <summary>
        /// 供应商内码
        /// </summary>
        [FieldTypeAttribute(FieldType.IncrementField)]
        [FieldTypeAttribute(FieldType.KeyField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        [FieldTypeAttribute(FieldType.UniqueNoField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// 自定义码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string userdefno { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string address { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string linkman { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string tel { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string fax { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string mobile { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string email { get; set; }

        /// <summary>
        /// 网站
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string web { get; set; }

        /// <summary>
        /// 开户银行
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string bank { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string acctno { get; set; }

        /// <summary>
        /// 纳税人登记号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string taxno { get; set; }

        /// <summary>
        /// 期初欠款余额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal bamt { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string zip { get; set; }

        /// <summary>
        /// 经营模式
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int salemode { get; set; }

        /// <summary>
        /// 录入人
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int empid { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string checkway { get; set; }

        /// <summary>
        /// 账期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int days { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string legman { get; set; }

        /// <summary>
        /// 供应商门店接入详细描述
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string accessdetail { get; set; }

        /// <summary>
        /// 供应商接入码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string accesscode  {get;set;}
    }
}
