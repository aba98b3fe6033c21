/*
 * Holds one named parameter for a shop, picked out by the three KeyField properties shopid,
 * section and name. Its value is stored as text, which each caller parses into whatever type it
 * needs.
 */
using Hishop.Components.Validation.Validators;
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 参数设置
    /// </summary>
    [Serializable]
    [TableName("hnerp_sysparams")]
    public class SysparamsInfo
    {
        /// <summary>
        /// Obtains or sets a shopid
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string section { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string value { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// mdate is a non-nullable DateTime and holds DateTime.MinValue until it is set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }
    }
}
