/*
 * Describes one store row, keyed by an auto-incremented storeid, with storeno marked as a unique
 * number and shopid an int like the shopid on ShopInfo. Two groups of settings live in the row as
 * raw JSON text, zfset and ShoppingSet. The views zfEntity and storeSet turn that text
 * into StoreZFSet and StoreShoppingSet objects each time they are read. Both views carry
 * JsonIgnore, so when Json.NET serializes a store it writes only the raw strings.
 */
using Hishop.Components.Validation.Validators;
using Newtonsoft.Json;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [IsSysTable(true)]
    [TableName("hnerp_stores")]
    public class StoreInfo
    {
        private StoreZFSet _zfEntity;
        [FieldType(FenveRex.Core.FieldType.IncrementField)]
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string linkman { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int posqty { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empids { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal areas { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public EnumStoreTypes storetype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string masterstore { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// Unlike its neighbours this property has no FieldType attribute; storeSet reads its JSON.
        /// </summary>
        public string ShoppingSet { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string zfset { get; set; }
        [JsonIgnore]
        public StoreZFSet zfEntity
        {
            // Deserializes zfset afresh on every read and gives null for a null or empty string.
            // Each read returns a new object, so editing it leaves zfset unchanged, and malformed
            // JSON makes Json.NET throw rather than return null.
            get
            {
                if (string.IsNullOrEmpty(zfset))
                    return null;
                return JsonConvert.DeserializeObject<StoreZFSet>(zfset);
            }
            set { zfset = value == null ? null : JsonConvert.SerializeObject(value); }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; every property is a value type or an immutable
        /// string, so the clone's properties can be changed without touching the source.
        /// </summary>
        public StoreInfo Copy()
        {
            return (StoreInfo)this.MemberwiseClone();
        }

        [JsonIgnore]
        public StoreShoppingSet storeSet
        {
            // Follows the same pattern as zfEntity: null for a null or empty ShoppingSet,
            // otherwise a new StoreShoppingSet on each read.
            get
            {
                if (string.IsNullOrEmpty(ShoppingSet))
                    return null;
                else
                    return JsonConvert.DeserializeObject<StoreShoppingSet>(ShoppingSet);
            }
        }
    }
}
