/*
 * Maps one detail row of hnerp_expdetail and is marked Serializable. It is keyed on the pair
 * receiptid and rowno, and neither is an increment field. receiptid and receiptno share their
 * names with ExpReceiptInfo, where receiptid is the increment key.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_expdetail")]
    public class ExpDetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { set; get; }

        [FieldType(FieldType.KeyField)]
        public int receiptid { set; get; }

        [FieldType(FieldType.CommonField)]
        public int expid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string expno { set; get; }

        [FieldType(FieldType.CommonField)]
        public string detailremark { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal amt { set; get; }

        [FieldType(FieldType.KeyField)]
        public int rowno { set; get; }

        /// <summary>
        /// reachdate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime reachdate { set; get; }

        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string storeno { set; get; }

    }
}
