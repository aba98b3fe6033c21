using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// 壹加壹：按每台秤的供应商写 yjy.txt（PLU,名称,单价,称重1/计件2,保质期），经 YJYScale.dll 逐台下传，
    /// 返回秤收下的商品数，小于 0 为失败
    /// </summary>
    public class YiJiaYi : IWeight
    {
        [DllImport("YJYScale.dll")]
        private static extern int YJY_DownloadPLU(string ip, string filename);

        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (dr["isselected"].ToInt() == 0 || dr["wtype"].ToNullString() != "壹加壹")
                    continue;
                try
                {
                    string ip = dr["ip"].ToString();
                    if (!Net.PingTest(ip))
                    {
                        dr["result"] = "ping 失败，请检查网络！";
                        continue;
                    }
                    // 供应商列表每个内码后带逗号，空为全部
                    string vendors = dr["vendors"].ToNullString().Trim();
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow g in dtgoods.Rows)
                    {
                        if (vendors.Length > 0 && ("," + vendors).IndexOf("," + g["vendorid"].ToString() + ",") < 0)
                            continue;
                        sb.AppendLine(g["plu"].ToInt() + "," + g["name"].ToNullString().SubStringHZ(24).Trim() + "," + g["retailprice"].ToDecimal().ToString("f2") + "," + g["isweight"].ToInt() + "," + g["validdays"].ToInt());
                    }
                    string file = CurConfig.StartupPath + "\\yjy.txt";
                    File.WriteAllText(file, sb.ToString(), Encoding.Default);
                    int n = YJY_DownloadPLU(ip, file);
                    dr["result"] = n > 0 ? "下传成功" : n == 0 ? "没有商品！" : "下传失败(" + n + ")";
                }
                catch (Exception ex)
                {
                    Log.Error("ExportToYiJiaYi", ex.Message + ex.StackTrace);
                }
            }
        }
    }
}
