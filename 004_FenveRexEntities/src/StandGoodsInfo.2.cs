using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Row of the goods table. id is IncrementField but not KeyField, unlike the other incrementing
    /// ids in these types.
    /// </summary>
    [Serializable]
    [TableName("goods")]
    public class StandGoodsInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        public int id { set; get; }
        /// <summary>
        /// 条码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string barcode { set; get; }
        /// <summary>
        /// 商品名
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string name { set; get; }
        /// <summary>
        /// 规格
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string spec { set; get; }
        /// <summary>
        /// 产地
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string parea { set; get; }
        /// <summary>
        /// 型号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string model { set; get; }
        /// <summary>
        /// 销售单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string saleunit { set; get; }
        /// <summary>
        /// 包装单位
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string packunit { set; get; }
        /// <summary>
        /// 包装比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { set; get; }
        /// <summary>
        /// 图片文件1
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl1 { set; get; }
        /// <summary>
        /// 图片文件2
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl2 { set; get; }
        /// <summary>
        /// 图片文件3
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl3 { set; get; }
        /// <summary>
        /// 图片文件4
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl4 { set; get; }
        /// <summary>
        /// 图片文件5
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl5 { set; get; }


    }
}
