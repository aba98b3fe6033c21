/*
 * Holds goods-related settings as one serializable object. It is not tagged with a table name.
 * Most values live in backing fields that have explicit defaults. Flags that have no initializer
 * start false, numbers start at 0 and strings start null. The category setting is stored as a JSON
 * string in catset. catSetInfo turns that string into an object each time it is read, and it is
 * left out of Newtonsoft JSON output, so a JSON round trip carries only the string.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 商品配置信息
    /// </summary>
    [Serializable]
    public class GoodsSetInfo
    {
        /// <summary>
        /// 点击处理上架
        /// </summary>
        public string onlineurl { get; set; }


        /// <summary>
        /// dzm_startbit has no default, so it stays null until it is set, unlike startbarbit, which
        /// starts as "22".
        /// </summary>
        public string dzm_startbit { get; set; }

        public bool isgoods_auth { get; set; }

        public string dzmid { get; set; }

        public string weight_unit { get; set; }

       /// <summary>
       /// These bool auto-properties start false. This differs from the later flags whose backing
       /// fields are initialised to true.
       /// </summary>
       public bool isop_del{get;set;}
        public bool isop_stop { get; set; }
        public bool isxs_all { get; set; }

        public bool isfinalcat { get; set; }
        public bool isnamequery { get; set; }

        /// <summary>
        /// goodsvnos has no initializer and starts at 0, whereas nos, custnos and vendornos all
        /// have non-zero defaults.
        /// </summary>
        public int goodsvnos { get; set; }

        public bool storeinput { get; set; }

        private bool _dupbar;
        /// <summary>
        /// 条形码允许重复
        /// </summary>
        public bool dupbar
        {
            get { return _dupbar; }
            set { _dupbar = value; }
        }
        private bool _retailprice;
        /// <summary>
        /// 零售价格
        /// </summary>
        public bool retailprice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        private bool _isvendor;
        /// <summary>
        /// 默认主供应商
        /// </summary>
        public bool isvendor
        {
            get { return _isvendor; }
            set { _isvendor = value; }
        }
        /// <summary>
        /// The code-method setting is a string with a default of "1", so it is compared as text
        /// rather than as a number.
        /// </summary>
        private string _createnomethod = "1";
        /// <summary>
        /// 编码方式
        /// </summary>
        public string createnomethod
        {
            get { return _createnomethod; }
            set { _createnomethod = value; }
        }
        /// <summary>
        /// Defaults to 4. newgoodsdays below defaults to 30. Both are plain ints with no range
        /// checks.
        /// </summary>
        private int _nos = 4;
        /// <summary>
        /// 编码位数
        /// </summary>
        public int nos
        {
            get { return _nos; }
            set { _nos = value; }
        }
        private int _newgoodsdays = 30;
        /// <summary>
        /// 新商品天数
        /// </summary>
        public int newgoodsdays
        {
            get { return _newgoodsdays; }
            set { _newgoodsdays = value; }
        }

        private bool _isdispstoped;
        /// <summary>
        /// 显示停售商品
        /// </summary>
        public bool isdispstoped
        {
            get { return _isdispstoped; }
            set { _isdispstoped = value; }
        }

        /// <summary>
        /// This property reads and writes _isquerydict, which is declared further down. Member
        /// order does not matter in C#, and the field starts false.
        /// </summary>
        public bool isquerydict
        {
            get { return _isquerydict; }
            set { _isquerydict = value; }
        }

        /// <summary>
        /// The prefix default "22" is a string, so any leading zeros or extra characters set here
        /// are kept as they are.
        /// </summary>
        private string _startbarbit = "22";
        /// <summary>
        /// 前缀码
        /// </summary>
        public string startbarbit
        {
            get { return _startbarbit; }
            set { _startbarbit = value; }
        }
        private string _retailpriceinput = "1";
        /// <summary>
        /// 零售价计算依据
        /// </summary>
        public string retailpriceinput
        {
            get { return _retailpriceinput; }
            set { _retailpriceinput = value; }
        }

        private string _memberpriceinput = "1";
        /// <summary>
        /// 本店利润依据
        /// </summary>
        public string memberpriceinput
        {
            get { return _memberpriceinput; }
            set { _memberpriceinput = value; }
        }
        /// <summary>
        /// memberper defaults to 0.95 and retailpratio to 0.15. Both are decimal literals, so they
        /// are held exactly with no binary rounding.
        /// </summary>
        private decimal _memberper = 0.95M;
        /// <summary>
        /// 本店结算利润比
        /// </summary>
        public decimal memberper
        {
            get { return _memberper; }
            set { _memberper = value; }
        }
        private decimal _retailpratio = 0.15M;
        /// <summary>
        /// 零售价比例
        /// </summary>
        public decimal retailpratio
        {
            get { return _retailpratio; }
            set { _retailpratio = value; }
        }
        /// <summary>
        /// The default is text, not a numeric value, so it is held and returned as a string.
        /// </summary>
        private string _weightamt = "0.分";
        /// <summary>
        /// 重量折货款倍数
        /// </summary>
        public string weightamt
        {
            get { return _weightamt; }
            set { _weightamt = value; }
        }
        private string _weightno = "1";
        /// <summary>
        /// 称重方式
        /// </summary>
        public string weightno
        {
            get { return _weightno; }
            set { _weightno = value; }
        }

        /// <summary>
        /// From here on, the flags default to true. A newly built settings object therefore allows
        /// these options until they are set to false.
        /// </summary>
        private bool _isretrieve = true;
        /// <summary>
        /// 允许零售价和会员价倒挂
        /// </summary>
        public bool isretrieve
        {
            get { return _isretrieve; }
            set { _isretrieve = value; }
        }

        private bool _ispriceeditable = true;
        /// <summary>
        /// 进货明细价格是否可以修改
        /// </summary>
        public bool ispriceeditable
        {
            get { return _ispriceeditable; }
            set { _ispriceeditable = value; }
        }

        private bool _ismsgpack =true ;
        /// <summary>
        /// 进货明细是否允许重复条形码和名称
        /// </summary>
        public bool ismsgpack
        {
            get { return _ismsgpack; }
            set { _ismsgpack = value; }
        }


        private bool _isdupname =true  ;
        /// <summary>
        /// 允许重名
        /// </summary>
        public bool isdupname
        {
            get { return _isdupname; }
            set { _isdupname = value; }
        }

     private bool _isnewtask=true;
     /// <summary>
     /// 新品维护账本能修改
     /// </summary>
        public bool isnewtask
        {
            get { return _isnewtask; }
            set { _isnewtask = value; }
        }

        private bool _ismodifytask=true;
        /// <summary>
        /// 变价账本能充值
        /// </summary>
        public bool ismodifytask
        {
            get { return _ismodifytask; }
            set { _ismodifytask = value; }
        }

            private bool _isadjusttask=true;
        /// <summary>
        /// 报溢账本能充值
        /// </summary>
        public bool isadjusttask
        {
            get { return _isadjusttask; }
            set { _isadjusttask = value; }
        }

        private bool _isautovendorno=true;
        /// <summary>
        /// 供应商编码是否可以由系统自动生成
        /// </summary>
        public bool isautovendorno
        {
            get { return _isautovendorno; }
            set { _isautovendorno = value; }
        }

        private bool _isautocustno=true;
        /// <summary>
        /// 客户编码是否可以由系统自动生成
        /// </summary>
        public bool isautocustno
        {
            get { return _isautocustno; }
            set { _isautocustno = value; }
        }

        /// <summary>
        /// custnos and vendornos both default to 3. Neither has a documented meaning beyond its
        /// name.
        /// </summary>
        private int _custnos=3 ;

        public int custnos
        {
            get { return _custnos; }
            set { _custnos = value; }
        }

        private int _vendornos=3 ;

        public int vendornos
        {
            get { return _vendornos; }
            set { _vendornos = value; }
        }

        private bool _isquerydict;

        /// <summary>
        /// _catset is written by the catSetInfo setter, but the getter does not read it.
        /// </summary>
        private CatSetInfo _catset;

        /// <summary>
        /// catset is the stored form of the category setting as JSON text. catSetInfo parses this
        /// string on every read.
        /// </summary>
        public string catset { get; set; }

        /// <summary>
        /// JsonIgnore makes Newtonsoft serialization skip catSetInfo, so JSON output carries only
        /// the catset string.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]

        public CatSetInfo catSetInfo
        {
            // Each read builds a new CatSetInfo, either a default one or one parsed from catset.
            // Changes made to the returned object are therefore not kept.
            get { 

                // When catset is null or empty, the default has levels = 3 and nos = {2, 2, 2},
                // one entry per level.
                if(string.IsNullOrEmpty (catset) )
                {
                    CatSetInfo defaultSet = new CatSetInfo();
                    defaultSet.levels = 3;
                    defaultSet.nos = new int[] {2,2,2};
                    return defaultSet;
                }
                else
               return Newtonsoft.Json.JsonConvert.DeserializeObject<CatSetInfo>(catset);
            }
            set { _catset = value; catset = Newtonsoft.Json.JsonConvert.SerializeObject(value); }
        }

    }
}
