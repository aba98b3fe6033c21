/*
 * Holds one recharge-gift promotion for a shop: its recharge amount, title, status, creation date,
 * creator and remark. The gift settings are stored as a JSON string in GiftSet. rechargeGiftSet
 * decodes that string into a RechargeGiftSet object on demand.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace FenveRex.Entities.Promotions
{
    /// <summary>
    /// status is free text and RechargeMoney is a plain decimal; nothing here checks either.
    /// </summary>
    [TableName("FenveRex_RechargeGift")]
    public class RechargeGiftInfo
    {
        /// <summary>
        /// 充值赠送ID
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int id { get; set; }

        /// <summary>
        /// 商户编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 充值金额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal RechargeMoney { get; set; }


        /// <summary>
        /// 活动名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string title { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }

        /// <summary>
        /// 建档日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 建档人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// JSONObject
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string GiftSet { get; set; }

        /// <summary>
        /// Has no FieldType attribute and parses GiftSet on every read, returning null for a null
        /// or empty string. Otherwise it returns a fresh object, so changes to it are not saved
        /// back into GiftSet, and malformed JSON makes Json.NET throw.
        /// </summary>
        public RechargeGiftSet rechargeGiftSet {
            get {
                if (string.IsNullOrEmpty(GiftSet))
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<RechargeGiftSet>(this.GiftSet);
            }
        }
        
    }
}
