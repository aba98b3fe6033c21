/*
 * One mobile account in hnerp_mobiles, marked Serializable and IsSysTable(true), keyed by the
 * mobile string itself.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [Serializable, IsSysTable(true), TableName("hnerp_mobiles")]
    public class MobilesInfo
    {
        /// <summary>
        /// mobile is the only KeyField and is not marked IncrementField, so its value comes from
        /// the caller. A null mobile leaves the record without a key value.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string mobile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string passwd { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string smsno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string serialno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string appletpwd { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string applet_openid { get; set; }
    }
}
