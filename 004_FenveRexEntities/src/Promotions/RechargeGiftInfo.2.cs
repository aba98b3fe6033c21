/*
 * Maps a row of FenveRex_RechargeGift: a shop's recharge-gift record with amount, title, status,
 * date, operator, remark and a GiftSet JSON string. The id is tagged as key and increment field
 * and the other stored columns as common fields, while rechargeGiftSet turns GiftSet into a
 * RechargeGiftSet on demand.
 */
namespace FenveRex.Entities.Promotions
{
    using System;

    /// <summary>
	/// RechargeGift:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>	
    [TableName("FenveRex_RechargeGift")]
    public class RechargeGiftInfo
    {
        /// <summary>
        /// 充值赠送单号Id
        /// </summary>
        [FieldTypeAttribute(FieldType.IncrementField)]
        [FieldTypeAttribute(FieldType.KeyField)]
        public int id { get; set; }
        /// <summary>
        /// 商家商户Id
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 充值赠送金额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal RechargeMoney { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string title { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string status { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime mdate { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int opid { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// 充值赠送设置
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string GiftSet { get; set; }


        /// <summary>
        /// This property has no field-type tag and only a getter. Each read parses GiftSet again,
        /// so edits to the returned object are lost unless GiftSet is reassigned. A null or empty
        /// GiftSet gives null, and malformed JSON makes Json.NET throw.
        /// </summary>
        public RechargeGiftSet rechargeGiftSet { get {
            if (string.IsNullOrEmpty(this.GiftSet))return null;
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FenveRex.Entities.Promotions.RechargeGiftSet>(this.GiftSet); 
        } }
    }
}
