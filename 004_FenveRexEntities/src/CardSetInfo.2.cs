using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    /// <summary>
    /// Membership-card options held as one object, with no table or field attributes. Binary
    /// serialization also serializes the list elements, so GoodsPoint and CatPointsInfo must be
    /// serializable too.
    /// </summary>
    [Serializable]
    public class CardSetInfo
    {
        //共性设置
        public CardSetInfo()
        {

        }
        public int validdays { get; set; }
        public bool isic_notmsg { get; set; }

        public bool isdiscover { get; set; }
        public string prenos { get; set; }

        public bool isnavtocard { get; set; }

        public string getcouponway { get; set; }

        /// <summary>
        /// Starts null, unlike mCatPoints, so callers must check it before enumerating.
        /// </summary>
        public IList<GoodsPoint> mGoodsPoints { get; set; }


        public bool isonlyonline { get; set; }

        public bool ispprofit { get; set; }

        public decimal pprofit { get; set; }

        public bool cardnotopass { get; set; }

        public bool ismobileunique { get; set; }

        public decimal icdis { get; set; }

        public bool isicdis { get; set; }

        public bool isWXMemberPrn { get; set; }

        public int mindays { get; set; }

        public int minpoints { get; set; }

        public bool isPointByBamt { get; set; }

        private bool _onlychange = false;

        public bool onlychange
        {
            get { return _onlychange; }
            set { _onlychange = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts null.
        /// </summary>
        private IList<CatPointsInfo> _mCatPoints = new List<CatPointsInfo>();
     
        public IList<CatPointsInfo> mCatPoints  //新增品类享储值配置项
        {
            get { return _mCatPoints; }
            set { _mCatPoints = value; }
        }

        /// <summary>
        /// Built through the double constructor; the value is exactly 100000.
        /// </summary>
        private decimal _maxamt = new decimal(100000.0);

        public decimal maxamt
        {
            get { return _maxamt; }
            set { _maxamt = value; }
        }
        private decimal _pointstoamt = 0;

        public decimal pointstoamt
        {
            get { return _pointstoamt; }
            set { _pointstoamt = value; }
        }

        private bool _isaudit = false;

        public bool isaudit
        {
            get { return _isaudit; }
            set { _isaudit = value; }
        }

        private bool _isic = false;
        
        public bool isic
        {
            get { return _isic; }
            set { _isic = value; }
        }

        /// <summary>
        /// Defaults to 1, while the bool auto-properties above default to false.
        /// </summary>
        private int _weekdates = 1;
        public int weekdates
        {
            get { return _weekdates; }
            set { _weekdates = value; }
        }

        private bool _changeamt = false;

        public bool changeamt
        {
            get { return _changeamt; }
            set { _changeamt = value; }
        }

        /// <summary>
        /// Among the public flags, only print_reserv and dmpoints default to true.
        /// </summary>
        private bool _print_reserv = true;
        public bool print_reserv
        {
            get { return _print_reserv; }
            set { _print_reserv = value; }
        }

        private bool _databaseamt = true;

        public bool ic_dpass { get { return _ic_dpass; } set { _ic_dpass = value; } }

        private bool _ic_dpass=false;

        public bool printtopass { get { return _printtopass; } set { _printtopass = value; } }

        private bool _printtopass=false;

        public bool icinput { get; set; }

        public bool onetime { get { return _onetime; } set { _onetime = value; } }

        private bool _onetime = false;

        public bool ic_cpass { get { return _ic_cpass; } set { _ic_cpass = value; } }

        private bool _ic_cpass = false;
        /// <summary>
        /// Card-reader defaults are password "FFFFFF", baud "9600" and port "COM1". All are
        /// strings, so baud needs parsing before numeric use.
        /// </summary>
        public string readerpass { get { return _readerpass; } set { _readerpass = value; } }

        private string _readerpass = "FFFFFF";
        
        public string baud { get{return _baud;} set{_baud=value;} }

        private string _baud = "9600";
        
        public string readerport { get { return _readerport; } set { _readerport = value; } }

        private string _readerport = "COM1";
        
        public string readertype { get { return _readertype; } set{ _readertype = value; } }

        private string _readertype = "无";
       

        public string pointsrule { get { return _pointsrule; } set{_pointsrule=value;} }

        /// <summary>
        /// pointsrule is text, defaulting to "1", not a number.
        /// </summary>
        private string _pointsrule = "1";

        /// <summary>
        /// minamt and everypoints both default to 10; weekdays_bs and birthday_bs below default to
        /// 2.
        /// </summary>
        public int minamt { get { return _minamt; } set { _minamt = value; } }

        private int _minamt = 10;
        public string round { get { return _round; } set{_round =value;} }

        /// <summary>
        /// round stores a numbered label as text, default "0.截取整数", not a numeric value.
        /// </summary>
        private string _round= "0.截取整数";

        public int everypoints { get { return _everypoints; } set { _everypoints = value; } }

        private int _everypoints = 10;

        public int weekdays_bs { get { return _weekdays_bs; } set { _weekdays_bs = value; } }

        private int _weekdays_bs = 2;
        public int birthday_bs { get { return _birthday_bs; } set { _birthday_bs = value; } }

        private int _birthday_bs = 2;
        
        public bool weekdays { get { return _weekdays; } set { _weekdays = value; } }

        private bool _weekdays = false;

        public bool birthday { get { return _birthday; } set { _birthday = value; } }

        private bool _birthday = false;
        public bool meminput { get { return _meminput; } set { _meminput = value; } }

        private bool _meminput = false;
        public bool printname { get { return _printname; } set { _printname = value; } }

        private bool _printname = false;
        public bool dispoints { get { return _dispoints; } set { _dispoints = value; } }

        private bool _dispoints = false;
        public bool printpoints { get { return _printpoints; } set { _printpoints = value; } }

        private bool _printpoints = false;
        public bool dmpoints { get { return _dmpoints; } set { _dmpoints = value; } }

        private bool _dmpoints = true;
    }
}
