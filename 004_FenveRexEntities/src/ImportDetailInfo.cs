/*
 * Holds one line of a stock receipt for the hnerp_importdetail table. The row is keyed by rowno
 * and importid together. importid has the same name as the key of the receipt header record. The
 * line carries the goods id and number, category and department, quantity and free quantity, and
 * several prices. Unlike the goods records, this class is not marked Serializable.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// 入库明细对象
    /// </summary>
    [TableName("hnerp_importdetail")]
    public class ImportDetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int  shopid{ get;set;}

        /// <summary>
        /// rowno and importid are both tagged as keys, so the line number is only unique within one
        /// receipt.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno{ get;set;}

        [FieldType(FieldType.KeyField)]
        public int importid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int gid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int catid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string catno{ get;set;}

        /// <summary>
        /// qty and giftqty are separate columns, so a free quantity is kept apart from the bought
        /// quantity.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty{ get;set;}

        [FieldType(FieldType.CommonField)]
        public decimal giftqty{ get;set;}

        [FieldType(FieldType.CommonField)]
        public int deptid{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string deptno{ get;set;}

        [FieldType(FieldType.CommonField)]
        public decimal price{ get;set;}

        [FieldType(FieldType.CommonField)]
        public decimal retailprice{ get;set;}

        [FieldType(FieldType.CommonField)]
        public decimal taxratio{ get;set;}

        /// <summary>
        /// makedate is a string, not a DateTime, so it is stored and compared as text.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string makedate{ get;set;}

        /// <summary>
        /// price, retailprice, pinprice and memberprice are separate decimal columns. Each defaults
        /// to 0 when it is not set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal pinprice{ get;set;}

        [FieldType(FieldType.CommonField)]
        public decimal memberprice{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string detailremark{ get;set;}

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string importno { get; set; }

        //add
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// isdm is a string flag tagged as a common field, whose meaning rests on its stored text.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdm { get; set; }
    }
}
