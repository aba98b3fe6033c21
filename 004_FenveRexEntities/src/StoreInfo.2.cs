/*
 * Holds one store record for the hnerp_stores table, tagged IsSysTable: identity, contact details,
 * till count, area, type, master store, mdate and two settings strings. The zfEntity property
 * converts between the zfset JSON text and a StoreZFSet object in both directions with Json.NET.
 */
using System;
using Hishop.Components.Validation;
using Newtonsoft.Json;

namespace FenveRex.Entities
{
    [Serializable()]
    [TableName("hnerp_stores")]
    [IsSysTable(true)]
    public class StoreInfo
    {
        /// <summary>
        /// Neither set nor read; reads of zfEntity always parse zfset
        /// again.
        /// </summary>
        private StoreZFSet _zfEntity;

        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FieldType.CommonField)]
        public string linkman { get; set; }
        /// <summary>
        /// POS终端机数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int posqty { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int empids { get; set; }
        /// <summary>
        /// 面积
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal areas { get; set; }
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        [FieldType(FieldType.CommonField)]
        public EnumStoreTypes storetype { get; set; }
        [FieldType(FieldType.CommonField)]
        public string masterstore { get; set; }

        /// <summary>
        /// mdate is non-nullable and holds DateTime.MinValue until set; ShoppingSet below has no
        /// FieldType tag, unlike the properties around it.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 门店下单规格设置
        /// </summary>
        public string ShoppingSet { get; set; }

        /// <summary>
        /// 支付宝商家设置
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string zfset { get; set; }
        /// <summary>
        /// JsonIgnore keeps zfEntity out of Json.NET output, so a serialized store carries these
        /// settings once, as the zfset text.
        /// </summary>
        [JsonIgnore]
        public StoreZFSet zfEntity
        {
            get
            {
                if (string.IsNullOrEmpty(zfset)) return null;
                // Each read parses zfset afresh, so edits to the returned object stay out of zfset
                // until it is assigned back.
                return JsonConvert.DeserializeObject<StoreZFSet>(zfset);
            }
            set
            {
                // Assigning null sets zfset to null; any other value replaces zfset with its JSON,
                // so a later read gives an equal but new object.
                zfset = value == null ? null : JsonConvert.SerializeObject(value);
            }
        }
    }
}
