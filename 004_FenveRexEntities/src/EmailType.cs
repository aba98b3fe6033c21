namespace FenveRex.Entities
{
    /// <summary>
    /// 邮件类型
    /// </summary>
    public class EmailType
    {
        #region 邮件类型
        /// <summary>
        /// 交易密码已更改
        /// </summary>
        public const string ChangedDealPassword = "ChangedDealPassword";
        /// <summary>
        /// 密码已更改
        /// </summary>
        public const string ChangedPassword = "ChangedPassword";
        /// <summary>
        /// 忘记密码
        /// </summary>
        public const string ForgottenPassword = "ForgottenPassword";
        /// <summary>
        /// 新账户邮件提醒 
        /// </summary>
        public const string NewUserAccountCreated = "NewUserAccountCreated";
        /// <summary>
        /// 订单支付通知
        /// </summary>
        public const string OrderPay = "OrderPay";
        /// <summary>
        /// 发货通知
        /// </summary>
        public const string OrderSendGoods = "OrderSendGoods";
        /// <summary>
        /// 缺货通知
        /// </summary>
        public const string ProductNotify = "ProductNotify";
		/// <summary>
		/// 优惠券生成通知
		/// </summary>
		public const string SendCoupon = "SendCoupon";
        /// <summary>
        /// 充值充值卡
        /// </summary>
        public const string ManagerSaving = "ManagerSaving";
		/// <summary>
		/// 已完成提醒
		/// </summary>
		public const string OrderAutoComplete = "OrderAutoComplete";
		/// <summary>
		/// 佣金提现打款
		/// </summary>
		public const string BalanceDrawComplete = "BalanceDrawComplete";
        #endregion 
    }

}
