/*
 * A line of hnerp_newimportdetail describing one goods item on a receipt, with quantities, prices
 * and tax ratios. It also holds a full set of goods attributes, such as name, barcode, plu, spec,
 * units and brand. The key is receiptid plus rowno, and receiptno is stored but is not part of the
 * key. Many columns share name and type with Goods_TempInfo, so each line carries its own copy of
 * those goods details.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;

    [TableName("hnerp_newimportdetail")]
    public class NewImportDetailInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string detailremark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// qty and giftqty are separate decimals, and this type has no aqty or agiftqty pair as the
        /// order detail does.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal giftqty { get; set; }

        /// <summary>
        /// receiptid matches by name and type the auto-increment receiptid of NewImportInfo, and
        /// together with rowno it forms this row's key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int receiptid { get; set; }

        /// <summary>
        /// receiptno is only a CommonField here, unlike ImportOrderDetailInfo, where orderno is
        /// part of the key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string receiptno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// pinprice, price, retailprice, psprice, memberprice and saleprice are independent
        /// decimals, and none is computed from another here.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal pinprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal psprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// intaxratio and outtaxratio are stored per line alongside the prices, with no range
        /// check.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal intaxratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal outtaxratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int brandid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string brandno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal saleprice { get; set; }

        /// <summary>
        /// makedate is a string while validdays is an int, and nothing here combines them into a
        /// date.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string makedate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int validdays { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ispoints { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal rtnratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string grade { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string model { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string packunit { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string parea { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string saleunit { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string spec { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string plu { get; set; }

        /// <summary>
        /// isweight and ispoints are strings, not bools, so an unset flag is null.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isweight { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string barcode { get; set; }
    }
}
