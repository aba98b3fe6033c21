/*
 * Describes one sale line still being entered, picked out by the four KeyField properties rowno,
 * retailno, shopid and storeid. Each line names its item by both gid and goodsno and holds the
 * quantity, cost, prices, tax ratio and amounts, the operator, saler and card ids, and the
 * category, department and vendor. salemode, vendorid, vendorno, isstock and rtnratio have the
 * same names and types as columns in StockInfo.
 */
using System;
using Hishop.Components.Validation.Validators;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_tempretail")]
    public class TempRetailInfo
    {
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string retailno { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// qty, the prices and the amounts are separate decimals. Nothing here derives amt, disamt
        /// or discount from qty and price, so the code that fills a line must keep them consistent.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal costprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal taxratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal amt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal disamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal discount { get; set; }

        /// <summary>
        /// Operator, saler and card are each held twice, as an int id and a string number
        /// (opid/operatorno, salerid/salerno, cardid/cardno), and each side is set on its own.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int salerid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string operatorno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string salerno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int cardid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string cardno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string posno { get; set; }

        /// <summary>
        /// inputdate is non-nullable, so a line that is never given a date holds DateTime.MinValue.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string busiflag { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int classseq { get; set; }

        /// <summary>
        /// disflag is an int, while isdm, isstock and isget are string flags, so each needs its own
        /// kind of comparison.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int disflag { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isdm { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int orderid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int navid { get; set; }

        /// <summary>
        /// goodstype is text, and catid/catno and deptid/deptno again pair an int id with a string
        /// number.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodstype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int salemode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isstock { get; set; }

        /// <summary>
        /// subgid and subqty are a second item id and a decimal quantity on the same line, and both
        /// are 0 until set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int subgid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal subqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isget { get; set; }
    }
}
