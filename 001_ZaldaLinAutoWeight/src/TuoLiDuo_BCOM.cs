using System;
using System.Data;
using System.Text;
using ZaldaLin.DataAccess;
using FenveRex.Core;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Exports through TransferEth_bcom.dll, then reads resultlog.ini in the startup folder for the
    /// outcome.
    /// </summary>
    public class TuoLiDuo_BCOM: IWeight
    {
        [DllImport("TransferEth_bcom.dll", EntryPoint = "Transfer_Ethernet")]
        private static extern int Transfer_Ethernet(string sztrfout);


        /// <summary>
        /// 逐台下传本品牌选中的秤
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (ObjectExtends.ToInt(dr["isselected"]) != 0 && ObjectExtends.ToNullString(dr["wtype"]) == "托利多[BCOM]")
                    ExportWeight(dr, dtgoods);
            }
        }

        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
            try
            {
                string file = CurConfig.StartupPath + "\\scaleconfig.ini";
                string fileadress = CurConfig.StartupPath + "\\scaleaddress.ini";

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[CONFIG]");
                sb.AppendLine("THREADNUM=4");
                sb.AppendLine("MEDIA=1");
                
                StringBuilder sbAddress = new StringBuilder();
                sbAddress.AppendLine("plu.txt");

                drweight["result"] = "";

                string ip = drweight["ip"].ToString();
                // wno names both the section and the address entry, so wno 3 gives [3].
                int wNo = ObjectExtends.ToInt(drweight["wno"]);
                sbAddress.AppendLine(wNo.ToString());
                sb.AppendLine("[" + wNo.ToString() + "]");
                sb.AppendLine("name=" + drweight["name"]);
                sb.AppendLine("ip=" + ip);
                sb.AppendLine("port=3001");
                sb.AppendLine("");

                File.WriteAllText(file, sbAddress.ToString(), Encoding.GetEncoding("GB2312"));
                File.WriteAllText(fileadress, sb.ToString(), Encoding.GetEncoding("GB2312"));

                int iFlag = Transfer_Ethernet(file);

                // Waits two seconds before reading resultlog.ini; the return code is not used.
                Thread.Sleep(2000);

                // A missing or unreadable result file is logged and leaves the result empty.
                try
                {
                    string[] lineArray = File.ReadAllLines(CurConfig.StartupPath + "\\resultlog.ini", Encoding.Default);
                    for (int i = 0; i < lineArray.Length; i++)
                    {

                        // The first line is skipped. Each later key=value line overwrites the
                        // result, so the last one wins. SUCCEED or 成功 becomes 下传成功.
                        if (i != 0)
                        {

                            string readLine = lineArray[i];
                            string[] s1 = readLine.Split('=');
                            if (s1.Length >= 2)
                            {

                                if (s1[1] == "SUCCEED" || s1[1] == "成功")
                                {
                                    s1[1] = "下传成功";
                                }

                                drweight["result"] = s1[1];
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("ExportToTuoLiDuo_BCOM", ex.Message + ex.StackTrace);
                }
            }catch(Exception ex){
                Log.Error("ExportToTuoLiDuo_BCOM", ex.Message + ex.StackTrace);
            }
        }
    }
}
