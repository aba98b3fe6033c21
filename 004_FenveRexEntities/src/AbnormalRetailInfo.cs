/*
 * Records one unusual sales line in its table, mapped by attributes and marked Serializable. Every
 * property is CommonField and none carries KeyField or IncrementField, so nothing in this class
 * marks a row as unique. Each line keeps both an id and a number for goods, card, category and
 * store, next to the till, operator and seller codes.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_AbnormalRetail")]
    public class AbnormalRetailInfo
    {
        /// <summary>
        /// amt, price, qty, discount, disamt and retailprice are separate decimals, and none is
        /// computed from another here. Keeping them consistent is up to the code that fills the
        /// record.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busiflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public int cardid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string cardno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int classseq { get; set; }

        /// <summary>
        /// disflag is an int, while busiflag and isdm are strings, so each flag has its own
        /// representation.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int disflag { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal discount { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }

        /// <summary>
        /// inputdate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string isdm { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string operatorno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FieldType.CommonField)]
        public string salerno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string saleunit { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
    }
}
