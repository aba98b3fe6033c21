/*
 * Hands the 数衡 download to DB3API.dll through a task file and reads each scale's outcome back from
 * a result file. ExportWeight lists the IP of each 数衡 scale that answers a ping against the
 * plu.txt that ToWeight.WriteFile produced, and writes this list to shuhen.txt. It removes any old
 * shuhen_result.txt and calls DB3DownloadPLUSimple. It then waits for the result file and copies
 * each line's message into the matching row.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using FenveRex.Core;
using System.IO;

namespace ZaldaLin.AutoWeight
{
    public class ShuHeng : IWeight
    {
        /// <summary>
        /// 数衡下传
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="resultfile">结果文件</param>
         [DllImport("DB3API.dll", CharSet = CharSet.Unicode)]
        private static extern void DB3DownloadPLUSimple(string filename,string resultfile);

        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("[GeneralDefine]");
                builder.AppendLine("MaxThread=20");
                builder.AppendLine("[DownloadDefine]");
                int n = 0;
                for (int i = 0; i < dtweight.Rows.Count; i++)
                {
                    // Clears result on every row of the table, including rows of other scale
                    // types, because it runs before the type check.
                    dtweight.Rows[i]["result"] = "";
                    if (dtweight.Rows[i]["wtype"].ToNullString() != "数衡")
                        continue;
                    string strIP = dtweight.Rows[i]["ip"].ToString();
                    if (!Net.PingTest(strIP))
                    {
                        dtweight.Rows[i]["result"] = "ping 失败，请检查网络！";
                        continue;
                    }

                    // Each entry maps one scale's IP to the same plu.txt path, so every scale gets
                    // the same goods file.
                    builder.AppendLine(strIP + "=" + CurConfig.StartupPath + "\\plu.txt");
                    n++;
                }
                // With no 数衡 scale answering a ping, no file is written and the driver is not
                // called.
                if (n == 0)
                    return;

                File.WriteAllText(CurConfig.StartupPath+"\\shuhen.txt", builder.ToString());

                string resultPath = CurConfig.StartupPath + "\\shuhen_result.txt";
                if (File.Exists(resultPath))
                {
                    // Deleting first makes the wait below detect only a file created by this run.
                    File.Delete(resultPath);
                }
                DB3DownloadPLUSimple(CurConfig.StartupPath + "\\shuhen.txt", resultPath);
                // Waits for the driver to create the result file, at most a minute a scale; without
                // it the read below fails and is logged.
                for (int w = 0; w < n * 600 && !File.Exists(resultPath); w++) System.Threading.Thread.Sleep(100);
                string[] lines = File.ReadAllLines(resultPath);
                foreach (string str in lines)
                {
                    // A line needs at least one character before its first '='. The text after it,
                    // up to any second '=', is the message, and an empty message counts as
                    // success.
                    if (str.IndexOf("=")>0)
                    {
                        string[] strs = str.Split('=');
                        // Quotes are doubled so the IP works inside a Select string literal; only
                        // the first matching row gets the message.
                        DataRow[] drs = dtweight.Select("ip='" + strs[0].Replace("'", "''") + "'");
                        if (drs.Length > 0)
                        {
                            if (strs.Length > 1 && strs[1].Length > 0) {
                                drs[0]["result"] = strs[1];
                            }else{
                                drs[0]["result"] = "下传成功！";
                            }
                           
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("ExportToShuHeng", ex.Message + ex.StackTrace);
            }
        }
    }
}
