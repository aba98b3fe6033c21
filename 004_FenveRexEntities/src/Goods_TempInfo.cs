/*
 * Goods record for hnerp_goods_temp, marked Serializable, holding identity, pricing, tax, packing,
 * vendor and flag columns. gid is the auto-increment key and goodsno is the unique number.
 * Category, brand, department and vendor are each carried as an int id plus a string number, and
 * both halves are marked. A few properties carry no FieldType attribute, unlike the rest:
 * catgeoryname, brandname, qty, curprice, curqty, memberprice2, vendorname and isdm.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [TableName("hnerp_goods_temp"), Serializable]
    public class Goods_TempInfo
    {
        /// <summary>
        /// This property has no FieldType attribute, unlike catid and catno, which follow it.
        /// </summary>
        public string catgeoryname { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string spec { get; set; }

        /// <summary>
        /// brandid and brandno are both marked, while brandname between them is not, and nothing in
        /// this type fills brandname from them.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int brandid { get; set; }

        public string brandname { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string brandno { get; set; }

        /// <summary>
        /// isstock and the other is-prefixed flags are strings, not bools, so any value is accepted
        /// and an unset flag is null rather than false.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isstock { get; set; }

        /// <summary>
        /// qty carries no FieldType attribute, unlike subqty and the price columns.
        /// </summary>
        public decimal qty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ispoints { get; set; }

        /// <summary>
        /// points is a decimal kept beside the ispoints string, and this type does not tie one to
        /// the other.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal points { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string saleunit { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int salemode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isdis { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int subgid { get; set; }

        /// <summary>
        /// gid is marked both IncrementField and KeyField, and a new instance starts with gid 0,
        /// the int default, until something sets it.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.IncrementField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }

        /// <summary>
        /// goodsno is marked UniqueNoField as well as CommonField, while the key stays gid.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string goodsno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodstype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal lastprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string model { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal navratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// curprice and curqty have no FieldType attribute. curqty is nullable, so null stays
        /// distinct from a quantity of 0.
        /// </summary>
        public decimal curprice { get; set; }

        public decimal? curqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string packunit { get; set; }

        /// <summary>
        /// packratio is a decimal that is 0 when unset, and it is stored alongside packunit.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal packratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// memberprice2 is nullable and unmarked, unlike memberprice, which is a plain decimal that
        /// defaults to 0.
        /// </summary>
        public decimal? memberprice2 { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string barcode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string parea { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// intaxratio and outtaxratio are separate decimals, and nothing here computes one from the
        /// other or checks their range.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal intaxratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string plu { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal psprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal memberprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string grade { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shielfid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isfresh { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isweight { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal outtaxratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isamt { get; set; }

        /// <summary>
        /// mdate and inputdate are non-nullable DateTime values, so an unset one is
        /// DateTime.MinValue, not null.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ordertype { get; set; }

        /// <summary>
        /// saleprice, saleprice2 and saleprice3 are three independent decimals, and none is derived
        /// from another.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice2 { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice3 { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal subqty { get; set; }

        /// <summary>
        /// vendorno and vendorid are both marked, while vendorname between them is not.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }

        public string vendorname { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int validdays { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        /// <summary>
        /// isdm, like the other unmarked properties, has no FieldType attribute.
        /// </summary>
        public string isdm { get; set; }
    }
}
