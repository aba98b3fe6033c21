/*
 * Holds one area record for the hnerp_area table. codeid is tagged as both the key and an
 * increment field, and codeno as a common and unique-number field. The other columns are common
 * fields, except com_id, which alone carries no FieldType attribute.
 */
using System;
using FenveRex.Entities;


namespace FenveRex.Entities
{
    /// <summary>
    /// 地区
    /// </summary>
    [TableName("hnerp_area")]
    public class AreaInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }//店铺代号
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int codeid { get; set; }//地区ID
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string codeno { get; set; }//地区编号
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }//名称
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }//备注
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }//修改日期
        public int com_id { get; set; }//企业代号
    }
}
