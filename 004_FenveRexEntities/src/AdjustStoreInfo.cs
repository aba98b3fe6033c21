/*
 * Links one price adjustment order to one store in hnerp_adjuststores. adjustid and storeid form
 * the joint key, so each store appears once per order, and adjustno and storeno are repeated
 * alongside.
 */
namespace FenveRex.Entities
{
    [TableName("hnerp_adjuststores")]
    public class AdjustStoreInfo
    {
        public AdjustStoreInfo() { }
        #region Model

        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
        [FieldType(FieldType.KeyField)]
        public int adjustid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string adjustno { set; get; }
        [FieldType(FieldType.KeyField)]
        public int storeid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string storeno { set; get; }
        #endregion Model

    }
}
