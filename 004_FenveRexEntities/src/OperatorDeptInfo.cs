/*
 * Assigns an operator to a department within a shop in hnerp_operatordept, keyed by an
 * auto-increment id.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [Serializable, TableName("hnerp_operatordept")]
    public class OperatorDeptInfo
    {
        /// <summary>
        /// deptid, opid and shopid are plain columns, so the same combination can appear on more
        /// than one row.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int id { get; set; }
    }
}
