/*
 * Holds one member balance movement that has not yet passed audit. It sits in its own table
 * through the mapping attributes and carries till, receipt, card and gift columns beside the
 * amounts. Income and Expenses are nullable and share the ValBalanceDetail validation ruleset.
 * Balance is a plain decimal that nothing here recomputes from them. TradeTypeName turns TradeType
 * into a Chinese name on every read.
 */
using Hishop.Components.Validation;
using Hishop.Components.Validation.Validators;
namespace FenveRex.Entities.Members
{
	using FenveRex.Core;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Under the ValBalanceDetail ruleset, Income and Expenses each pass an Or of two checks. The
    /// negated not-null check accepts null. The range check accepts values above -10,000,000 up to
    /// 10,000,000 inclusive, so 10,000,000 passes and -10,000,000 fails. Remark must be 0 to 300
    /// characters under the same ruleset. Validation under other rulesets skips these checks.
    /// </summary>
    [TableName("FenveRex_BalanceDetails_UnAudit")]
    public class BalanceDetailInfo_UnAudit
    {
        /// <summary>
        /// 获取或设置资金明细流水号
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int UserId { get; set; }

        /// <summary>
        /// 获取或设置操作人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string UserName { get; set; }

        /// <summary>
        /// 获取或设置交易日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime TradeDate { get; set; }

        /// <summary>
        /// 获取或设置交易类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public TradeTypes TradeType { get; set; }

        /// <summary>
        /// 获取或设置收入
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [NotNullValidator(Negated =true, Ruleset = "ValBalanceDetail")]
        [RangeValidator(typeof(decimal), "-10000000", RangeBoundaryType.Exclusive, "10000000", RangeBoundaryType.Inclusive, Ruleset = "ValBalanceDetail")] //范围内 
        [ValidatorComposition(CompositionType.Or, MessageTemplate = "本次收入的金额，金额大小正负1000万之间", Ruleset = "ValBalanceDetail")]
        public decimal? Income { get; set; }

        /// <summary>
        /// 获取或设置支出
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [NotNullValidator(Negated = true, Ruleset = "ValBalanceDetail")]
        [RangeValidator(typeof(decimal), "-10000000", RangeBoundaryType.Exclusive, "10000000", RangeBoundaryType.Inclusive, Ruleset = "ValBalanceDetail")] //范围内 
        [ValidatorComposition(CompositionType.Or, MessageTemplate = "本次支出的金额，金额大小正负1000万之间", Ruleset = "ValBalanceDetail")]
        public decimal? Expenses { get; set; }

        /// <summary>
        /// 获取或设置账户余额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal Balance { get; set; }

        /// <summary>
        /// 获取或设置本次操作表单号-订单号
        /// </summary>
        [FieldType(FieldType.CommonField) ]
        [StringLengthValidator(0, 300, Ruleset = "ValBalanceDetail", MessageTemplate = "备注的长度限制在300个字符以内")]
        public string Remark { get; set; }

        /// <summary>
        /// The store, till, receipt, operator, card, gift and pay-mode columns from here down carry
        /// no validator attributes, so the ValBalanceDetail ruleset puts no limit on them.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string cardno { get; set; }


        [FieldType(FieldType.CommonField)]
        public decimal presentamt { get; set; }

        [FieldType(FieldType.CommonField)]
        public int giftid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string paymode { get; set; }

        /// <summary>
        /// Read-only and not tagged with a FieldType attribute; the value is rebuilt from TradeType
        /// on every get.
        /// </summary>
        public string TradeTypeName
        {
            get
            {
                // Starts empty, so a TradeType with no case below returns an empty string rather
                // than null.
                var name = "";
                // Each case appends one fixed name, and there is no default branch. For example,
                // TradeTypes.Consume yields "消费" and TradeTypes.RechargeGift yields "充值赠送".
                switch (this.TradeType)
                {
                    case TradeTypes.SelfhelpInpour:
                        name += "充值";
                        break;

                    case TradeTypes.BackgroundAddmoney:
                        name += "后台加款";
                        break;

                    case TradeTypes.Consume:
                        name += "消费";
                        break;

                    case TradeTypes.DrawRequest:
                        name += "提现";
                        break;

                    case TradeTypes.RefundOrder:
                        name += "订单退款";
                        break;

                    case TradeTypes.ReferralDeduct:
                        name += "推荐人提成";
                        break;

                    case TradeTypes.ReturnOrder:
                        name += "订单退货退款";
                        break;

                    case TradeTypes.Commission:
                        name += "推广佣金转入";
                        break;

                    case TradeTypes.RechargeGift:
                        name += "充值赠送";
                        break;
                    case TradeTypes.Deduction:
                        name += "扣款";
                        break;

                }
                return name;
            }
        }
    }
}
