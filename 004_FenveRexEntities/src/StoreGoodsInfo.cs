/*
 * Holds one store-level goods row for v_storegoods: shop, store and goods ids, codes, several
 * price columns, units, flag strings and a stock quantity. Every property is a plain auto-property
 * with no logic, so every rule lives in whatever reads the TableName and FieldType markers. Most
 * properties carry FieldType.CommonField, some carry none, and the mix of nullable and
 * non-nullable types decides which values can be absent.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// Only the table name is given at class level, and no property is marked KeyField, so nothing
    /// on this type says which columns make a row unique.
    /// </summary>
    [TableName("v_storegoods")]
    public class StoreGoodsInfo
    {
        /// <summary>
        /// shopid, storeid and gid are value-type ints, so a new instance reports 0 for each rather
        /// than showing that they were never set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int brandid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remno { get; set; }
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }
        /// <summary>
        /// Price columns are decimal, which keeps currency amounts exact in base ten; an unassigned
        /// one reads as 0, not as missing.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }
        /// <summary>
        /// memberprice2 is nullable and, unlike the neighbouring prices, carries no FieldType
        /// marker; null is the only way it shows no value.
        /// </summary>
        public decimal? memberprice2 { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal saleprice { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal saleprice2 { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal saleprice3 { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal psprice { get; set; }
        [FieldType(FieldType.CommonField)]
        public string saleunit { get; set; }
        [FieldType(FieldType.CommonField)]
        public string packunit { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public string model { get; set; }
        [FieldType(FieldType.CommonField)]
        public string parea { get; set; }
        [FieldType(FieldType.CommonField)]
        public string grade { get; set; }
        [FieldType(FieldType.CommonField)]
        public int validdays { get; set; }
        /// <summary>
        /// Flag-like columns such as isstock, isweight, isdis and ispoints are strings rather than
        /// bool, so their accepted values depend on the text that callers and the table agree on.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isstock { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isweight { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isdis { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal lastprice { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal intaxratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal outtaxratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public string ispoints { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal points { get; set; }
        [FieldType(FieldType.CommonField)]
        public string ordertype { get; set; }
        /// <summary>
        /// inputdate and mdate are non-nullable DateTime, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isamt { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal navratio { get; set; }
        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }
        [FieldType(FieldType.CommonField)]
        public string plu { get; set; }
        [FieldType(FieldType.CommonField)]
        public string shielfid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isfresh { get; set; }
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int subgid { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal subqty { get; set; }
        [FieldType(FieldType.CommonField)]
        public int salemode { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal curcostprice { get; set; }
        /// <summary>
        /// alertdays is a nullable int with no FieldType marker, unlike the surrounding int
        /// columns.
        /// </summary>
        public int? alertdays { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isonline { get; set; }
        [FieldType(FieldType.CommonField)]
        public string issyncprice { get; set; }
        [FieldType(FieldType.CommonField)]
        public string issyncqty { get; set; }
        /// <summary>
        /// catgeoryname, vendorname and brandname carry no FieldType marker; they sit beside catid,
        /// vendorid and brandid, but nothing here keeps a name and its id in step.
        /// </summary>
        public string catgeoryname { get; set; }
        public string vendorname { get; set; }
        public string brandname { get; set; }
        /// <summary>
        /// curqty is nullable and also carries CommonField, so it can come back as null, whereas
        /// subqty defaults to 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal? curqty { get; set; }
    }
}
