/*
 * Maps one row of hnerp_catpoints and is marked Serializable. Its key is id, tagged as both
 * increment and key field. The other columns pair storeid, shopid, catid and catno with decimal
 * amt and point values and a remark.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_catpoints")]
    public class CatPointsInfo
    {
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int id { set; get; }

        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }

        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.CommonField)]
        public int catid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal amt { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal point { set; get; }

        [FieldType(FieldType.CommonField)]
        public string remark { set; get; }
    }
}
