/*
 * Holds one goods record for the hnerp_goods table. Columns are marked with FieldType attributes.
 * gid is both the key and the increment field, and goodsno is tagged as a unique number. Each
 * category, brand, department and vendor is held twice: once as an id and once as a number, in
 * separate columns. A group of properties at the end carries no FieldType tag, so it sits on the
 * record apart from the tagged columns.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 商品对象
    /// </summary>
    [TableName("hnerp_goods")]
    [Serializable ]
    public class GoodsInfo
    {

        /// <summary>
        /// I是自营，否则视为返点
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isxs { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// gid carries two FieldType attributes. C# allows this only when the attribute class is
        /// declared with AllowMultiple set to true.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int gid { get; set; }

        /// <summary>
        /// goodsno is tagged both as a common field and as a unique number, so it is stored like
        /// any other column and also marked as unique.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// catid and catno are separate columns. Nothing in this class keeps the two in step. The
        /// same holds for brandid/brandno, deptid/deptno and vendorid/vendorno.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int brandid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string brandno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// memberprice2 is a nullable decimal with no FieldType tag. It can therefore be null,
        /// unlike memberprice, which defaults to 0.
        /// </summary>
        public decimal? memberprice2 { get; set; }

        /// <summary>
        /// saleprice, saleprice2 and saleprice3 are three independent decimal columns. Each
        /// defaults to 0 when it is not set.
        /// </summary>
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
        /// Flags such as isstock, isweight, isdis, ispoints, isamt and isfresh are strings rather
        /// than bools. Their meaning rests on the stored text, in the same way that isxs tests for
        /// I.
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
        /// inputdate and mdate are non-nullable. If they are never set, they hold DateTime.MinValue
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
        public int salemode { get; set; }

        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// subgid and subqty are plain int and decimal columns, so each defaults to 0 when it is
        /// not set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int subgid { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal subqty { get; set; }

        /// <summary>
        /// alertdays is a nullable int, which lets a missing value be told apart from zero days.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int? alertdays { get; set; }


        [FieldType(FieldType.CommonField)]
        public string isonline { get; set; }

        [FieldType(FieldType.CommonField)]
        public string issyncprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public string issyncqty { get; set; }

        /// <summary>
        /// From here on, the properties carry no FieldType tag. These are catname, vendorname,
        /// brandname, qty2, qty, curprice, curqty, isdm, com_id, catgeoryname, stand, wqty and storeno.
        /// </summary>
        public string catname { get; set; }
        public string vendorname { get; set; }
        public string brandname { get; set; }
        public decimal qty2 { get; set; }
        public decimal qty { get; set; }

        public decimal curprice { get; set; }

        /// <summary>
        /// curqty is nullable, unlike qty and qty2, so the absence of a current quantity stays
        /// distinct from 0.
        /// </summary>
        public decimal? curqty { get; set; }

        public string isdm { get; set; }
        public int com_id { get; set; }
        public string catgeoryname { get; set; }
        public string stand { get; set; }//执行标准
        public decimal wqty { get; set; }
        public string storeno { get; set; }
    }
}
