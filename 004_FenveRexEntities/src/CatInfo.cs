using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 商品类别 (hnerp_category)
    /// </summary>
    [Serializable()]
    [TableName("hnerp_category")]
    public class CatInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int catid { get; set; }//类别代号
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }//店铺代号
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string catno { get; set; }//类别编号
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }//类别名称
        [FieldType(FieldType.CommonField)]
        public int levels { get; set; }//级数,1为大类
        [FieldType(FieldType.CommonField)]
        public int upid { get; set; }//上级类别catid
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }//修改日期
    }
}
