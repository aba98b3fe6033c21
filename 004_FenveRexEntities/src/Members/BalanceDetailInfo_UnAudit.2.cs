/*
 * Describes one pending (unaudited) member balance change for the FenveRex_BalanceDetails_UnAudit
 * table: who traded, when, the trade type, income or expenses, the balance, and shop, store,
 * receipt, POS, card and payment details. Attributes mark id as both key and increment field and
 * every other stored property as a common field. Income, Expenses and Remark carry rules under the
 * "ValBalanceDetail" ruleset, so those checks apply only when a validator runs with that ruleset
 * name. TradeTypeName is a read-only property with no field attribute; it turns TradeType into a
 * display label.
 */
using System;
using Hishop.Components.Validation;
using Hishop.Components.Validation.Validators;

namespace FenveRex.Entities.Members
{
    /// <summary>
    /// For Income and Expenses, the Or composition pairs a negated not-null check with a range
    /// check, so a value passes when it is null or lies above -10000000 and at most 10000000. For
    /// example, 10000000 passes and -10000000 fails. Remark may be 0 to 300 characters long.
    /// </summary>
    [TableName("FenveRex_BalanceDetails_UnAudit")]
    public class BalanceDetailInfo_UnAudit
    {
        /// <summary>
        /// 标示列
        /// </summary>
        [FieldTypeAttribute(FieldType.IncrementField), FieldTypeAttribute(FieldType.KeyField)]
        public int id
        {
            // id is marked as an increment field, so its value is not set by the caller on insert.
            get;
            set;
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int UserId { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string UserName { get; set; }
        /// <summary>
        /// 交易日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime TradeDate { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        
        [FieldTypeAttribute(FieldType.CommonField)]
        public FenveRex.Entities.Members.TradeTypes TradeType { get; set; }
        /// <summary>
        /// 收入
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField), Hishop.Components.Validation.Validators.NotNullValidatorAttribute(Negated = true, Ruleset = "ValBalanceDetail"), Hishop.Components.Validation.Validators.ValidatorCompositionAttribute(Hishop.Components.Validation.CompositionType.Or, MessageTemplate = "本次收入的金额，金额大小正负1000万之间", Ruleset = "ValBalanceDetail"), Hishop.Components.Validation.Validators.RangeValidatorAttribute(typeof(decimal), "-10000000", RangeBoundaryType.Exclusive, "10000000", RangeBoundaryType.Inclusive, Ruleset = "ValBalanceDetail")]
        public decimal? Income { get; set; }
        /// <summary>
        /// 支出
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField), Hishop.Components.Validation.Validators.NotNullValidatorAttribute(Negated = true, Ruleset = "ValBalanceDetail"), Hishop.Components.Validation.Validators.ValidatorCompositionAttribute(Hishop.Components.Validation.CompositionType.Or, MessageTemplate = "本次支出的金额，金额大小正负1000万之间", Ruleset = "ValBalanceDetail"), Hishop.Components.Validation.Validators.RangeValidatorAttribute(typeof(decimal), "-10000000", RangeBoundaryType.Exclusive, "10000000", RangeBoundaryType.Inclusive, Ruleset = "ValBalanceDetail")]
        public decimal? Expenses { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal Balance { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField), StringLengthValidator(0, 300, MessageTemplate = "备注的长度限制在300个字符以内", Ruleset = "ValBalanceDetail")]
        public string Remark { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 商户内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 门店内码
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// 机器号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string posno { get; set; }

        /// <summary>
        /// 零售收银员
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int opid { get; set; }


        /// <summary>
        /// 卡号
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string cardno { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public decimal presentamt { get; set; }


        /// <summary>
        /// 卡券结果集 对应 memgift表
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int giftid { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string paymode { get; set; }

        /// <summary>
        /// TradeTypeName is computed on every read from TradeType and stores nothing, so changing
        /// TradeType changes the label at once.
        /// </summary>
        public string TradeTypeName
        {
            get
            {
                // Starts empty so that any TradeType value without a case below returns an empty
                // label rather than throwing.
                string str = "";
                // Each case maps exactly one enum member to one label; a new TradeTypes member
                // needs its own case here or it shows as blank.
                switch (this.TradeType)
                {
                    // Self-service recharge is labelled separately from the back-office top-up
                    // below, though both add money.
                    case TradeTypes.SelfhelpInpour:
                        str = "充值";
                        break;
                    case TradeTypes.BackgroundAddmoney:
                        str = "后台加款";
                        break;
                    case TradeTypes.Consume:
                        str = "消费";
                        break;
                    case TradeTypes.DrawRequest:
                        str = "提现";
                        break;
                    // RefundOrder is labelled as a refund only, while ReturnOrder below is
                    // labelled as a return with refund.
                    case TradeTypes.RefundOrder:
                        str = "订单退款";
                        break;
                    case TradeTypes.ReferralDeduct:
                        str = "推荐人提成";
                        break;
                    case TradeTypes.ReturnOrder:
                        str = "订单退货退款";
                        break;
                    case TradeTypes.Commission:
                        str = "推广佣金转入";
                        break;
                    // RechargeGift is the bonus credited with a recharge and keeps its own label,
                    // apart from the recharge itself.
                    case TradeTypes.RechargeGift:
                        str = "充值赠送";
                        break;
                    case TradeTypes.Deduction:
                        str = "扣款";
                        break;
                }
                // The label comes straight from the switch, with no fallback text; an unmatched
                // value gives "".
                return str;
            }
        }
    }
}
