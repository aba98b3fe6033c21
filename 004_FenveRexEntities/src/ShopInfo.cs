/*
 * Describes one shop row, keyed by an auto-incremented shopid, with shopno marked as a unique
 * number; StoreInfo, StockInfo and the other rows here carry a shopid of the same int type.
 * Besides contact and tax details it keeps several settings as plain text, such as connstr,
 * dataurl, cardurl and the JSON string shopset, which shopSetInfo turns into a ShopSetInfo object.
 */
using Hishop.Components.Validation.Validators;
using System;

namespace FenveRex.Entities
{
    [TableName("sys_shops")]
    [IsSysTable(true)]
    public class ShopInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField )]
        public int agentid { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        [FieldType(FenveRex.Core.FieldType.IncrementField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shopno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public EnumShopType shoptype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string taxno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string linkman { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int posnos { get; set; }

        /// <summary>
        /// enddate is a non-nullable DateTime, so an instance that is never given one holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime enddate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string zfbset { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shopkey { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string sysname { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int datasys { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string dataurl { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string cardurl { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string connstr { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int cardshopid { get; set; }


        [FieldType(Core.FieldType.CommonField)]
        public string shopset { get; set; }


        /// <summary>
        /// Deserializes shopset on each read and returns null when it is null or empty; bad JSON
        /// makes Json.NET throw. It has neither JsonIgnore nor FieldType, so when Json.NET
        /// serializes a ShopInfo it also writes this derived object next to the raw shopset string.
        /// </summary>
        public ShopSetInfo shopSetInfo
        {
            get {
                if (string.IsNullOrEmpty(shopset))
                    return null;
                else
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<ShopSetInfo>(shopset);
            }
        }
    }
}
