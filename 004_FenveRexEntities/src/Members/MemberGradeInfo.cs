using System;

namespace FenveRex.Entities.Members
{
    /// <summary>
    /// 会员卡类 (aspnet_membergrades)
    /// </summary>
    [Serializable()]
    [TableName("aspnet_membergrades")]
    public class MemberGradeInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int GradeId { get; set; }
        [FieldType(FieldType.CommonField)]
        public string Name { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal Discount { get; set; }//折扣
        [FieldType(FieldType.CommonField)]
        public int distype { get; set; }//1:折扣返利
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }
    }
}
