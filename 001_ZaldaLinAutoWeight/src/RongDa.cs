/*
 * Sends the goods list to each 容大 scale over the network through the native rtscaledrv.dll driver.
 * ExportWeight walks the scale table and connects to each 容大 row by IP, passing the lfzk.dat and
 * system.cfg files from the startup folder. It converts goods rows into RongDaPLU records and
 * sends them four at a time with rtscaleTransferPLUCluster. It then disconnects and writes the
 * outcome into that row's result column. Unlike the ShuHeng and TuoLiDuo exporters, it reads
 * dtgoods directly and does not use plu.txt.
 */
using FenveRex.Core;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace ZaldaLin.AutoWeight
{
    public class RongDa : IWeight
    {
        /// <summary>
        /// Network connect and disconnect, keyed by the scale's IP address; ExportWeight treats a
        /// negative connect result as failure.
        /// </summary>
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleConnectEx(string RefLFZKFileName, string RefCFGFileName, string IPAddr);
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleDisConnectEx(string IPAddr);

        /// <summary>
        /// Serial-port variants taking a port number, port name and baud rate; ExportWeight uses
        /// only the Ex network pair.
        /// </summary>
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleConnect(string RefLFZKFileName, string RefCFGFileName, int SerialNO,string CommName,int BaudRate);
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleDisConnect(int SerialNO);

        /// <summary>
        /// Sends an array of PLU records; ExportWeight always passes its four-element array and
        /// treats a negative return as a failed transfer.
        /// </summary>
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleTransferPLUCluster(RongDaPLU[] plu);
        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleClearPLUData();

        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleTransferMessage(Int32 id, string PMessage, Int32 DataLen);

        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleGetPluWeight(ref double dWeight);

        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        static extern public int rtscaleTransferHotkey(int[] HotkeyTable, int TableIndex);

        [DllImport("rtscaledrv.dll", CharSet = CharSet.Ansi)]
        public static extern int rtscalePLUToStr(RongDaPLU[] LPPLU, StringBuilder ptr);

        /// <summary>
        /// Field order, field types and Pack = 1 fix the byte layout the driver reads, so fields
        /// must not be reordered, added or resized.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RongDaPLU
        {
            public string Name;
            public Int32 LFCode;
            public string Code;  // 助记码 工具要求不能大于6 
            public Int32 BarCode;
            public Int32 UnitPrice;  // 单价 单位0.01元/kg,范围99999（页面显示99900）
            public Int32 WeightUnit;
            public Int32 Deptment;
            public double Tare;  // 皮重 单位0.1g范围255
            public Int32 ShlefTime;  // 保质期
            public Int32 PackageType;
            public double PackageWeight;  // 包装重量单位0.1g范围255
            public Int32 Tolerance;
            public byte Message1;
            public byte Reserved;
            public Int16 Reserved1;
            public byte Message2;
            public byte Reserved2;
            public byte MultiLabel;
            public byte Rebate;
            public Int32 Account;  // 累计
        }
        /// <summary>
        /// For each 容大 row, result is first cleared, then set to 连接失败！ if connecting fails,
        /// otherwise to 下传失败！ or 下传成功 after the transfer loop. Any exception ends the whole run and
        /// is logged under ExportToRongDa; rows not yet reached keep their earlier result.
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            try
            {
                Int32 iResult;

                // One buffer is reused for every batch and every scale, and each batch overwrites
                // it starting from slot 0.
                RongDaPLU[] RongDaPLUArray = new RongDaPLU[4];
                string strFilePath = CurConfig.StartupPath + "\\lfzk.dat", configPath = CurConfig.StartupPath + "\\system.cfg";
                
                for (Int32 k = 0; k < dtweight.Rows.Count; k++)
                {
                    if (dtweight.Rows[k]["wtype"].ToNullString() != "容大")
                        continue;

                    dtweight.Rows[k]["result"] = "";
                    string strIP = dtweight.Rows[k]["ip"].ToString();
                    iResult = rtscaleConnectEx(strFilePath, configPath, strIP);
                    if (iResult < 0)
                    {
                        //连接失败
                        dtweight.Rows[k]["result"] = "连接失败！";
                    }
                    else
                    {
                        DataRow dataRow;

                        // j indexes goods across batches: with 10 goods the batches cover rows
                        // 0-3, 4-7 and 8-9, and the last one stops after slot 1 because j reaches
                        // the row count.
                        int j = 0;
                        // Set on the first negative batch result; the loop stops there, but the
                        // scale is still disconnected below.
                        bool transferFailed = false;
                        while (j < dtgoods.Rows.Count)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                dataRow = dtgoods.Rows[j];
                                RongDaPLUArray[i].Name = dataRow["name"].ToNullString().SubStringHZ(18);
                                RongDaPLUArray[i].LFCode = dataRow["plu"].ToInt();
                                RongDaPLUArray[i].Code =dataRow["plu"].ToNullString();  // 助记码 工具要求不能大于6 
                                RongDaPLUArray[i].BarCode = 2;
                                // A retail price of 12.34 becomes 1234.
                                RongDaPLUArray[i].UnitPrice = (dataRow["retailprice"].ToDecimal()*100).ToInt();  // 单价 单位0.01元/kg,范围99999（页面显示99900）
                                RongDaPLUArray[i].WeightUnit = 4;
                                if (dataRow["isweight"].ToInt() == 2)
                                {
                                    RongDaPLUArray[i].WeightUnit = 10;
                                }
                                // Department is the shared goods-setting startbarbit, the same
                                // value ToWeight.GetLines puts into several text formats.
                                RongDaPLUArray[i].Deptment = GlobalVar.mGoodsSet.startbarbit.ToInt();
                                RongDaPLUArray[i].Tare = 0;  // 皮重 单位0.1g范围255
                                RongDaPLUArray[i].ShlefTime = dataRow["validdays"].ToInt() ;  // 保质期
                                RongDaPLUArray[i].PackageType = 0;
                                RongDaPLUArray[i].PackageWeight = 0;  // 包装重量单位0.1g范围255
                                RongDaPLUArray[i].Tolerance = 5;
                                RongDaPLUArray[i].Message1 = 0;
                                RongDaPLUArray[i].Reserved = 0;
                                RongDaPLUArray[i].Reserved1 = 0;
                                RongDaPLUArray[i].Message2 = 1;
                                RongDaPLUArray[i].Reserved2 = 0;
                                RongDaPLUArray[i].MultiLabel = 0;
                                RongDaPLUArray[i].Rebate = 0;
                                RongDaPLUArray[i].Account = 0;  // 累计
                                j++;
                                if (j >= dtgoods.Rows.Count)
                                    break;
                            }
                            iResult = rtscaleTransferPLUCluster(RongDaPLUArray);
                            if (iResult < 0)
                            {
                                transferFailed = true;
                                break;
                            }
                        }
                        // Runs whether or not a batch failed, so each successful connect is paired
                        // with a disconnect unless an exception is thrown first.
                        iResult = rtscaleDisConnectEx(strIP);
                        dtweight.Rows[k]["result"] = transferFailed ? "下传失败！" : "下传成功";
                    }
                } 
            }
            catch(Exception ex)
            {
                Log.Error("ExportToRongDa", ex.Message + ex.StackTrace);
            }
        }

    }
}
