/*
 * Sends goods to 托利多 scales through TransferEth.dll by writing two driver files and reading back a
 * result log. ExportWeight lists each 托利多 row's wno in scaleconfig.ini after a plu.txt line. In
 * scaleaddress.ini it describes each scale's name, IP and port 3001 under a [wno] section. It then
 * calls Transfer_Ethernet with scaleconfig.ini and copies the messages in resultlog.ini to the
 * matching rows.
 */
using System;
using System.Linq;
using System.Text;
using FenveRex.Core;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;

namespace ZaldaLin.AutoWeight
{
    public class TuoLiDuo : IWeight
    {
        [DllImport("TransferEth.dll")]
        private static extern Int32 Transfer_Ethernet(string sztrfout);
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            try
            {
                string configPath = CurConfig.StartupPath + "\\scaleconfig.ini", confAddrpath = CurConfig.StartupPath + "\\scaleaddress.ini";
                StringBuilder adderss = new StringBuilder();
                adderss.AppendLine("[CONFIG]");
                adderss.AppendLine("THREADNUM=4");
                adderss.AppendLine("MEDIA=1");
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("plu.txt");
                int n = 0;
                for (int i = 0; i < dtweight.Rows.Count; i++)
                {
                    // Only the exact type 托利多 is handled; GetWeight sends 托利多[BCOM] rows to
                    // TuoLiDuo_BCOM.
                    if (dtweight.Rows[i]["wtype"].ToNullString() != "托利多")
                        continue;
                    dtweight.Rows[i]["result"] = "";
                    string strIP = dtweight.Rows[i]["ip"].ToString();
                    int wno = dtweight.Rows[i]["wno"].ToInt();
                    builder.AppendLine(wno.ToString());
                    adderss.AppendLine("[" + wno.ToString() + "]");
                    adderss.AppendLine("name=" + dtweight.Rows[i]["name"].ToString());
                    adderss.AppendLine("ip=" + strIP);
                    adderss.AppendLine("port=3001");
                    n++;
                }
                if (n == 0)
                    return;
                
                adderss.AppendLine("");
                // Both files are written in GB2312, and scaleconfig.ini's first line names
                // plu.txt, the file WriteFile produced for this type.
                File.WriteAllText(configPath, builder.ToString(), Encoding.GetEncoding("GB2312"));
                File.WriteAllText(confAddrpath,adderss.ToString(),Encoding.GetEncoding("GB2312"));

                Transfer_Ethernet(configPath);
                // A missing or unreadable log is logged here, and the rows keep the empty result
                // set above.
                try
                {
                    string[] lines = File.ReadAllLines(CurConfig.StartupPath + "\\resultlog.ini", Encoding.Default);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The first log line is skipped; each later key=value line pairs a scale
                        // number with its outcome.
                        if (i == 0)
                            continue;
                        string str = lines[i];
                        string[] strs = str.Split('=');
                        if (strs.Length >= 2)
                        {
                            // A key matches wno either as strs[0].ToInt() or as its raw text with
                            // quotes doubled; only the first row found is updated.
                            DataRow[] drs = dtweight.Select("wno='" + strs[0].ToInt() + "' or wno='" + strs[0].Replace("'", "''") + "'");
                            // SUCCEED and 成功 are shown as 下传成功; any other text is copied as is.
                            if (strs[1] == "SUCCEED" || strs[1] == "成功")
                                strs[1] = "下传成功";
                            if (drs.Length > 0)
                                drs[0]["result"] = strs[1];
                        }
                    }
                    // Marks all pending changes in dtweight as accepted, including result edits
                    // made by other exporters.
                    dtweight.AcceptChanges();
                }
                catch (Exception ex)
                {
                    Log.Error("ExportToTuoLiDuo", ex.Message + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                Log.Error("ExportToTuoLiDuo", ex.Message + ex.StackTrace);
            }
        }
    }
}
