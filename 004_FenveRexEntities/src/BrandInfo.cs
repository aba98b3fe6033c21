/*
 * Holds one brand record for the hnerp_brand table. brandid is tagged as the key and increment
 * field, and brandno as a common and unique-number field. The remaining columns are common fields,
 * except com_id, which carries no FieldType attribute.
 */
using System;
using FenveRex.Entities;

namespace FenveRex.Entities
{
    /// <summary>
    /// 品牌
    /// </summary>
    [TableName("hnerp_brand")]
    public class BrandInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int brandid { get; set; }//品牌代号
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }//店铺代号
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string brandno { get; set; }//品牌编号
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }//品牌名称
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }//备注
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }//修改日期
        public int com_id { get; set; }//企业代号

    }
}
