/*
 * Holds one transport record for the hnerp_exps table. expid is tagged as the key and increment
 * field, and expno as a unique-number and common field. The remaining columns are common fields,
 * while com_id carries no FieldType attribute.
 */
using System;
using FenveRex.Entities;

namespace FenveRex.Entities
{
    /// <summary>
    /// 运输公司
    /// </summary>
    [TableName("hnerp_exps")]
    public class ExpInfo
    {
        public int com_id { get; set; }//企业代号
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int expid { get; set; }//运输方式代号
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }//店铺代号
        [FieldType(FieldType.UniqueNoField)]
        [FieldType(FieldType.CommonField)]
        public string expno { get; set; }//运输方式编号
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }//运输方式名称
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }//广告语
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }//修改日期


    }

}
