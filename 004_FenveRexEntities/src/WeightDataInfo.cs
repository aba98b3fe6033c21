/*
 * Describes one scale device for a shop and store, keyed by an auto-incremented weightid, with its
 * network address and type kept as text.
 */
using Hishop.Components.Validation.Validators;

namespace FenveRex.Entities
{
    [TableName("hnerp_weightdata")]
    public class WeightDataInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        [FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int weightid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// ip and port are both strings, so the port must be parsed before it is used as a number,
        /// and this class checks neither value.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ip { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string port { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string wtype { get; set; }

        /// <summary>
        /// isselected is a string flag rather than a bool.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string isselected { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string wno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendors { get; set; }
    }
}
