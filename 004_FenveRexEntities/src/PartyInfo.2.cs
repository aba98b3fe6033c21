/*
 * Maps a row of the Fenverex_PartyMembers table: four string columns tagged as common fields, and
 * an integer id tagged both as a common field and as an increment field; no property is tagged as
 * a key.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// 党员发展会员对象
    /// </summary>
    [TableName("Fenverex_PartyMembers")]
    public class PartyInfo
    {
        [FieldTypeAttribute(FieldType.CommonField)]
        public string company { get; set; }

        [FieldTypeAttribute(FieldType.CommonField)]
        public string realname { get; set; }
        
        [FieldTypeAttribute(FieldType.CommonField)]
        public string phonecode { get; set; }

        [FieldTypeAttribute(FieldType.CommonField)]
        public string position { get; set; }

        [FieldTypeAttribute(FieldType.CommonField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int id { get; set; }
    }
}
