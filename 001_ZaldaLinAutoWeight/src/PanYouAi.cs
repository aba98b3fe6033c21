using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZaldaLin.DataAccess;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Posts the goods as CSV to port 2405, reads the goods table back and compares prices to set
    /// the result.
    /// </summary>
    public class PanYouAi : IWeight
    {
        /// <summary>
        /// 逐台下传本品牌选中的秤
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (ObjectExtends.ToInt(dr["isselected"]) != 0 && ObjectExtends.ToNullString(dr["wtype"]) == "胖柚AI")
                    ExportWeight(dr, dtgoods);
            }
        }

        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
            try
            {
                //确认能联通 
                string ip = drweight["ip"].ToString();
                if (!Net.PingTest(ip))
                {
                    drweight["result"] = "ping 失败，请检查网络！";
                    return;
                }

                // This is a comma-terminated list of vendor ids; empty means all vendors. An id
                // matches when it occurs as a whole entry of the list, so "12,34," admits vendor
                // 34.
                string vendors = ObjectExtends.ToNullString(drweight["vendors"]);//供应商

                //读取数据
                string datacsv = GetGoods(vendors, dtgoods);
                //下传数据到系统  
                Log.Fixed("eportlog", "panyou downdata,length:" + datacsv.Length + " data\r\n" + datacsv);
                // The POST reply is not checked; success is judged only from the read-back.
                string result = HTTP.Post(datacsv, "http://" + ip.ToString() + ":2405/table/goods", "text/csv;charset=utf-8");
                //读取数据 


                string resultOld = HTTP.Get("http://" + ip.ToString() + ":2405/table/goods");

                Log.Fixed("exportlog", "rtndata:\r\n" + resultOld);
                //对比  result
                if (!string.IsNullOrEmpty(resultOld))
                {

                    string[] wdata = resultOld.Split('\n');
                    string noData = "";

                    foreach (string s in wdata)
                    {
                        string[] ss = s.Split(',');
                        // Only lines with at least 11 fields are checked, which skips blank lines.
                        // Field 0 is the PLU, and field 9 is compared with retailprice.
                        if (ss.Length > 10)
                        {
                            string plu = ss[0];
                            decimal retailprice = ObjectExtends.ToDecimal(ss[9]);
                            // The PLU is padded to five digits to match the plu column, so 42
                            // looks up 00042. Quotes are doubled for the Select filter.
                            DataRow[] dr = dtgoods.Select("plu='" + plu.PadLeft(5, '0').Replace("'", "''") + "'");
                            if (dr.Length >= 1)
                            {
                                // Goods outside the vendor filter, and scale rows with no matching
                                // good, are not judged.
                                if (vendors.Length <= 0 || ("," + vendors).IndexOf("," + dr[0]["vendorid"].ToString() + ",") >= 0)
                                {
                                    if (ObjectExtends.ToDecimal(dr[0]["retailprice"]) != retailprice)
                                    {
                                        // Mismatches collect as a list such as "42,107,".
                                        noData = noData + plu + ",";
                                    }
                                }
                            }
                        }
                    }

                    if (noData == "")
                    {
                        drweight["result"] = "下传成功！";
                    }
                    else
                    {
                        drweight["result"] = noData + " 未下传成功！";
                    }
                }
                else
                {
                    drweight["result"] = "下传失败！";
                }
            }
            catch (Exception ex)
            {
                Log.Error("export to PanYouAi", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the CSV: the header, then one line per selected good, keeping the first row per
        /// PLU and applying the vendor filter.
        /// </summary>
        private string GetGoods(string vendors, DataTable dtgoods)
        {
            IList<int> pluCodes = new List<int>();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("goodsid,goodsname,unit,typeid,subtypeid,item_no,deptid,groupid,price,max_price,price_model,label_no,barcode_type,price_variable,discountable,shelflife,other_name,label2_no,barcode2_type,sale_days,pack_days,tare,ice_content,barcode,extra_no,trace_no,spell2,pack_date,pack_date_unit,shelflife_unit,best_date_unit,print_pack_date,print_shelflife,print_best_date,price2,price3,price4,tare_no");

            for (int i = 0; i < dtgoods.Rows.Count; i++)
            {
                DataRow dr = dtgoods.Rows[i];
                if (ObjectExtends.ToInt(dr["isselected"]) == 0)
                {
                    continue;
                }

                // FirstOrDefault returns 0 when the PLU is absent, so a PLU of 0 is never treated
                // as a duplicate.
                if (pluCodes.FirstOrDefault(p => p == ObjectExtends.ToInt(dr["plu"])) > 0)
                {
                    continue;
                }
                if (vendors.Length > 0 && ("," + vendors).IndexOf("," + dtgoods.Rows[i]["vendorid"].ToString() + ",") < 0)
                {
                    continue;
                }

                pluCodes.Add(ObjectExtends.ToInt(dr["plu"]));

                int validdays = ObjectExtends.ToInt(dr["validdays"]);

                string name = ObjectExtends.ToNullString(dr["name"]);
                name = name.SubStringHZ(30).Trim();

                string weightUnit = ObjectExtends.ToNullString(dr["saleunit"]);
                // isweight 1 forces kg. isweight 2 with no sale unit uses 个. Otherwise the sale
                // unit stands.
                if (ObjectExtends.ToInt(dr["isweight"]) == 1)
                {
                    weightUnit = "kg";
                }
                if (weightUnit == "" && ObjectExtends.ToInt(dr["isweight"]) == 2)
                {
                    weightUnit = "个";
                }

                // Positions must follow the header, and one comma more or less shifts every later
                // column. item_no repeats the PLU, and deptid is startbarbit without its first
                // character. price_model is isweight minus 1 (1 gives 0, 2 gives 1), shelflife is
                // validdays and price4 is oretailprice.
                string goodsInfo = ObjectExtends.ToInt(dr["plu"])
                    + "," + name
                    + "," + weightUnit
                    + ",,,"
                    + ObjectExtends.ToNullString(ObjectExtends.ToInt(dr["plu"]))
                    + "," + GlobalVar.mGoodsSet.startbarbit.Substring(1)
                    + ",1," + ObjectExtends.F2ToString(dr["retailprice"], "f2")
                    + ",0," + (ObjectExtends.ToInt(dr["isweight"]) - 1).ToString()
                    + ",0,22,0,1," + dr["validdays"]
                    + ",,0,0,0,0,0,0,,0,0,,"
                    + "   0-00-00,1,0,0,1,1,1,0,0,"
                    + ObjectExtends.ToDecimal(dr["oretailprice"]).ToString("f2") + ",0"
                    + "\r\n";

                sb.Append(goodsInfo);
            }

            return sb.ToString();
        }
    }
}
