/*
 * Holds one line of a price adjustment order in hnerp_adjustdetail, keyed jointly by adjustid and
 * gid, so under that key one goods item appears at most once per order. adjustno and shopid repeat
 * values that the header AdjustInfo also carries, and each line also holds the goods' vendor,
 * category and department ids with their codes. Prices come in o/n pairs on the same line. All
 * dates and times are strings rather than DateTime, so their format rests entirely with whoever
 * writes them.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// 调价单
    /// </summary>
    [Serializable]
    [TableName("hnerp_adjustdetail")]
    public class AdjustDetailInfo
    {
        public AdjustDetailInfo() { }

        #region Model

        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
        [FieldType(FieldType.KeyField)]
        public int adjustid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string adjustno { set; get; }
        /// <summary>
        /// rowno is a plain column and not part of the key, so two lines with the same gid in one
        /// order clash on the key even when their rowno values differ.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int rowno { set; get; }
        [FieldType(FieldType.KeyField)]
        public int gid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string goodsno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int vendorid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string vendorno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int catid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }
        [FieldType(FieldType.CommonField)]
        public int deptid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string deptno { set; get; }
        [FieldType(FieldType.CommonField)]
        public string startdate { set; get; }
        [FieldType(FieldType.CommonField)]
        public string enddate { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal discount { set; get; }
        /// <summary>
        /// oprice/nprice, oretailprice/nretailprice, omemberprice/nmemberprice and
        /// ortnratio/nrtnratio each pair an o value with an n value. All of them are non-nullable
        /// decimals defaulting to 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal oprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal nprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal oretailprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal nretailprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal omemberprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal nmemberprice { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal ortnratio { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal nrtnratio { set; get; }
        [FieldType(FieldType.CommonField)]
        public string begintime { set; get; }
        [FieldType(FieldType.CommonField)]
        public string endtime { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal buyqty { set; get; }
        [FieldType(FieldType.CommonField)]
        public int limittimes { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal limitqty { set; get; }
        [FieldType(FieldType.CommonField)]
        public int memtimes { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal curqty { set; get; }
        [FieldType(FieldType.CommonField)]
        public string discontent { set; get; }
        [FieldType(FieldType.CommonField)]
        public string remark { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal timeqty { set; get; }
        /// <summary>
        /// 促销星期
        /// </summary>
        public string weeekdays { set; get; }
        /// <summary>
        /// roundbit is int? here but plain int in AdjustInfo. It, weeekdays, pricetype and storeid
        /// are the only properties in this class without a FieldType attribute.
        /// </summary>
        public int? roundbit { set; get; }
        /// <summary>
        /// 价格类型
        /// </summary>
        public string pricetype { set; get; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int storeid { set; get; }
        #endregion Model

    }
}
