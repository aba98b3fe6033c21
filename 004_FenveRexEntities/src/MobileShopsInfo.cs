/*
 * Links a mobile number to a shop and an operator in hnerp_mobileshops. The type is marked
 * Serializable and IsSysTable(true), and is keyed by the auto-increment id.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [Serializable, TableName("hnerp_mobileshops"), IsSysTable(true)]
    public class MobileShopsInfo
    {
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int id { get; set; }

        /// <summary>
        /// mobile is a plain column here, so one number may appear on several rows, whereas in
        /// MobilesInfo it is the key.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        public string name { get; set; }
    }
}
