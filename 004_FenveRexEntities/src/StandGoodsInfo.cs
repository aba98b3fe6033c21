/*
 * Holds one standard goods entry, mapped to the goods table by attributes and marked Serializable.
 * Barcode, name, spec, units, packratio and up to five image URLs are separate columns.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("goods")]
    public class StandGoodsInfo
    {
        /// <summary>
        /// id carries IncrementField but no KeyField, unlike the other incrementing ids here, so no
        /// property in this class is marked as key.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public string spec { get; set; }

        [FieldType(FieldType.CommonField)]
        public string parea { get; set; }

        [FieldType(FieldType.CommonField)]
        public string model { get; set; }

        [FieldType(FieldType.CommonField)]
        public string saleunit { get; set; }

        [FieldType(FieldType.CommonField)]
        public string packunit { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// The five imageurl columns are fixed slots, so a sixth image has no place without a new
        /// property.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string imageurl1 { get; set; }

        [FieldType(FieldType.CommonField)]
        public string imageurl2 { get; set; }

        [FieldType(FieldType.CommonField)]
        public string imageurl3 { get; set; }

        [FieldType(FieldType.CommonField)]
        public string imageurl4 { get; set; }

        [FieldType(FieldType.CommonField)]
        public string imageurl5 { get; set; }
    }
}
