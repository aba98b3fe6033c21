/*
 * Holds the settings of one point-of-sale station: machine number, receipt printer and paper
 * layout, customer display, cash drawer, rounding, card reader, scale, touch-screen layout, voice
 * prompts and image recognition. Most settings are auto-properties that start at their type
 * default (false, 0 or null). The rest wrap private fields whose initializers supply non-trivial
 * defaults, such as a 58 mm paper width, two receipt copies and rounding code 2. No property
 * validates or clamps what it is given, so the ranges noted in the comments are not enforced here.
 */
using System.Collections.Generic;

namespace FenveRex.Entities
{
    public   class PosCfg
    {       
        /// <summary>
        /// The machine number defaults to "001". Like most codes in this class it is kept as text,
        /// so values such as "0" and "1" are strings, not integers.
        /// </summary>
        private string posno = "001";
        /// <summary>
        /// Per Prntype, "0" sends output to a port and "1" to a print driver. printdrv has no
        /// initializer, so PrintDrv is null until it is set.
        /// </summary>
        private string prntype = "0";
        private string printer = "0";
        private string printdrv;
        /// <summary>
        /// Port "1" stands for COM1 per PrinterPort. The baud rate is the separate PrinterBaud
        /// auto-property, which starts null.
        /// </summary>
        private string printerport = "1";
        private string printretailprice;       
        /// <summary>
        /// No initializer, so PrintRows starts at 0.
        /// </summary>
        private int printrows;
        private string printsuspend = "0";
        private int paperwidth = 58;//纸张的宽度毫米
        /// <summary>
        /// PaperSep starts at 3, next to the 58 mm default width above.
        /// </summary>
        private int papersep = 3;
        /// <summary>
        /// 打印机打印的字体的大小
        /// </summary>
        public  int fontSize { get; set; }
        public bool isPrintRowNO { get; set; }
        /// <summary>
        /// 是否使用语音播报
        /// </summary>
        public bool isUseTTS { get; set; }
        /// <summary>
        /// 音量
        /// </summary>
        public int voice_volume { set; get; }
        /// <summary>
        /// 语速
        /// </summary>
        public int voice_rate { set; get; }
        /// <summary>
        /// 音色
        /// </summary>
        public string voice_name { set; get; }
        /// <summary>
        /// 商品库的宽度
        /// </summary>
        public int goodswidth { set; get; }
        public bool isOneRowRetailprice { get; set; }
        public int marginleft { get; set; }
        /// <summary>
        /// The receipt title defaults to 销售小票 and the first bottom line to 欢迎光临. The other titles
        /// and bottom lines start as empty strings, so Title, SubTitle, SubTitle2 and BotAdv1–3 are
        /// never null unless a caller assigns null.
        /// </summary>
        private string title = "销售小票";
        private string subtitle = "";        
        private string subtitle2="";
        private string botadv1 = "欢迎光临";
        private string botadv2 = "";
        private string botadv3 = "";
        /// <summary>
        /// Display defaults are type "0", port "1" (COM1 per VfdPort), baud "2400" held as text,
        /// vendor code "1" and one display line.
        /// </summary>
        private string vfdtype = "0";
        private string vfdport = "1";
        private string vfdbaud = "2400";
        private string vfdvendor = "1";
        private int vfdlines = 1;
        /// <summary>
        /// Per CashType, "0" opens the cash drawer for any payment type and "1" only for cash.
        /// </summary>
        private string cashtype = "0";
        /// <summary>
        /// Per Round, codes run from 0 (no rounding) to 3 (whole yuan). The default 2 selects
        /// rounding at the jiao level.
        /// </summary>
        private int round = 2;
        //金额凑整仅针对现金支付方式生效
        private bool roundonlyrmb = true;
        /// <summary>
        /// The card reader starts with reader code "0" and IcPort 0.
        /// </summary>
        private string icreader = "0";
        private int icport = 0;
        /// <summary>
        /// No initializer, so FixLines starts at 0.
        /// </summary>
        private int fixlines;
        /// <summary>
        /// Two receipt copies by default. The Copys setter does not check the documented range of
        /// 0–5.
        /// </summary>
        private int copys = 2;
        /// <summary>
        /// Saler starts false, Desktop true and BigTitle false.
        /// </summary>
        private bool saler = false;
        private bool desktop = true;
        private bool bigtitle = false;
        //是否显示条码号
        private bool _isshowbar = true;
        /// <summary>
        /// Defaults to true, so isOpenCasher_pwd stays on unless a caller sets it false.
        /// </summary>
        private bool isopencasher_pwd = true;
        public bool isOpenCasher_pwd
        {
            get { return isopencasher_pwd; }
            set { isopencasher_pwd = value; }
        }
        /// <summary>
        /// 金额凑整仅针对现金支付方式生效
        /// </summary>
        public bool roundOnlyRmb
        {
            get { return roundonlyrmb; }
            set { roundonlyrmb = value; }
        }
        public bool isHideCat { get; set; }
        /// <summary>
        /// 商品分类是显示图片还是文字
        /// </summary>
        public bool isShowPic { set; get; }
        /// <summary>
        /// 商品分类项大小
        /// </summary>
        public int goodsitemsize { set; get; }
        /// <summary>
        /// 商品分类项的显示形状
        /// </summary>
        public int goodsshape { get; set;}
        public bool isAutoAdd {get;set;}//连一单自动+1
        public string youtukey { get; set; }//优图KEY
        public string aiVendor { set; get; }//根据哪个厂家进行识别
        public bool isUseAi { set; get; }//是否开启图像识别
        /// <summary>
        /// The second receipt printer setting starts null, like every string auto-property in this
        /// class.
        /// </summary>
        public string printer2 { set; get; }    //小票打印机2
        /// <summary>
        /// No initializer, so CodeDisp starts null even though its doc comment lists 0 and 1 as
        /// values.
        /// </summary>
        private string codedisp;
        /// <summary>
        /// Shutdown starts false.
        /// </summary>
        private bool shutdown;
        public string pregids { get; set; }     //会员价提示门店
        private string netconnect;
        //结帐后播报提示语
        public bool voice_ok { set; get; }
        /// <summary>
        /// voice_alert through voice_needpwd are independent switches that start false, as do
        /// voice_ok and isUseTTS.
        /// </summary>
        public bool voice_alert { set; get; }
        public bool voice_pay_success { set; get; }
        public bool voice_pay_error { set; get; }
        public bool voice_sum { set; get; }
        public bool voice_cash { set; get; }
        public bool voice_change { set; get; }
        public bool voice_needpwd { set; get; }
        /// <summary>
        /// PlaySound, IsHasScreen2 and IsTouchScreen all start false because their fields have no
        /// initializer.
        /// </summary>
        private bool playSound;
        /// <summary>
        /// 是否打印充值单
        /// </summary>
        public bool isprintcz { get; set; }
        private bool isHasScreen2;
        //串口波特率
        public string PrinterBaud { get; set; }
        private bool isTouchScreen;
        /// <summary>
        /// 条码秤加小条码（dataBit改为小码4.13版后弃用） 
        /// </summary>
        public bool isWeightBar { get; set; }
        /// <summary>
        /// Per WeightType, "1" and "2" name device kinds, so the default "0" matches neither.
        /// WeightCom starts as an empty string rather than null.
        /// </summary>
        private string weighttype = "0";
        private string weightcom = "";
        private string picPath = "jpg";
        /// <summary>
        /// 是否开启深台模式
        /// </summary>
        public bool isDeepBack { get; set; }
        public bool isPrintCancel { get; set; }
        public bool isNotRoundWx { get; set; }
        public bool isOnlyMember { get; set; }//强制会员才能交易
        /// <summary>
        /// 默认操作员
        /// </summary>
        public string operatorno { get; set; }
        /// <summary>
        /// 销售界面显示当前数量
        /// </summary>
        public bool isShowCurQty { get; set; }
        public bool isToRetail { get; set; }
        public bool isRemQuery { get; set; }
        /// <summary>
        /// 商品分类显示的列数
        /// </summary>
        public int catdisp { get; set; }
        /// <summary>
        /// 触摸屏列数
        /// </summary>
        public int TouchCols { get; set; }
        /// <summary>
        /// 触摸屏行数
        /// </summary>
        public int TouchRows { get; set; }
        /// <summary>
        /// 按名称搜索不搜索条形码
        /// </summary>
        public bool isonlyweight { get; set; }
        public bool GoodsLeft { get; set; }
        public bool IsSmallCash { get; set; }
        /// <summary>
        /// 触摸屏布局编排
        /// </summary>
        public string touchcat { get; set; }
        /// <summary>
        /// 双屏输出的内容
        /// </summary>
        public IList<PosDispInfo> listDisp { get; set; }
        /// <summary>
        /// 使用自带屏1的充电播放声音
        /// </summary>
        public bool IsTouchScreen { get { return isTouchScreen; } set { isTouchScreen = value; } }
        /// <summary>
        /// 称重设备类型1是地磅信息增2是条码秤
        /// </summary>
        public string WeightType { get { return weighttype; } set { weighttype = value; } }
        /// <summary>
        /// 称重设备的串口 
        /// </summary>
        public string WeightCom { get { return weightcom; } set { weightcom = value; } }

        /// <summary>
        /// 客户是否有屏2
        /// </summary>
        public bool IsHasScreen2 { get { return isHasScreen2; } set { isHasScreen2 = value; } }
        /// <summary>
        /// 使用自带屏1的充电播放声音
        /// </summary>
        public bool PlaySound { get { return playSound; } set { playSound = value; } }
        /// <summary>
        /// 自动带货
        /// </summary>
        public bool Addgoods { get { return addgoods; } set { addgoods = value; } }
        /// <summary>
        /// 条码起始位
        /// </summary>
        public int Startbit { get { return startbit; } set { startbit = value; } }
        /// <summary>
        /// 条码长宽
        /// </summary>
        public int Cardlen { get { return cardlen; } set { cardlen = value; } }
        /// <summary>
        /// These three fields are declared after the properties that use them. C# runs field
        /// initializers before any constructor body wherever they appear, so Startbit still starts
        /// at 1, Cardlen at 20 and Addgoods at true.
        /// </summary>
        private int startbit=1;
        private int cardlen=20;
        private bool addgoods=true;
        /// <summary>
        /// 機號
        /// </summary>
        public string Posno { get { return posno; } set { posno = value; } }
        /// <summary>
        /// 打印類型：0-輸出到端口 1-輸出到打印驅動
        /// </summary>
        public string Prntype { get { return prntype; } set { prntype = value; } }
        /// <summary>
        /// 小票打印机类型
        /// </summary>
        public string Printer { get { return printer; } set { printer = value; } }
        /// <summary>
        /// 打印机驱动名
        /// </summary>
        public string PrintDrv { get { return printdrv; } set { printdrv = value; } }
        /// <summary>
        /// 打印机连接端口1-COM1
        /// </summary>
        public string PrinterPort { get { return printerport; } set { printerport = value; } }
        /// <summary>
        /// 打印行数模式
        /// </summary>
        public int PrintRows { get { return printrows; } set { printrows = value; } }
        /// <summary>
        /// 打印挂单模式
        /// </summary>
        public string PrintSuspend { get { return printsuspend; } set { printsuspend = value; } }
        /// <summary>
        /// 小票的纸张宽度
        /// </summary>
        public int PaperWidth { get { return paperwidth; } set { paperwidth = value; } }
        /// <summary>
        /// 小票的间距
        /// </summary>
        public int PaperSep { get { return papersep; } set { papersep = value; } }
        /// <summary>
        /// 小票打印标题
        /// </summary>
        public string Title { set { title = value; } get { return title; } }
        /// <summary>
        /// 小票打印副标题
        /// </summary>
        public string SubTitle { set { subtitle = value; } get { return subtitle; } }
        /// <summary>
        /// 小票打印副标题
        /// </summary>
        public string SubTitle2 { set { subtitle2 = value; } get { return subtitle2; } }
        /// <summary>
        /// 打印机打印的广告位
        /// </summary>
        public string BotAdv1 { set { botadv1 = value; } get { return botadv1; } }
        /// <summary>
        /// 打印机打印的广告位
        /// </summary>
        public string BotAdv2 { set { botadv2 = value; } get { return botadv2; } }
        /// <summary>
        /// 打印机打印的广告位
        /// </summary>
        public string BotAdv3 { set { botadv3 = value; } get { return botadv3; } }
        /// <summary>
        /// VFD类型：0-说明器
        /// </summary>
        public string VfdType { get { return vfdtype; } set { vfdtype = value; } }
        /// <summary>
        /// 顾显厂家：1-二点 2-佳博 3-科诚 4-御思
        /// </summary>
        public string VfdVendor { get { return vfdvendor; } set { vfdvendor = value; } }
        /// <summary>
        /// VFD连接端口1-COM1
        /// </summary>
        public string VfdPort { get { return vfdport; } set { vfdport = value; } }
        /// <summary>
        /// 顾显的波特率
        /// </summary>
        public string VfdBaud { get { return vfdbaud; } set { vfdbaud = value; } }
        /// <summary>
        /// VFD显示行数n行
        /// </summary>
        public int VfdLines { get { return vfdlines; } set { vfdlines = value; } }
        /// <summary>
        /// 哪些支付方式时打开钱箱0- 任何方式都打开钱箱 1-现金
        /// </summary>
        public string CashType { get { return cashtype; } set { cashtype = value; } }
        /// <summary>
        /// 金额凑整0-不 1-分 2-角 3-元
        /// </summary>
        public int Round { get { return round; } set { round = value; } }
        /// <summary>
        /// IC卡阅读器0-巴工进口阅读器
        /// </summary>
        public string IcReader { get { return icreader; } set { icreader = value; } }
        /// <summary>
        /// IC卡阅读器连接端口-2-COM2
        /// </summary>
        public int IcPort { get { return icport; } set { icport = value; } }
        /// <summary>
        /// 打印小票商品行长固定
        /// </summary>
        public int FixLines { get { return fixlines; } set { fixlines = value; } }
        /// <summary>
        /// 打印小票份数 0-5
        /// </summary>
        public int Copys { get { return copys; } set { copys = value; } }
        /// <summary>
        /// 打印小票是否需要显示营业员 0-yes 1-no 
        /// </summary>
        public bool Saler { get { return saler; } set { saler = value; } }
        /// <summary>
        /// 打印小票是否需要查询台位  0-yes 1-no 
        /// </summary>
        public bool Desktop { get { return desktop; } set { desktop = value; } }
        /// <summary>
        /// 加大打印小票次数
        /// </summary>
        public bool BigTitle { get { return bigtitle; } set { bigtitle = value; } }
        /// <summary>
        /// 是否显示条码  0-no 1-yes
        /// </summary>
        public string CodeDisp { get { return codedisp; } set { codedisp = value; } }
        /// <summary>
        /// 交易完自动关机或者重启
        /// </summary>
        public bool Shutdown { get { return shutdown; } set { shutdown = value; } }
    }
}
