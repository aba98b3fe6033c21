/*
 * Holds one record of the hnerp_AbnormalRetail table: shop, store, goods, operator, card and POS
 * identifiers beside quantities, prices, amounts and descriptive goods text. Every property
 * carries the FieldType CommonField marker, and none is marked KeyField or IncrementField, unlike
 * the key-marked classes elsewhere in this document. The class only stores values; no property
 * checks, derives or links another.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_AbnormalRetail")]
    public class AbnormalRetailInfo
    {
        /// <summary>
        /// retailno is text, while shopid, storeid, gid, opid, cardid and catid are ints that read
        /// 0 until set; most ids have a string code beside them, such as storeno, goodsno or catno.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string retailno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string storeno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int gid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string goodsno { set; get; }
        /// <summary>
        /// qty through discount are decimals, so quantities and money keep exact decimal fractions;
        /// nothing here ties amt, disamt or discount to qty and price.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal price { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal amt { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal disamt { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal discount { set; get; }
        [FieldType(FieldType.CommonField)]
        public int opid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string name { set; get; }
        [FieldType(FieldType.CommonField)]
        public string operatorno { set; get; }
        [FieldType(FieldType.CommonField)]
        public string salerno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int cardid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string cardno { set; get; }
        [FieldType(FieldType.CommonField)]
        public string posno { set; get; }
        /// <summary>
        /// inputdate is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { set; get; }
        [FieldType(FieldType.CommonField)]
        public string busiflag { set; get; }
        [FieldType(FieldType.CommonField)]
        public int classseq { set; get; }
        [FieldType(FieldType.CommonField)]
        public int disflag { set; get; }
        [FieldType(FieldType.CommonField)]
        public string isdm { set; get; }
        [FieldType(FieldType.CommonField)]
        public string barcode { set; get; }
        [FieldType(FieldType.CommonField)]
        public string spec { set; get; }
        [FieldType(FieldType.CommonField)]
        public string saleunit { set; get; }
        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }
        [FieldType(FieldType.CommonField)]
        public int catid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }
        [FieldType(FieldType.CommonField)]
        public string remark { set; get; }
    }
}
