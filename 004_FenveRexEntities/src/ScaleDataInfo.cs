/*
 * Holds one scale weighing in its table, mapped by attributes and marked Serializable. shopid,
 * storeid and the string sid all carry KeyField, so the marked key spans those three. Each
 * weighing keeps the scale's price, qty, amt and tare next to the till's posno, retailno and
 * posamt.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_scaledata")]
    public class ScaleDataInfo
    {
        [FieldType(FieldType.KeyField)]
        public int shopid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string bar { get; set; }

        [FieldType(FieldType.CommonField)]
        public string plu { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsname { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }

        /// <summary>
        /// ordertime is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime ordertime { get; set; }

        [FieldType(FieldType.CommonField)]
        public string scaleno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string unit { get; set; }

        /// <summary>
        /// tare is stored separately from qty, and this class never subtracts one from the other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal tare { get; set; }

        [FieldType(FieldType.CommonField)]
        public string ip { get; set; }

        [FieldType(FieldType.CommonField)]
        public int seq { get; set; }

        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }

        [FieldType(FieldType.KeyField)]
        public string sid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal posamt { get; set; }

        /// <summary>
        /// ismatched is a free string, and no allowed values are set in this class.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ismatched { get; set; }
    }
}
