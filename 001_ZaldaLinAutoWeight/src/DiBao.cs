using System;
using System.Data;
using System.Text;
using ZaldaLin.DataAccess;
using FenveRex.Core;
using System.IO;
using System.Runtime.InteropServices;
using FenveRex.Entities;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Exports to Dibal scales through Dibalscop.dll. DataSend takes no arguments, so the scale
    /// settings reach it only through the configuration file written here.
    /// </summary>
    public class DiBao : IWeight
    {
        /// <summary>
        /// Passed to native code in field order, with strings as UTF-16 pointers. Reordering or
        /// retyping a field changes the layout the library receives.
        /// </summary>
        public struct DibalScale
        {
            public int masterAddress;
            [MarshalAs(UnmanagedType.LPWStr)] public string IpAddress;
            public int txPort;
            public int rxPort;
            [MarshalAs(UnmanagedType.LPWStr)] public string model;
            [MarshalAs(UnmanagedType.LPWStr)] public string display;
            [MarshalAs(UnmanagedType.LPWStr)] public string section;
            public int group;
            [MarshalAs(UnmanagedType.LPWStr)] public string logsPath;

            /// <param name="_masterAddress"></param>       称号，宏格式，值范围[1, 4096]
            /// <param name="_IpAddress"></param>           秤的ipv4地址
            /// <param name="_txPort"></param>                发送端口号，默认值 3001
            /// <param name="_rxPort"></param>                 接收端口号，默认值 3000
            /// <param name="_model"></param>                Ω系：ωGAMMASERIES ，L系：LSERIES
            /// <param name="_display"></param>                ALPHANUMERIC
            /// <param name="_section"></param>                末号，宏格式，值范围[*] [1-11] [7-11] [1-2,7,10-11] ，* section无指定时最大值为11
            /// <param name="_group"></param>                   默认值为 0，称重
            /// <param name="_logsPath"></param>              默认日志存储位置C:\Gestione\ZaldaLin\Dibal scop\
            public DibalScale(int _masterAddress, string _IpAddress, int _txPort, int _rxPort, string _model, string _display, string _section, int _group, string _logsPath)
            {
                masterAddress = _masterAddress;
                IpAddress = _IpAddress;
                txPort = _txPort;
                rxPort = _rxPort;
                model = _model;
                display = _display;
                section = _section;
                group = _group;
                logsPath = _logsPath;
            }
        }

        /// <summary>
        /// Same rule as the scale struct: field order and types form the native layout.
        /// </summary>
        public struct DibalItem
        {
            public int code;
            public int directKey;
            public double price;
            [MarshalAs(UnmanagedType.LPWStr)] public string itemName;
            public int type;	   /* std */
            public int section;	   /* 0 */
            [MarshalAs(UnmanagedType.LPWStr)] public string expiryDate; //YYMMDD
            public int alterPrice;     /* 0 */
            public int number;	   /* 0 */
            public int priceFactor;  /* 0: price, 1: price / kg */
            [MarshalAs(UnmanagedType.LPWStr)] public string textG; //g
            public int labelformat;	 /* 0 */

            /// <param name="_code">商品编码	1-15位整数，宏格式，值范围[1, 999999999999999]*</param>
            /// <param name="_directKey">直接按键	值范围[0,299]，默认值为0</param>
            /// <param name="_price">单价	宏格式，值范围：[0.00，9999999.99]</param>
            /// <param name="_name">商品名称	宏格式，36个字符长度</param>
            /// <param name="_type">商品类型	值范围：[1,2]，值为1时是称重商品，值为2时是计数商品，默认值是1</param>
            /// <param name="_section">移动标志	默认值为 0，0：不传输到称量设备 1：传输并显示</param>
            /// <param name="_expiryDate">保质期	[0,999] (YYMMDD) 宏格式，6个字符长度</param>
            /// <param name="_alterPrice">修改单价标志	默认值为 0，0：不可更改 1：可更改，仅在商品类型为称重商品时有效</param>
            /// <param name="_number">重量系数或计数商品数量	重量系数：[1,1000] 计数商品数量：[1,99],默认值为0</param>
            /// <param name="_priceFactor">额外金额	默认值为 0，0：不额外加价 1：按kg额外加价，仅在商品类型为称重商品时有效</param>
            /// <param name="_textG">商品单位	宏格式</param>
            /// <param name="_labelformat">标签格式	默认值为 0,0.标准 1.促销 2.特殊 3.便签 4.生产日期 5.品牌 6.条码标签</param>
            public DibalItem(int _code, int _directKey, double _price, string _name, int _type, int _section, string _expiryDate, int _alterPrice, int _number, int _priceFactor, string _textG, int _labelformat)
            {
                code = _code;
                directKey = _directKey;
                price = _price;
                itemName = _name;
                type = _type;
                section = _section;
                expiryDate = _expiryDate;
                alterPrice = _alterPrice;
                number = _number;
                priceFactor = _priceFactor;
                textG = _textG;
                labelformat = _labelformat;
            }

        }

        /// <summary>
        /// sendCompleted is private but is still marshalled as part of the layout.
        /// </summary>
        public struct DibalRegister
        {
            [MarshalAs(UnmanagedType.LPWStr)] 
            public string register;
            private int sendCompleted;
            /// <param name="_register">寄存器	</param>
            /// <param name="_sendCompleted">是否连续下发</param>
            public DibalRegister(string _register, int _sendCompleted) {
                register = _register;
                sendCompleted = _sendCompleted;
            }
        }



        [DllImport("Dibalscop.dll")]
        private static extern string ItemsSend(DibalScale[] myScales, int numberScales, DibalItem[] myItems , int numberItems, int showWindow, int closeTime);

        [DllImport("Dibalscop.dll", EntryPoint = "DataSend")]
        private static extern string DataSend();

        [DllImport("Dibalscop.dll")]
        private static extern string RegistersSend(DibalScale[] myScales, int numberScales, DibalRegister[] myRegisters, int numberRegisters, int showWindow, int closeTime);

        /// <summary>
        /// serverHandle is passed by reference so the library can write it; CancelReadRegister
        /// takes the same handle.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "ReadRegister")]
        private static extern int ReadRegister(
            [In] [Out] ref int serverHandle, 
            byte[] register,
            string scaleIpAddress, 
            int scalePortTx, 
            string pcIpAddress, 
            int pcPorRx, 
            int timeOut, 
            [MarshalAs(UnmanagedType.LPWStr)]	string pathLogs)
            ;


        [DllImport("Dibalscop.dll", EntryPoint = "CancelReadRegister")]
        private static extern int CancelReadRegister([In] [Out] ref int serverHandle, [MarshalAs(UnmanagedType.LPWStr)] string pathLogs);

        


        /// <summary>
        /// 迪宝L或迪宝5
        /// </summary>
        public string wtype;

        /// <summary>
        /// 逐台下传本品牌选中的秤
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (ObjectExtends.ToInt(dr["isselected"]) != 0 && ObjectExtends.ToNullString(dr["wtype"]) == wtype)
                    ExportWeight(dr, dtgoods);
            }
        }

        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
            try
            {
                string file = CurConfig.StartupPath + "\\dibalscopScales.ini";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[config]");
                sb.AppendLine("scales=1");
                sb.AppendLine("showWindow=1");
                sb.AppendLine("closeTime=-1");

                StringBuilder sbItems = new StringBuilder();

                // Only one scale section is written, and num pads to two digits to match scales=1,
                // so 1 gives [scale01].
                int num = 1;
                // Cleared first, so an early return or an exception leaves no stale text from an
                // earlier run.
                drweight["result"] = "";

                //确认能联通 
                string ip = drweight["ip"].ToString();
                if (!Net.PingTest(ip))
                {
                    drweight["result"] = "ping 失败，请检查网络！";
                    return;
                }

                //确认已有称号 
                string masterAddress = ObjectExtends.ToNullString(drweight["wno"]);
                // The scale number must be present and parse as an integer before anything is
                // written. The file gets the original text, so "007" passes and is written as 007.
                if (masterAddress == "")
                {
                    drweight["result"] = " 请输入称号！";
                    return;
                }
                int wnoI = 0;
                if (!int.TryParse(masterAddress, out wnoI))
                {
                    drweight["result"] = "称号只能是整数！";
                    return;
                }

                sb.AppendLine("[scale" + num.ToString().PadLeft(2, '0') + "]");
                sb.AppendLine("MasterAddress=" + masterAddress);
                sb.AppendLine("IpAddress=" + drweight["ip"]);
                // These are the send and receive ports given as defaults on the scale struct.
                sb.AppendLine("TxPort=3001");
                sb.AppendLine("RxPort=3000");
                // Only the exact wtype text 迪宝L selects the L series; any other value, empty
                // included, gives GAMMA500.
                if (ObjectExtends.ToNullString(drweight["wtype"]) == "迪宝L")   // L-SERIES
                {
                    sb.AppendLine("Model=LSERIES");
                }
                else // 默认
                {
                    sb.AppendLine("Model=GAMMA500");
                }
                sb.AppendLine("Display=ALPHANUMERIC");
                // * means every section, up to 11, per the struct notes.
                sb.AppendLine("Sections=*");
                sb.AppendLine("Group=0");
                sb.AppendLine("LogsPath=" + CurConfig.StartupPath);
                // The blank line closes the scale section.
                sb.AppendLine("");

                // Characters that GB2312 cannot hold are replaced when written.
                File.WriteAllText(file, sb.ToString(), Encoding.GetEncoding("GB2312"));

                // The returned string is not stored, so after this call the result column stays
                // empty.
                DataSend();
            }
            catch (Exception ex)
            {
                Log.Error("ExportToTuoLiDuo", ex.Message + ex.StackTrace);
            }
        }
    }
}
