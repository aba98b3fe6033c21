using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 供应商价格对象类
    /// </summary>
    [TableName("hnerp_vendorprice")]
    public class VendorPriceInfo
    {
        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 供应商内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 货品内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int gid { get; set; }
       
        /// <summary>
        /// 最近进价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal lastprice { get; set; }

        /// <summary>
        /// 元价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal price { get; set; }

        /// <summary>
        /// 最高进价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal hprice { get; set; }

        /// <summary>
        ///最低进价
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal lprice { get; set; }

        /// <summary>
        /// 最近日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime lastdate { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        ///备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
    }
}
