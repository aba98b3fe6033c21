using System;
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    /// <summary>
    /// 未传数据
    /// </summary>
    [Serializable]
    [TableName("obromex_undata")]
    public class UnDataInfo
    {
        //自动编码
        [FieldType(FieldType.IncrementField),
        FieldType(FieldType.KeyField)]
        public int id { set; get; }
        //商户Id
         [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
         //门店Id
         [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }
         //操作员
         [FieldType(FieldType.CommonField)]
        public int opid { set; get; }
         //业务类型
         [FieldType(FieldType.CommonField)]
        public string busitype { set; get; }
         //操作时间
         [FieldType(FieldType.CommonField)]
         public DateTime opdate { set; get; }
         //操作类型
         [FieldType(FieldType.CommonField)]
        public string optype { set; get; }
         //单据号
         [FieldType(FieldType.CommonField)]
         public string receiptno { set; get; }
        //备份数据文件名
         [FieldType(FieldType.CommonField)]
        public string data { set; get; }
    }
}
