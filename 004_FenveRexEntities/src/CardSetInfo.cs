/*
 * Holds the membership card and points settings as one in-memory object: flags for card behaviour,
 * point multipliers and thresholds, card reader connection values, and lists of per-category,
 * per-goods and per-date point rules. Unlike the table classes, it has no TableName or FieldType
 * attributes. Most members wrap private fields whose initializers set the defaults, so a freshly
 * constructed object already holds working values, while the auto-properties beside them start at
 * false, 0 or null. No member validates a setting or relates one setting to another.
 */
using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    [Serializable]
    public class CardSetInfo
    {
        private bool _meminput = false;
        private bool _printname = false;
        private bool _dispoints =false;
        private bool _printpoints = false;
        private bool _birthday = false;
        private bool _weekdays = false;
        /// <summary>
        /// dmpoints, printtopass and print_reserv are the exposed boolean settings that default to
        /// true; every other exposed boolean starts false.
        /// </summary>
        private bool _dmpoints = true;
        /// <summary>
        /// birthday_bs and weekdays_bs start at 2 and are ints, so only whole-number multipliers
        /// can be stored. Each is a separate member from the boolean birthday or weekdays property
        /// that shares its name stem.
        /// </summary>
        private int _birthday_bs = 2;
        private int _weekdays_bs = 2;
        private decimal _pointstoamt = 0;
        private bool _isic = false;
        private bool _ic_cpass = false;
        private int _weekdates = 1;
        private bool _onetime =false;
        private bool _printtopass = true;
        private bool _ic_dpass = false;
        private bool _changeamt = false;
        private bool _isaudit = false;
        private bool _onlychange = false;
        /// <summary>
        /// everypoints and minamt both default to 10 and are ints, so fractional values cannot be
        /// held. pointstoamt defaults to 0 and maxamt to 100000, both as decimals.
        /// </summary>
        private int _everypoints = 10;
        /// <summary>
        /// round's default is a text label beginning "0." and pointsrule's default is "1". Both are
        /// free strings, so any comparison against them depends on exact spelling.
        /// </summary>
        private string _round = "0.截取整数";
        private int _minamt = 10;
        private string _pointsrule="1";
        /// <summary>
        /// The reader settings are all strings, including baud, which defaults to the text "9600"
        /// rather than a number.
        /// </summary>
        private string _readertype = "无";
        private string _readerport="COM1";
        private string _baud="9600";
        private string _readerpass="FFFFFF";
        private bool _print_reserv = true;
        private bool _databaseamt = true;
        private decimal _maxamt = 100000;
        /// <summary>
        /// ismobile4 is an auto-property declared among the backing fields and starts false.
        /// </summary>
        public bool ismobile4 { get; set; }

        /// <summary>
        /// mCatPoints starts as an empty List, so reading it on a new object never gives null, but
        /// its setter accepts null. mGoodsPoints and datePoints are auto-properties and stay null
        /// until assigned.
        /// </summary>
        private IList<CatPointsInfo> _mCatPoints = new List<CatPointsInfo>();

        /// <summary>
        /// validdays, mindays and minpoints are auto-properties that start at 0 and have none of
        /// the initialized backing fields above.
        /// </summary>
        public int validdays { get; set; }

        public bool isic_notmsg { get; set; }
        /// <summary>
        /// 海鼎检查会员卡 
        /// </summary>
        public bool isdiscover { get; set; }

        /// <summary>
        /// 除第一次只允许充值
        /// </summary>
        public bool onlychange
        {
            get { return _onlychange; }
            set { _onlychange = value; }
        }

        /// <summary>
        /// prenos and getcouponway are free strings left null by default.
        /// </summary>
        public string prenos { get; set; }
        public string getcouponway { get; set; }
       /// <summary>
        /// 微信小程序  微信支付完跳转到会员卡界面
       /// </summary>
        public bool isnavtocard { get; set; }
        /// <summary>
        /// 特价品牌 积分加倍
        /// </summary>
        public IList<GoodsPoint> mGoodsPoints { get; set; }
        public bool isonlyonline { get; set; }

        /// <summary>
        /// ispprofit defaults to false and pprofit to 0; nothing in this class ties the rate to the
        /// flag.
        /// </summary>
        public bool ispprofit { get; set; }
        /// <summary>
        /// 推广返利比例
        /// </summary>
        public decimal pprofit { get; set; }

        /// <summary>
        /// 除第一次不打在IC卡上
        /// </summary>
        public bool cardnotopass { get; set; }
        /// <summary>
        /// 手机号+密码才可以登录
        /// </summary>
        public bool ismobileunique { get; set; }
        /// <summary>
        /// 会员折扣
        /// </summary>
        public decimal icdis { get; set; }
        /// <summary>
        /// 是否拥有会员折扣
        /// </summary>
        public bool isicdis { get; set; }

        public bool isWXMemberPrn { get; set; }
        /// <summary>
        /// 积分天数差
        /// </summary>
        public int mindays { get; set; }
        /// <summary>
        /// 积分额差
        /// </summary>
        public int minpoints { get; set; }
        /// <summary>
        /// 单笔积分
        /// </summary>
        public bool isPointByBamt { get; set; }

        /// <summary>
        /// 分类积分设置
        /// </summary>
        public IList<CatPointsInfo> mCatPoints
        {
            get { return _mCatPoints; }
            set { _mCatPoints = value; }
        }

        /// <summary>
        /// 每积多少分
        /// </summary>
        public decimal pointstoamt
        {
            get { return _pointstoamt; }
            set { _pointstoamt = value; }
        }
        /// <summary>
        /// 充值金额上限
        /// </summary>

        public decimal maxamt
        {
            get { return _maxamt; }
            set { _maxamt = value; }
        }
        /// <summary>
        /// 必须插卡消费
        /// </summary>
        public bool isaudit { get { return _isaudit; } set { _isaudit = value; } }
        /// <summary>
        /// IC是否拥用积分
        /// </summary>
        public bool isic { get { return _isic; } set { _isic = value; } }
        /// <summary>
        /// weekdates defaults to 1. It is a separate member from the boolean weekdays and the int
        /// weekdays_bs despite the similar names.
        /// </summary>
        public int weekdates { get { return _weekdates; } set { _weekdates = value; } }
        /// <summary>
        /// 需要卡调价
        /// </summary>
        public bool changeamt { get { return _changeamt; } set { _changeamt = value; } }
        /// <summary>
        /// 积分改变自动打印
        /// </summary>
        public bool print_reserv { get { return _print_reserv; } set { _print_reserv = value; } }
        /// <summary>
        /// 除第一次充入IC
        /// </summary>
        public bool ic_dpass { get { return _ic_dpass; } set { _ic_dpass = value; } }

        public bool printtopass { get { return _printtopass; } set { _printtopass = value; } }
        /// <summary>
        /// 读卡时自动充值
        /// </summary>
        public bool icinput { get; set; }

        /// <summary>
        /// 除第一次消费
        /// </summary>
        public bool onetime { get { return _onetime; } set { _onetime = value; } }
        /// <summary>
        /// 读卡时检查密码
        /// </summary>
        public bool ic_cpass { get { return _ic_cpass; } set { _ic_cpass = value; } }

        public string readerpass { get { return _readerpass; } set { _readerpass = value; } }
        public string baud { get { return _baud; } set { _baud = value; } }
        public string readerport { get { return _readerport; } set { _readerport = value; } }
        
        /// <summary>
        /// 读卡器类型：无，讯美，泰普文
        /// </summary>
        public string readertype { get { return _readertype; } set { _readertype = value; } }

        /// <summary>
        /// 积分规则 1 现金每积多少分  2 刮刮卡保底机制
        /// </summary>
        public string pointsrule { get { return _pointsrule; } set { _pointsrule = value; } }
        // 最小 起始金额 返积分
        /// <summary>
        /// 最小消费为X产生积分
        /// </summary>
        public int minamt { get { return _minamt; } set { _minamt = value; } }
        /// <summary>
        /// 积分四舍五入
        /// </summary>
        public string round { get { return _round; } set { _round = value; } }
        
        /// <summary>
        /// 消费每10元  返积分
        /// </summary>
        public int everypoints
        {
            get { return _everypoints;} set { _everypoints = value; }
        }

        /// <summary>
        /// 按星期几 倍数积分
        /// </summary>
        public int weekdays_bs
        {
            get { return _weekdays_bs; }
            set { _weekdays_bs = value; }
        }

        /// <summary>
        /// 生日积分倍数
        /// </summary>
        public int birthday_bs
        {
           get { return _birthday_bs; }
           set { _birthday_bs = value; }
        }

        /// <summary>
        /// 按星期几积分倍数
        /// </summary>
        public bool weekdays
        {
          get { return _weekdays; }
          set { _weekdays = value; }
        }

        /// <summary>
        /// 生日积分倍数
        /// </summary>
        public bool birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        /// <summary>
        /// 新增会员时录入
        /// </summary>
        public bool meminput
        {
            get { return _meminput; }
            set { _meminput = value; }
        }

        /// <summary>
        /// 打印卡号后打印会员名
        /// </summary>
        public bool printname
        {
            get { return _printname; }
            set { _printname = value; }
        }
        /// <summary>
        /// 可用积分=总积分-累计积分
        /// </summary>
        public bool dispoints
        { 
            // dispoints only stores the setting and defaults to false; this class computes no
            // available points itself.
            get { return _dispoints; } 
            set { _dispoints = value; } 
        }


        /// <summary>
        /// 打印积分详细
        /// </summary>
        public bool printpoints
        {
            get { return _printpoints; }
            set { _printpoints = value; }
        }

        /// <summary>
        /// 保存小数
        /// </summary>
        public bool dmpoints
        {
            get { return _dmpoints; }
            set { _dmpoints = value; }
        }

        /// <summary>
        /// 按日期调价
        /// </summary>
        public IList<DatePointsInfo> datePoints { get; set; }
    }
}
