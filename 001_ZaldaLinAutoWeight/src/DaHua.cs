using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using ZaldaLin.DataAccess;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    public class DaHua : IWeight
    {
        /// <summary>
        /// 大华(旧)或大华(新)，两者导入文件格式不同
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

        /// <summary>
        /// Writes the address and PLU path files, runs dhbzdnplu.exe from the startup folder and
        /// waits for it. Only a failed ping writes the result column.
        /// </summary>
        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
            try
            {
                string file = CurConfig.StartupPath + "\\dahua.ini";
                string fileip = CurConfig.StartupPath + "\\dhip.ini";
                StringBuilder sb = new StringBuilder();
                StringBuilder sbip = new StringBuilder();

                //确认能联通 
                string ip = drweight["ip"].ToString();
                // An unreachable scale gets a result message, and no files are written for it.
                if (!Net.PingTest(ip))
                {
                    drweight["result"] = "ping 失败，请检查网络！";
                    return;
                }

                sb.AppendLine(drweight["ip"].ToString());
                // The address file takes the IP, a tab, then 3.
                sbip.AppendLine(drweight["ip"].ToString() + "\t3");

                if (sb.ToString() == "")
                {
                    return;
                }

                File.WriteAllText(file, sb.ToString());
                File.WriteAllText(fileip, sbip.ToString());

                string iniFilePath = CurConfig.StartupPath + "\\dhtime.ini";
                string[] lineArray = { "1000", "1200", "800" };
                File.WriteAllLines(iniFilePath, lineArray);

                string plupath = "_PLU_PATH_ " + CurConfig.StartupPath + "\\dhbz.txt";
                File.WriteAllText(CurConfig.StartupPath + "\\dhplupathname.ini", plupath);

                string exepath = CurConfig.StartupPath + "\\dhbzdnplu.exe";
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = exepath;
                info.CreateNoWindow = true;
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = false;
                using (Process p = new Process())
                {
                    p.StartInfo = info;//设置启动参数  
                    p.Start();
                    // Blocks until the helper exits, so the files it reads are not rewritten for
                    // the next scale while it runs.
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the result column keeps whatever it held.
                Log.Error("ExportToDaHua", ex.Message + ex.StackTrace);
            }
        }
    }
}
