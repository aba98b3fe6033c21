using System;
using System.Data;
using System.Runtime.InteropServices;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// 顶尖：ToWeight 写好的 plu.txt（制表符分隔，首行列名）经 DJScale.dll 逐台下传，
    /// 返回秤收下的商品数，小于 0 为失败
    /// </summary>
    public class DingJian : IWeight
    {
        [DllImport("DJScale.dll")]
        private static extern int DJ_DownloadPLU(string ip, string filename);

        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (dr["isselected"].ToInt() == 0 || dr["wtype"].ToNullString() != "顶尖")
                    continue;
                try
                {
                    string ip = dr["ip"].ToString();
                    if (!Net.PingTest(ip))
                    {
                        dr["result"] = "ping 失败，请检查网络！";
                        continue;
                    }
                    int n = DJ_DownloadPLU(ip, CurConfig.StartupPath + "\\plu.txt");
                    dr["result"] = n > 0 ? "下传成功" : n == 0 ? "没有商品！" : "下传失败(" + n + ")";
                }
                catch (Exception ex)
                {
                    Log.Error("ExportToDingJian", ex.Message + ex.StackTrace);
                }
            }
        }
    }
}
