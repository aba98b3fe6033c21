/*
 * Holds the till settings for retail sales: switches for quantity rules, price checks, returns,
 * weighing and printing, the two screen texts, voice prompt strings and QR code text. Fourteen
 * settings sit over private fields whose initializers give a new instance its defaults; the rest
 * are auto-properties that start false or null. Nothing here checks a value, so bar18 or
 * reserveramt can hold any text.
 */
using System;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
    /// <summary>
    /// Serializable lets the binary formatter store the private fields; restoring does not rerun
    /// the initializers below.
    /// </summary>
    [Serializable()]
    public class RetailSetInfo
    {
        private bool _isZeroQty;
        private bool _isDMAllowDis;
        /// <summary>
        /// isLessSalePrice, isAlloNegative, isPrintWeightQty and isPrintNO start true, as does
        /// isQtyInt below; the other bool fields start false.
        /// </summary>
        private bool _isLessSalePrice = true;
        private bool _isAlloNegative = true;
        private bool _isPrintWeightQty = true;
        private bool _isPrintNO = true;
        /// <summary>
        /// isEditWeight and isCancelCurrent start false, so editing weights and cancelling the
        /// pointed line are off until enabled.
        /// </summary>
        private bool _isEditWeight;
        private bool _isCancelCurrent;
        private bool _isQtyInt = true;
        /// <summary>
        /// Both screen messages start as empty strings rather than null, so they can be shown or
        /// joined without a null check unless a caller sets null.
        /// </summary>
        private string _screenMsg1 = "";
        private string _screenMsg2 = "";
        private bool _isRmbAll;
        private bool _isEntertoCash;
        /// <summary>
        /// bar18 starts as "1", the first of the three rules listed on the property.
        /// </summary>
        private string _bar18 = "1";
        /// <summary>
        /// The constructor is empty; defaults come only from the field initializers.
        /// </summary>
        public RetailSetInfo()
        { }
        /// <summary>
        /// 是否自动填充数量
        /// </summary>
        public bool isAutoQty { get; set; }
        /// <summary>
        /// 打印控制台指令（中文支持，提前生成声音文件）
        /// </summary>
        public string voice_refundsuccess { get; set; }
        /// <summary>
        /// The six voice_ strings from here start null, like voice_refundsuccess above, and nothing
        /// here supplies a default.
        /// </summary>
        public string voice_cash { get; set; }
        public string voice_paid { get; set; }
        public string voice_change { get; set; }
        public string voice_paysuccess { get; set; }
        public string voice_payfail { get; set; }
        public string voice_pwd { get; set; }

        /// <summary>
        /// 微信发送购物单
        /// </summary>
        public bool isWxSndGoods { get; set; }
        /// <summary>
        /// 显示交班流水
        /// </summary>
        public bool isNotCasherLog { get; set; }
        /// <summary>
        /// 显示刷卡明细
        /// </summary>
        public bool isBankFlow { get; set; }
        /// <summary>
        /// 打印二维码
        /// </summary>
        public bool isPrintQrCode { get; set; }
        /// <summary>
        /// 打印二维码
        /// </summary>
        public string QrCode { get; set; }
        /// <summary>
        /// 扫描和支付
        /// </summary>
        public bool isScanToPay { get; set; }
        /// <summary>
        /// 打印联数(快速打印时只打印1联)
        /// </summary>
        public bool isPrintStub { get; set; }

        /// <summary>
        /// 钱箱预留金
        /// </summary>
        public string reserveramt { get; set; }

        /// <summary>
        /// 处理商品编码规则(商品编码规则18位时，以零打头:1用条码字符串,2去掉前缀0,3自动补全0)
        /// </summary>
        public string bar18 { get { return _bar18; } set { _bar18 = value; } }
        /// <summary>
        /// 锁定钱箱
        /// </summary>
        public bool isLockBox { get; set; }
        /// <summary>
        /// 入库
        /// </summary>
        public bool isEntertoCash { get { return _isEntertoCash; } set { _isEntertoCash = value; } }
        /// <summary>
        /// 收银员按51键决札所有金额进入钱箱，按.进入找零钱箱
        /// </summary>
        public bool isRmbAll { get { return _isRmbAll; } set { _isRmbAll = value; } }
        /// <summary>
        /// 称重商品不能输入非整数
        /// </summary>
        public bool isQtyInt { get { return _isQtyInt; } set { _isQtyInt = value; } }
        /// <summary>
        /// 质保单是否可以零数量
        /// </summary>
        public bool isZeroQty { get { return _isZeroQty; } set { _isZeroQty = value; } }
        /// <summary>
        /// 特价时限是否优惠
        /// </summary>
        public bool isDMAllowDis { get { return _isDMAllowDis; } set { _isDMAllowDis = value; } }
        /// <summary>
        /// 售价低于销售价是否允许
        /// </summary>
        public bool isLessSalePrice { get { return _isLessSalePrice; } set { _isLessSalePrice = value; } }
        /// <summary>
        /// 允许退货
        /// </summary>
        public bool isAlloNegative { get { return _isAlloNegative; } set { _isAlloNegative = value; } }
        /// <summary>
        /// 称重打印重量
        /// </summary>
        public bool isPrintWeightQty { get { return _isPrintWeightQty; } set { _isPrintWeightQty = value; } }
        /// <summary>
        /// 打印单号
        /// </summary>
        public bool isPrintNO { get { return _isPrintNO; } set { _isPrintNO = value; } }
        /// <summary>
        /// 可修改称重信息
        /// </summary>
        public bool isEditWeight { get { return _isEditWeight; } set { _isEditWeight = value; } }
        /// <summary>
        /// 取消指向的零售商品
        /// </summary>
        public bool isCancelCurrent { get { return _isCancelCurrent; } set { _isCancelCurrent = value; } }
        /// <summary>
        /// 屏幕消息1
        /// </summary>
        public string screenMsg1 { get { return _screenMsg1; } set { _screenMsg1 = value; } }
        /// <summary>
        /// 屏幕消息2
        /// </summary>
        public string screenMsg2 { get { return _screenMsg2; } set { _screenMsg2 = value; } }
    }
}
