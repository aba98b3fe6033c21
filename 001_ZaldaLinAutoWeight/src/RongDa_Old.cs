using System;
using System.Data;
using System.Runtime.InteropServices;
using FenveRex.Core;
using System.Text;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Connects by IP through rtscaledrv.dll, sends goods in clusters of four PLU records, then
    /// disconnects. No other driver calls are made here.
    /// </summary>
    public class RongDa_Old : IWeight
    {
        //***************************************************
        //函数名称：rtscaleConnectEx
        //功    能：以网络方式连接到设备
        //参    数：1.RefLFZKFileName　机载条码文件文件名 完整路径名如"C:\\SoftTest\\lfzk.dat"
        //          2.RefCFGFileName　设备的系统参数配置文件名,完整路径名如"C:\\SoftTest\\System.cfg"
        //          3.IPAddr　设备IP地址
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleConnectEx(string RefLFZKFileName, string RefCFGFileName, string IPAddr);

        //***************************************************
        //函数名称：rtscaleDisConnectEx
        //功    能：断开连接
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleDisConnectEx(string IPAddr);

        //***************************************************
        //函数名称：rtscaleConnect
        //功    能：以RS232串口或USB方式连接到设备
        //参    数：1.RefLFZKFileName　机载条码文件文件名 完整路径名如"C:\\SoftTest\\lfzk.dat"
        //          2.RefCFGFileName　设备的系统参数配置文件名,完整路径名如"C:\\SoftTest\\System.cfg"
        //          2.SerialNO 计算机中为该RS232串口编的号码，一般为 1
        //          3.CommName  "COM1" 指出连接RS232串口为计算机的第一串口, "COM2" 指出连接RS232串口为计算机的第二串口,
        //                      "COM3" 指出连接RS232串口为计算机的第三串口, "COM4" 指出连接RS232串口为计算机的第四串口,
        //                      "USB" 指出连接的为电子称的USB通讯, "LPT1" 指出连接RS232串口为计算机的第一并口, 
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleConnect(string RefLFZKFileName, string RefCFGFileName, int SerialNO,
            string CommName, int BaudRate);

        //***************************************************
        //函数名称：rtscaleDisConnect
        //功    能：该功能用于断开与电子秤的连接参
        //参    数：1.SerialNO 为电子秤在计算机中对应RS232 串口的号码
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleDisConnect(int SerialNO);
        //********************************************
        //函数名称：rtscaleTransferPLUCluster
        //功    能：PLU商品成批传送到工控秤的PLU序
        //参    数：1.plu 指向存放PLU商品数据结构的指针
        //********************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleTransferPLUCluster(RongDaPLU[] plu);

        //********************************************
        //函数名称：rtscaleClearPLUData
        //功    能：清空工控秤PLU序中的全部商品数据
        //参    数：无参
        //********************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleClearPLUData();

        //***************************************************
        //函数名称：rtscalePLUToStr
        //功    能：把PLU商品结构转换成INI格式的字符串
        //参    数：1.LPPLU　指向存放PLU商品数据结构的结构体指针
        //          2.ptr　指向存放INI字符串的指针
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscalePLUToStr(RongDaPLU[] LPPLU, StringBuilder ptr);

        //***************************************************
        //函数名称：rtscaleGetPluWeight
        //功    能：读取PLU序当前PLU的重量和价格,用于核查下传到秤的商品参数正确
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleGetPluWeight(ref double dWeight);

        //***************************************************
        //函数名称：rtscaleTransferMessage
        //功    能：传送信息,更新工控秤的第2层信息
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleTransferMessage(int id, string PMessage, int DataLen);

        //***************************************************
        //函数名称：rtscaleTransferHotkey
        //功    能：将十六进制文本热键下载至秤
        //参    数：HotkeyTable　热键数组
        //          TableIndex　十六进制热键文本数量
        //***************************************************
        [DllImport("rtscaledrv.dll")]
        public static extern int rtscaleTransferHotkey(int[] HotkeyTable, int TableIndex);

        /// <summary>
        /// Pack = 1 and field order fix the byte offsets the driver reads. The strings go as ANSI
        /// pointers under the struct's default CharSet. Adding, removing or reordering a field
        /// moves every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RongDaPLU
        {
            public string Name;//商品名称
            public int LFCode;//商品代码
            public string Code;             //商品物理码
            public int BarCode;             //商品条码类型
            public int UnitPrice;           //商品单价
            public int WeightUnit;          //商品称量单位
            public int Deptment;            //商品部门
            public double Tare;             //商品皮重
            public int ShlefTime;           //商品保质期
            public int PackageType;         //商品包装类型
            public double PackageWeight;    //商品包装皮重
            public int Tolerance;           //商品自动修正窗口
            public byte Message1;           //商品信息1号
            public byte Reserved;           //保留
            public short Reserved1;         //保留
            public byte Message2;           //商品信息2号  
            public byte Reserved2;          //保留
            public byte MultiLabel;  //保留
            public byte Rebate;             //保留
            public int Account;             //结算方式
        }

        /********** 下传数据	***********/

        /// <summary>
        /// 逐台下传本品牌选中的秤
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (ObjectExtends.ToInt(dr["isselected"]) != 0 && ObjectExtends.ToNullString(dr["wtype"]) == "容大")
                    ExportWeight(dr, dtgoods);
            }
        }

        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
            try { 
            int iFlag;


            // The whole four-element array is marshalled on each cluster call.
            RongDaPLU[] gPLU= new RongDaPLU[4];

            string lfzk = CurConfig.StartupPath + "\\lfzk.dat";
            string sysconfig = CurConfig.StartupPath + "\\system.cfg";

            // Cleared so that a failed connection or an exception does not show an earlier result.
            drweight["result"] = "";

            string ip = drweight["ip"].ToString();

                // Any negative return is treated as a failed connection.
                iFlag    = rtscaleConnectEx(lfzk, sysconfig, ip);

                if (iFlag < 0)
                {
                    drweight["result"] = "连接失败！";
                    return;
                }



                // i advances inside the inner loop, not in the for header. Each outer pass fills
                // up to four records, so 10 rows take passes of 4, 4 and 2.
                for (int i = 0; i < dtgoods.Rows.Count; )
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // Every row is sent here; isselected and vendors are not checked.
                        DataRow dr = dtgoods.Rows[i];
                        gPLU[j].Name = dr["name"].ToString().SubStringHZ(18);					//商品名称 
                        gPLU[j].LFCode = ObjectExtends.ToInt(dr["plu"]);					//商品代码
                        gPLU[j].Code = dr["plu"].ToString();		//商品物理码
                        gPLU[j].BarCode = 2;				//商品条码类型
                        // The price is in cents, so 12.34 becomes 1234.
                        gPLU[j].UnitPrice = ObjectExtends.ToInt(ObjectExtends.ToDecimal(dr["retailprice"])*100);		//商品单价1
                        gPLU[j].WeightUnit = 4;		//商品称量单位  kg
                        if (ObjectExtends.ToInt(dr["isweight"]) == 2)
                        {
                            gPLU[j].WeightUnit = 10;		//商品称量单位 个
                        }
                        // The department takes the whole startbarbit as a number.
                        gPLU[j].Deptment = ObjectExtends.ToInt(GlobalVar.mGoodsSet.startbarbit);			//商品部门
                        gPLU[j].Tare = 0;				//商品皮重
                        gPLU[j].ShlefTime = ObjectExtends.ToInt(dr["validdays"]);//商品保质期
                        gPLU[j].PackageType = 0;		//商品包装类型
                        gPLU[j].PackageWeight = 0;		//商品包装皮重
                        gPLU[j].Tolerance = 5;			//商品自动修正窗口
                        gPLU[j].Message1 = 0;			//商品信息1号
                        gPLU[j].Reserved = 0;			//保留
                        gPLU[j].Reserved1 = 0;			//保留
                        gPLU[j].Message2 = 1;			//商品信息2号	
                        gPLU[j].Reserved2 = 0;			//保留 
                        gPLU[j].MultiLabel = 0;
                        gPLU[j].Rebate = 0;				//保留
                        gPLU[j].Account = 0;			//结算方式

                        i++;
                        // Stops filling at the last row so Rows[i] never runs past the table.
                        if (i >= dtgoods.Rows.Count)
                        {
                            break;
                        }
                    }

                    iFlag = rtscaleTransferPLUCluster(gPLU);
                    if (iFlag < 0)
                    {
                        rtscaleDisConnectEx(ip);
                        drweight["result"] = "下传失败！";
                        return;
                    }
                }

                // Reached only when every cluster call returns. An exception skips the disconnect
                // and leaves the result empty.
                rtscaleDisConnectEx(ip);
                drweight["result"] = "下传成功";
            }
            catch (Exception ex)
            {
                Log.Error("ExportToRongDa", ex.Message + ex.StackTrace);
            }
        }
    }
}
