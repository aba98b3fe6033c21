/*
 * Holds one item's stock and pricing row for one store: current quantity and cost, several sale
 * prices, stock limits, vendor details and point flags. gid and storeid both carry KeyField, and
 * goodsno, storeno and vendorno sit beside the int ids as their text numbers. Nothing here
 * computes or checks one value from another, so every field is set and read exactly as stored.
 */
using Hishop.Components.Validation.Validators;
using System;

namespace FenveRex.Entities
{
    [TableName("hnerp_stock")]
    public class StockInfo
    {
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// status is free text; this class enforces no set of allowed values.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// Three sale prices sit beside retailprice, memberprice and lastprice as separate
        /// decimals, and each is 0 until set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice2 { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice3 { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal lastprice { get; set; }

        /// <summary>
        /// curqty, curcostprice and curcostamt are independent properties. Changing the quantity
        /// does not recompute the amount, so code that moves stock must set all three itself.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal curqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal curcostprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal curcostamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// These four dates are strings, unlike mdate, so their format depends on whoever writes
        /// them. Comparing them compares text, which gives the right order only for a fixed-width,
        /// year-first layout.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string firstindate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string lastindate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string initretaildate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string lastretaildate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal dms { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal p_dms { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal orderqty { get; set; }

        /// <summary>
        /// maxqty and minqty are decimal quantities, while maxdays and mindays are int counts.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal maxqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int maxdays { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal minqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int mindays { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal shielfqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shielfid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal lastretailqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        /// <summary>
        /// ispoints, isamt, isxs, isdis and isstock are string flags, so a test must compare text
        /// rather than a bool.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ispoints { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal points { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ordertype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal navratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isxs { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isdis { get; set; }

        /// <summary>
        /// shopprice is a string even though the other prices are decimal, so it must be parsed
        /// before any arithmetic.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shopprice { get; set; }


        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int salemode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isstock { get; set; }
    }
}
