/*
 * Holds the settings of one point-of-sale till: machine number, receipt printer and layout,
 * customer display, card reader, scale, rounding, voice prompts, touch-screen layout and AI
 * lookup. The older settings are private fields with initial defaults, read through wrapper
 * properties. The newer ones are auto-properties that start at false, 0 or null. The class has no
 * mapping attributes and no logic beyond get and set. Any range noted in a field comment is
 * therefore a convention, not something this class enforces.
 */
using System.Runtime.CompilerServices;
using FenveRex.Entities;
using System.Collections.Generic;
namespace FenveRex.Entities
{
    public class PosCfg
    {
        private bool _isshowbar = true;
        /// <summary>
        /// Starts true and is read through roundOnlyRmb. isNotRoundWx is a separate auto-property
        /// that starts false.
        /// </summary>
        private bool roundonlyrmb = true;
        /// <summary>
        /// Machine number defaults to "001" and is read through Posno; it is a string, so leading
        /// zeros are kept.
        /// </summary>
        private string posno = "001";
        /// <summary>
        /// Printer type and model both default to the string "0" and are read through Prntype and
        /// Printer.
        /// </summary>
        private string prntype = "0";
        private string printer = "0";
        /// <summary>
        /// No default, so PrintDrv is null until set.
        /// </summary>
        private string printdrv;
        /// <summary>
        /// Printer interface defaults to "1"; PrinterBaud has no backing field and starts null.
        /// </summary>
        private string printerport = "1";
        /// <summary>
        /// Zero rows until set; read through PrintRows.
        /// </summary>
        private int printrows;
        private string printretailprice;
        /// <summary>
        /// Defaults to "0", which the PrintSuspend comment lists as suspending orders not allowed.
        /// </summary>
        private string printsuspend = "0";
        /// <summary>
        /// Receipt paper is 58 mm wide with a 3 mm margin by default, per the PaperWidth and
        /// PaperSep comments.
        /// </summary>
        private int paperwidth = 58;
        private int papersep = 3;
        /// <summary>
        /// Receipt title defaults to "销售小票" and the first bottom line to "欢迎光临". The subtitles and
        /// the other bottom lines start as empty strings, not null.
        /// </summary>
        private string title = "销售小票";
        private string subtitle = "";
        private string subtitle2 = "";
        private string botadv1 = "欢迎光临";
        private string botadv2 = "";
        private string botadv3 = "";
        /// <summary>
        /// Customer display defaults are type "0", port "1", baud "2400" held as a string, vendor
        /// "1" and one line.
        /// </summary>
        private string vfdtype = "0";
        private string vfdport = "1";
        private string vfdbaud = "2400";
        private string vfdvendor = "1";
        private int vfdlines = 1;
        /// <summary>
        /// Keypad layout "0", which the CashType comment lists as the standard layout.
        /// </summary>
        private string cashtype = "0";
        /// <summary>
        /// Default 2 means keeping two decimals when division leaves a remainder, per the Round
        /// comment. The field is an int, so any other number is stored as given.
        /// </summary>
        private int round = 2;
        /// <summary>
        /// Card reader model "0". icport below is an int, unlike the string vfdport and
        /// printerport.
        /// </summary>
        private string icreader = "0";
        private int icport;
        /// <summary>
        /// No fixed blank lines on the receipt until set.
        /// </summary>
        private int fixlines;
        /// <summary>
        /// Two receipt copies by default.
        /// </summary>
        private int copys = 2;
        /// <summary>
        /// Cashier signature is off by default.
        /// </summary>
        private bool saler;
        /// <summary>
        /// Offline working is allowed by default, per the Desktop comment.
        /// </summary>
        private bool desktop = true;
        private bool bigtitle;
        /// <summary>
        /// Null until set; read through CodeDisp.
        /// </summary>
        private string codedisp;
        /// <summary>
        /// Scanner start position 1 and card length 20 by default, read through Startbit and
        /// Cardlen.
        /// </summary>
        private int startbit = 1;
        private int cardlen = 20;
        /// <summary>
        /// Adding goods from a typed barcode is on by default through Addgoods.
        /// </summary>
        private bool addgoods = true;
        /// <summary>
        /// Power-off after shutdown is off by default.
        /// </summary>
        private bool shutdown;
        private string netconnect;
        private string picPath = "jpg";
        private bool playSound;
        /// <summary>
        /// Scale type defaults to "0", self-locking per the WeightType comment, and the scale port
        /// starts as an empty string.
        /// </summary>
        private string weighttype = "0";
        private string weightcom = "";
        /// <summary>
        /// Second screen and touch screen both default to off.
        /// </summary>
        private bool isHasScreen2;
        private bool isTouchScreen;
        /// <summary>
        /// Starts true and is read through isOpenCasher_pwd.
        /// </summary>
        private bool isopencasher_pwd = true;

        /// <summary>
        /// 是否只允许搜索_cat货品
        /// </summary>
        public bool issearch_cat { get; set; }
        /// <summary>
        /// 机器锁定操作员号码 如果为null或空白则表示不锁定
        /// </summary>
        public string lockop{ get; set; }
        /// <summary>
        /// QrCode starts null. isPrintQrCode, isPrintRowNO and isUseTTS start false, and fontSize
        /// starts at 0.
        /// </summary>
        public string QrCode { get; set; }
        public bool isPrintQrCode { get; set; }
        public int fontSize { get; set; }
        public bool isPrintRowNO { get; set; }
        public bool isUseTTS { get; set; }
        /// <summary>
        /// 语音播报的音量
        /// </summary>
        public int voice_volume{ get; set; }
        /// <summary>
        /// 语音播报速度
        /// </summary>
        public int voice_rate { get; set; }
        /// <summary>
        /// 发音人名称
        /// </summary>
        public string voice_name { get; set; }
        /// <summary>
        /// goodswidth and marginleft start at 0 until set.
        /// </summary>
        public int goodswidth { get; set; }
        public bool isOneRowRetailprice { get; set; }
        public int marginleft { get; set; }
        /// <summary>
        /// Wraps isopencasher_pwd, so a new instance reads true.
        /// </summary>
        public bool isOpenCasher_pwd
        {
            get { return this.isopencasher_pwd; }
            set { this.isopencasher_pwd = value; }
        }
        public bool roundOnlyRmb
        {
            get { return this.roundonlyrmb; }
            set { this.roundonlyrmb = value; }
        }
        /// <summary>
        /// isHideCat and isShowPic start false; goodsitemsize and goodsshape start at 0.
        /// </summary>
        public bool isHideCat { get; set; }
        public bool isShowPic { get; set; }
        public int goodsitemsize { get; set; }
        public int goodsshape { get; set; }
        /// <summary>
        /// 利用第三方服务平台是否自动添加新的商品=true时,如果前端输入了条码而没有进行搜索时,后台会直接自动获取第三方接口的数据进行添加
        /// </summary>
        public bool isAutoAdd { get; set; }
        /// <summary>
        /// youtukey and aiVendor start null and isUseAi starts false.
        /// </summary>
        public string youtukey { get; set; }
        public string aiVendor { get; set; }
        public bool isUseAi { get; set; }
        /// <summary>
        /// printer2 starts null and is separate from the Printer model setting.
        /// </summary>
        public string printer2 { get; set; }
        /// <summary>
        /// pregids is a single string; this class neither splits nor checks it.
        /// </summary>
        public string pregids { get; set; }
        /// <summary>
        /// Each voice prompt switch starts false, so every prompt is disabled until set.
        /// </summary>
        public bool voice_ok { get; set; }
        public bool voice_alert { get; set; }
        public bool voice_pay_success { get; set; }
        public bool voice_pay_error { get; set; }
        public bool voice_sum { get; set; }
        public bool voice_cash { get; set; }
        public bool voice_change { get; set; }
        public bool voice_needpwd { get; set; }
        public bool isprintcz { get; set; }
        /// <summary>
        /// Held as a string with no default, unlike VfdBaud, which starts at "2400".
        /// </summary>
        public string PrinterBaud { get; set; }
        public bool isWeightBar { get; set; }
        public bool isDeepBack { get; set; }
        public bool isLightBack { get; set; }
        public bool isPrintCancel { get; set; }
        public bool isNotRoundWx { get; set; }
        public bool isOnlyMember { get; set; }
        /// <summary>
        /// operatorno is separate from lockop; nothing here relates the two.
        /// </summary>
        public string operatorno { get; set; }
        /// <summary>
        /// 是否显示当前商品库存
        /// </summary>
        public bool isShowCurQty { get; set; }
        /// <summary>
        /// 是否结算生成零售单
        /// </summary>
        public bool isToRetail { get; set; }
        /// <summary>
        /// 可否按F4进入再查询状态
        /// </summary>
        public bool isRemQuery { get; set; }
        /// <summary>
        /// 0-一级分类+一级分类1 1-一级分类 2-一级分类+小计 3-12345 4-一级分类+一级分类=小计（包含插入）
        /// </summary>
        public int catdisp { get; set; }
        /// <summary>
        /// 触屏第一种分类2层需要显示左右两边的分类名称
        /// </summary>
        public string touchcat { get; set; }
        /// <summary>
        /// 是否只能称重，此参数可以屏蔽F8修改数量
        /// </summary>
        public bool isonlyweight { get; set; }
        /// <summary>
        /// 触屏界面显示列数
        /// </summary>
        public int TouchCols { get; set; }
        /// <summary>
        /// 触屏界面显示行数
        /// </summary>
        public int TouchRows { get; set; }
        /// <summary>
        /// 商品列表显示方向（尽左还是尽右）
        /// </summary>
        public bool GoodsLeft { get; set; }
        /// <summary>
        /// 是否只显示小票票样
        /// </summary>
        public bool IsSmallCash { get; set; }
        /// <summary>
        /// 未使用
        /// </summary>
        public IList<PosDispInfo> listDisp { get; set; }
        /// <summary>
        /// Wraps isTouchScreen. TouchCols and TouchRows are separate auto-properties that start at
        /// 0.
        /// </summary>
        public bool IsTouchScreen
        {
            get { return this.isTouchScreen; }
            set { this.isTouchScreen = value; }
        }
        /// <summary>
        /// 称重类型(0-自锁 1-点触)
        /// </summary>
        public string WeightType
        {
            // Returns the stored code as is; values other than "0" and "1" are not rejected.
            get { return this.weighttype; }
            set { this.weighttype = value; }
        }
        /// <summary>
        /// 称使用的串口
        /// </summary>
        public string WeightCom
        {
            get { return this.weightcom; }
            set { this.weightcom = value; }
        }
        /// <summary>
        /// 是否带2屏显示
        /// </summary>
        public bool IsHasScreen2
        {
            get { return this.isHasScreen2; }
            set { this.isHasScreen2 = value; }
        }
        /// <summary>
        /// 是否播放声音
        /// </summary>
        public bool PlaySound
        {
            get { return this.playSound; }
            set { this.playSound = value; }
        }
        /// <summary>
        /// F10查询找手工扫描/键盘输入的条码时自动添加新的商品
        /// </summary>
        public bool Addgoods
        {
            get { return this.addgoods; }
            set { this.addgoods = value; }
        }
        /// <summary>
        /// 扫描枪起始位
        /// </summary>
        public int Startbit
        {
            get { return this.startbit; }
            set { this.startbit = value; }
        }
        /// <summary>
        /// （会员查询时截取）卡号长
        /// </summary>
        public int Cardlen
        {
            get { return this.cardlen; }
            set { this.cardlen = value; }
        }
        /// <summary>
        /// 机器编号
        /// </summary>
        public string Posno
        {
            // Returns the stored machine number. Setting null stores null and replaces the "001"
            // default.
            get { return this.posno; }
            set { this.posno = value; }
        }
        /// <summary>
        /// 打印机类型
        /// </summary>
        public string Prntype
        {
            get { return this.prntype; }
            set { this.prntype = value; }
        }
        /// <summary>
        ///打印机型号
        /// </summary>
        public string Printer
        {
            get { return this.printer; }
            set { this.printer = value; }
        }
        /// <summary>
        /// 打印驱动名
        /// </summary>
        public string PrintDrv
        {
            get { return this.printdrv; }
            set { this.printdrv = value; }
        }
        /// <summary>
        /// 打印接口
        /// </summary>
        public string PrinterPort
        {
            get { return this.printerport; }
            set { this.printerport = value; }
        }
        /// <summary>
        /// 打印行数
        /// </summary>
        public int PrintRows
        {
            get { return this.printrows; }
            set { this.printrows = value; }
        }
        /// <summary>
        /// 挂单是否打印（0-不允许挂单 1-0-无打印提示方式挂单 2-0-有打印提示方式挂单）
        /// </summary>
        public string PrintSuspend
        {
            get { return this.printsuspend; }
            set { this.printsuspend = value; }
        }
        /// <summary>
        /// 打印纸宽（mm)
        /// </summary>
        public int PaperWidth
        {
            get { return this.paperwidth; }
            set { this.paperwidth = value; }
        }
        /// <summary>
        /// 纸边距（mm）
        /// </summary>
        public int PaperSep
        {
            get { return this.papersep; }
            set { this.papersep = value; }
        }
        /// <summary>
        /// 收银小票标题
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        /// <summary>
        /// 购物小票副标题1
        /// </summary>
        public string SubTitle
        {
            get { return this.subtitle; }
            set { this.subtitle = value; }
        }
        /// <summary>
        /// 购物小票副标题2
        /// </summary>
        public string SubTitle2
        {
            get { return this.subtitle2; }
            set { this.subtitle2 = value; }
        }
        /// <summary>
        /// 购物小票广告1
        /// </summary>
        public string BotAdv1
        {
            get { return this.botadv1; }
            set { this.botadv1 = value; }
        }
        /// <summary>
        /// 购物小票广告2
        /// </summary>
        public string BotAdv2
        {
            get { return this.botadv2; }
            set { this.botadv2 = value; }
        }
        /// <summary>
        /// 购物小票广告3
        /// </summary>
        public string BotAdv3
        {
            get { return this.botadv3; }
            set { this.botadv3 = value; }
        }
        /// <summary>
        /// 客显类型
        /// </summary>
        public string VfdType
        {
            get { return this.vfdtype; }
            set { this.vfdtype = value; }
        }
        /// <summary>
        /// 客显制造商
        /// </summary>
        public string VfdVendor
        {
            get { return this.vfdvendor; }
            set { this.vfdvendor = value; }
        }
        /// <summary>
        /// 客显接口
        /// </summary>
        public string VfdPort
        {
            get { return this.vfdport; }
            set { this.vfdport = value; }
        }
        /// <summary>
        /// 客显串口波特率
        /// </summary>
        public string VfdBaud
        {
            get { return this.vfdbaud; }
            set { this.vfdbaud = value; }
        }
        /// <summary>
        /// 客显行数
        /// </summary>
        public int VfdLines
        {
            get { return this.vfdlines; }
            set { this.vfdlines = value; }
        }
        /// <summary>
        /// 数字键盘定义(0-标准 1-客户方案1)
        /// </summary>
        public string CashType
        {
            get { return this.cashtype; }
            set { this.cashtype = value; }
        }
        /// <summary>
        /// 四舍五入(小数保留标志 0-不指定 1-支持小数 2-除不尽时保留两位)
        /// </summary>
        public int Round
        {
            get { return this.round; }
            set { this.round = value; }
        }
        /// <summary>
        /// 读卡器型号
        /// </summary>
        public string IcReader
        {
            get { return this.icreader; }
            set { this.icreader = value; }
        }
        /// <summary>
        /// 读卡器接口
        /// </summary>
        public int IcPort
        {
            get { return this.icport; }
            set { this.icport = value; }
        }
        /// <summary>
        /// 购物小票空白行
        /// </summary>
        public int FixLines
        {
            get { return this.fixlines; }
            set { this.fixlines = value; }
        }
        /// <summary>
        /// 收银小票打印份数
        /// </summary>
        public int Copys
        {
            // An int with no lower bound; 0 or a negative count is stored as given.
            get { return this.copys; }
            set { this.copys = value; }
        }
        /// <summary>
        /// 是否收银员签名
        /// </summary>
        public bool Saler
        {
            get { return this.saler; }
            set { this.saler = value; }
        }
        /// <summary>
        /// 是否可脱机工作
        /// </summary>
        public bool Desktop
        {
            get { return this.desktop; }
            set { this.desktop = value; }
        }
        /// <summary>
        /// 购物小票标题是否放大
        /// </summary>
        public bool BigTitle
        {
            get { return this.bigtitle; }
            set { this.bigtitle = value; }
        }
        /// <summary>
        /// 系统中关键代码描述
        /// </summary>
        public string CodeDisp
        {
            get { return this.codedisp; }
            set { this.codedisp = value; }
        }
        /// <summary>
        /// 关机后断电
        /// </summary>
        public bool Shutdown
        {
            // Wraps shutdown, so a new instance reads false.
            get { return this.shutdown; }
            set { this.shutdown = value; }
        }
    }
}
