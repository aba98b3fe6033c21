/*
 * Maps one row of the dmdata table and is marked Serializable. Its key is the pair adjustid and
 * gid, so a row is identified by both together, while adjustno and rowno are plain columns.
 * Several columns come in pairs prefixed o and n, such as oprice and nprice or ortnratio and
 * nrtnratio. The rest hold dates, times, quantities, counts and text, and this class validates
 * none of them.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("dmdata")]
    public class DmDataInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.KeyField)]      
        public int adjustid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string adjustno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int rowno { set; get; }

        [FieldType(FieldType.KeyField)]
        public int gid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { set; get; }

        /// <summary>
        /// startdate and enddate are DateTime values, whereas begintime and endtime below are
        /// strings, so the two pairs are stored in different forms.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime startdate { set; get; }

        [FieldType(FieldType.CommonField)]
        public DateTime enddate { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal discount { set; get; }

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

        /// <summary>
        /// buyqty, timeqty, limitqty and curqty are decimals, while limittimes and memtimes are
        /// ints. Nothing here checks any of them against another.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal buyqty { set; get; }

        [FieldType(FieldType.CommonField)]
        public int limittimes { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal timeqty { set; get; }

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

        /// <summary>
        /// weekdays and monthdays are free strings, so their format is decided by whoever writes
        /// them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string weekdays { set; get; }

        [FieldType(FieldType.CommonField)]
        public string monthdays { set; get; }

        [FieldType(FieldType.CommonField)]
        public string pricetype { set; get; }

        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }

        /// <summary>
        /// adate is a non-nullable DateTime here, unlike the nullable adate in DMBalanceInfo and
        /// ExpReceiptInfo, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime adate { set; get; }

        [FieldType(FieldType.CommonField)]
        public int gradeid { set; get; }

        /// <summary>
        /// pointmultiple is a decimal and trandistype is an int, and this class enforces no range
        /// on either.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal pointmultiple { set; get; }

        [FieldType(FieldType.CommonField)]
        public int trandistype { set; get; }
    }
}
