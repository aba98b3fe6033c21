/*
 * Holds one shop record for the sys_shops table, tagged IsSysTable: identity, contact details,
 * till count, end date, API addresses and a connection string, plus shop settings kept as JSON
 * text in shopset. The shopSetInfo property turns that text into a ShopSetInfo object on each
 * read, using Json.NET.
 */
using System;
using Newtonsoft.Json;
namespace FenveRex.Entities
{
    [TableName("sys_shops")]
    [IsSysTable(true)]
    public class ShopInfo
    {
        [FieldType(FieldType.CommonField)]
        public int agentid { get; set; }
        /// <summary>
        /// shopid carries IncrementField and KeyField, while shopno carries UniqueNoField, so the
        /// shop has an int id and a text number.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int shopid { get; set; }
        [FieldType(FieldType.UniqueNoField)]
        [FieldType(FieldType.CommonField)]
        public string shopno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }
        /// <summary>
        /// An unset shoptype holds the zero value of EnumShopType.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public EnumShopType shoptype { get; set; }
        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }
        [FieldType(FieldType.CommonField)]
        public string mobile { get; set; }
        [FieldType(FieldType.CommonField)]
        public string taxno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string address { get; set; }
        [FieldType(FieldType.CommonField)]
        public string linkman { get; set; }
        [FieldType(FieldType.CommonField)]
        public int posnos { get; set; }
        /// <summary>
        /// enddate is non-nullable, so an unset instance holds DateTime.MinValue.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime enddate { get; set; }
        /// <summary>
        /// 支付宝商家设置
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string zfbset { get; set; }
        /// <summary>
        /// 门店许可证
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string shopkey { get; set; }
        /// <summary>
        /// 门店系统名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string sysname { get; set; }
        /// <summary>
        /// 租赁系统
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int datasys { get; set; }
        /// <summary>
        /// 租赁系统API
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dataurl { get; set; }
        /// <summary>
        /// 会员系统API
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string cardurl { get; set; }
        /// <summary>
        /// 202服务器连接
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string connstr { get; set; }
        /// <summary>
        /// 202卡ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int cardshopid { get; set; }
        /// <summary>
        /// 门店设置
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string shopset { get; set; }

        /// <summary>
        /// Read-only, with no FieldType tag and no JsonIgnore, so Json.NET output of a ShopInfo
        /// holds both the shopset text and this parsed object.
        /// </summary>
        public ShopSetInfo shopSetInfo
        {
            get
            {
                // A null or empty shopset yields null rather than a default ShopSetInfo, so
                // callers must check before use.
                if (string.IsNullOrEmpty(shopset)) return null;
                // Each read parses again and returns a new object, so edits to it never reach
                // shopset; malformed JSON makes the read throw.
                return JsonConvert.DeserializeObject<ShopSetInfo>(shopset);
            }
        }
    }
}
