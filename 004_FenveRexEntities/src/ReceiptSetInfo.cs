/*
 * Holds the settings that govern receipts and ordering: boolean switches for prompts, locking and
 * auditing, plus day counts and a default price choice. Most settings are properties over private
 * fields whose initializers give a fresh instance its defaults; the first seven properties are
 * auto-properties that start at false or 0. Nothing here validates or links values, so reqdays and
 * receiptdays accept zero or negatives.
 */
using System;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
    /// <summary>
    /// Serializable lets the binary formatter store the private fields; it restores them without
    /// running the field initializers, so restored values come from the stored data.
    /// </summary>
    [Serializable()]
    public class ReceiptSetInfo
    {
        /// <summary>
        /// These six fields, from _ordersonlyone to _showrowno, have no initializer and start at
        /// false or 0.
        /// </summary>
        private bool _ordersonlyone;
        private bool _loweronly;
        private bool _locksaleprice;
        private bool _isexceptfresh;
        private int _dmindays;
        private bool _showrowno;
        /// <summary>
        /// The seven flags from here to _changevendorafterinput start true, so a new instance has
        /// auditing, printing, both vendor changes, last-price change and both prompts switched on.
        /// </summary>
        private bool _autoaudit = true;
        private bool _printable = true;
        private bool _changegoodsvendor = true;
        private bool _changelastprice = true;
        private bool _ismsgvendor = true;
        private bool _ismsgvaliddate = true;
        private bool _changevendorafterinput = true;
        /// <summary>
        /// reqdays starts at 3 and receiptdays at 30.
        /// </summary>
        private int _reqdays = 3;
        private int _receiptdays = 30;
        /// <summary>
        /// defaultprice is a string, not a number, and starts as "1"; readers must compare it as
        /// text.
        /// </summary>
        private string _defaultprice = "1";
        /// <summary>
        /// The constructor does nothing; all defaults come from the field initializers above.
        /// </summary>
        public ReceiptSetInfo()
        { }
        /// <summary>
        /// 00 单据商品超过指定门店，零售价与订购价不相等提示
        /// </summary>
        public bool price_zero_msg { get; set; }
        /// <summary>
        /// 01 显示提示框
        /// </summary>
        public bool isShowFilter { get; set; }
        /// <summary>
        /// 02 最大可下单至最高库存
        /// </summary>
        public bool isTopLimit { get; set; }
        /// <summary>
        /// 03 订货锁定进价
        /// </summary>
        public bool islockinprice { get; set; }
        /// <summary>
        /// 04 不建议订货只提示一次
        /// </summary>
        public bool msgonce { get; set; }
        /// <summary>
        /// 参考历史价格
        /// </summary>
        public int hispricedisp { get; set; }
        /// <summary>
        /// 00品规则
        /// </summary>
        public int norule { get; set; }
        /// <summary>
        /// 排除生鲜
        /// </summary>
        public bool isexceptfresh { get { return _isexceptfresh; } set { _isexceptfresh = value; } }
        /// <summary>
        /// 自动审核
        /// </summary>
        public bool autoaudit { get { return _autoaudit; } set { _autoaudit = value; } }
        /// <summary>
        /// 可打印
        /// </summary>
        public bool printable { get { return _printable; } set { _printable = value; } }
        /// <summary>
        /// 修改商品供应商
        /// </summary>
        public bool changegoodsvendor { get { return _changegoodsvendor; } set { _changegoodsvendor = value; } }
        /// <summary>
        /// 修改上次进价
        /// </summary>
        public bool changelastprice { get { return _changelastprice; } set { _changelastprice = value; } }
        /// <summary>
        /// 提示供应商与订单不一致
        /// </summary>
        public bool ismsgvendor { get { return _ismsgvendor; } set { _ismsgvendor = value; } }
        /// <summary>
        /// 提示效期商品
        /// </summary>
        public bool ismsgvaliddate { get { return _ismsgvaliddate; } set { _ismsgvaliddate = value; } }
        /// <summary>
        /// 只建议下一张订单
        /// </summary>
        public bool ordersonlyone { get { return _ordersonlyone; } set { _ordersonlyone = value; } }
        /// <summary>
        /// 录入商品后可修改供应商
        /// </summary>
        public bool changevendorafterinput { get { return _changevendorafterinput; } set { _changevendorafterinput = value; } }
        /// <summary>
        /// 经营周期
        /// </summary>
        public int reqdays { get { return _reqdays; } set { _reqdays = value; } }
        /// <summary>
        /// 交货周期
        /// </summary>
        public int receiptdays { get { return _receiptdays; } set { _receiptdays = value; } }
        /// <summary>
        /// 默认进价
        /// </summary>
        public string defaultprice { get { return _defaultprice; } set { _defaultprice = value; } }
        /// <summary>
        /// 零售价低于建议零售价时锁定零售价
        /// </summary>
        public bool locksaleprice
        {
            get { return _locksaleprice; }
            set { _locksaleprice = value; }
        }
        /// <summary>
        /// 单价取最低入库价或售价
        /// </summary>
        public bool loweronly
        {
            get { return _loweronly; }
            set { _loweronly = value; }
        }
        /// <summary>
        /// 默认最少适用天数
        /// </summary>
        public int dmindays
        {
            // dmindays starts at 0 and accepts any int, negatives included.
            get { return _dmindays; }
            set { _dmindays = value; }
        }
        /// <summary>
        /// 显示商品序号
        /// </summary>
        public bool showrowno
        {
            get { return _showrowno; }
            set { _showrowno = value; }
        }
    }
}
