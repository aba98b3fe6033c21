/*
 * Holds the header of a price adjustment order in hnerp_adjust. AdjustDetailInfo and
 * AdjustStoreInfo share its adjustid and adjustno properties. adjustid is tagged both KeyField and
 * IncrementField and adjustno is the UniqueNoField, so the header has a numeric key and a separate
 * unique document number.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// hnerp_adjust:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [TableName("hnerp_adjust")]
    public class AdjustInfo
    {
        public AdjustInfo() { }
        #region Model

        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int adjustid { set; get; }

        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string adjustno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int gradeid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string name { set; get; }

        [FieldType(FieldType.CommonField)]
        public string pricetype { set; get; }

        /// <summary>
        /// inputdate is a plain DateTime and reads DateTime.MinValue when unset, whereas adate is
        /// nullable and stays null until given a value.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { set; get; }
        [FieldType(FieldType.CommonField)]
        public DateTime? adate { set; get; }

        /// <summary>
        /// startdate and enddate are strings, as on the detail lines, so this class does no date
        /// parsing and no check that one comes before the other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string startdate { set; get; }

        [FieldType(FieldType.CommonField)]
        public string enddate { set; get; }

        [FieldType(FieldType.CommonField)]
        public int opid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string auditflag { set; get; }
        [FieldType(FieldType.CommonField)]
        public int aopid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string remark { set; get; }

        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string storeno { set; get; }

        /// <summary>
        /// weekdays is spelled with two e's here but three in AdjustDetailInfo.weeekdays, so
        /// matching the two classes by property name does not pair them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string weekdays { set; get; }

        [FieldType(FieldType.CommonField)]
        public string disflag { set; get; }

        /// <summary>
        /// roundbit is a non-nullable int here, while AdjustDetailInfo.roundbit is int?, so copying
        /// a null detail value into this one needs an explicit default.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int roundbit { set; get; }

        [FieldType(FieldType.CommonField)]
        public int ptimes { set; get; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string vendorno { set; get; }

        [FieldType(FieldType.CommonField)]
        public string picfile { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal tranamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal discount { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal subamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public string monthdays { set; get; }
        [FieldType(FieldType.CommonField)]
        public decimal pointmultiple { get;set; }
        [FieldType(FieldType.CommonField)]
        public int trandistype { get; set; }

        #endregion Model

    }
}
