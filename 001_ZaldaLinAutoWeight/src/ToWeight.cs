/*
 * Runs one download pass for all configured scales and reports each scale's result in the message
 * box. Execute loads the goods through GetGoods into the shared dtgoods field. Then, for each
 * selected scale type, it picks an exporter with GetWeight and writes that brand's goods file with
 * WriteFile and GetLines. It calls the exporter with the whole scale table, and the exporter
 * records outcomes in each row's result column. GetGoods must run first, since WriteFile and the
 * exporters all read dtgoods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using ZaldaLin.DataAccess;

namespace ZaldaLin.AutoWeight
{
    public class ToWeight
    {
        /// <summary>
        /// Passed unchanged to LocalServer.GetWeightGoodsList as the goods filter.
        /// </summary>
        public static string strWhere = "";
        private static IWeight iWeight;
        private static DataTable dtgoods;
        /// <summary>
        /// When true, every selected row triggers its own file write and export, so each row's
        /// vendors filter takes effect. When false, each scale type is exported once, using the
        /// vendors value of its first selected row.
        /// </summary>
        public static bool isvendors = false;
        public static void Execute()
        {
            IList<string> list = new List<string>();
            DataTable dtWeight = GlobalVar.dtWeight; //所有秤设置数据
            if(dtWeight==null || dtWeight.Rows.Count==0)
                return;
            GetGoods();
            GlobalVar.txb_msg.Text += "开始下传:" + DateTime.Now.ToString("yy-MM-dd HH:mm:ss") + "\r\n";
            if (dtgoods == null || dtgoods.Rows.Count == 0)
            {
                GlobalVar.txb_msg.Text += "没有商品需要下传！\r\n";
                return;
            }
            foreach (DataRow dr in GlobalVar.dtWeight.Rows)
            {
                if (dr["isselected"].ToInt()==0)
                    continue;
                string wtype = dr["wtype"].ToNullString();
                // list holds the types already exported. The exporters pick rows by wtype, so one
                // call covers every row of that type; RongDa, ShuHeng and TuoLiDuo do this without
                // checking isselected.
                if (list.FirstOrDefault(p=>p==wtype)==null || isvendors)
                {
                    iWeight = GetWeight(wtype);
                    // Types without an exporter are never added to list, so they are looked up
                    // again for each of their rows.
                    if (iWeight != null)
                    {
                        WriteFile(wtype,dr["vendors"].ToNullString());
                        iWeight.ExportWeight(dtWeight, dtgoods);
                        list.Add(wtype);
                    }
                }
            }
            string ip;
            // Prints all rows, selected or not, so unselected rows show whatever result they hold.
            foreach (DataRow dr in GlobalVar.dtWeight.Rows)
            {
                ip = dr["ip"].ToString();
                // Empties the box once it passes 1000 lines to bound its size.
                if (GlobalVar.txb_msg.Lines.Length > 1000)
                {
                    GlobalVar.txb_msg.Text = "";
                }
                GlobalVar.txb_msg.Text += ip + "结果:" + dr["result"].ToNullString() + "\r\n";
                GlobalVar.txb_msg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Keeps the list price in oretailprice and, when dmprice is positive, replaces retailprice
        /// with it for every file and exporter. For example, retail 10.00 with dmprice 8.50 sends
        /// 8.50, while dmprice 0 sends 10.00.
        /// </summary>
        private static void GetGoods()
        {
            dtgoods = LocalServer.GetWeightGoodsList(strWhere).Tables[0];
            dtgoods.Columns.Add("oretailprice");   //原价，胖柚AI 的 price4
            decimal dmprice;
            foreach (DataRow dr in dtgoods.Rows)
            {
                dr["oretailprice"] = dr["retailprice"];
                dmprice=dr["dmprice"].ToDecimal() ;
                if (dmprice > 0)
                    dr["retailprice"] = dmprice;
            }
        }
        
        private static void WriteFile(string wType,string vendors)
        {
            vendors = vendors.Trim();
            // 大华 types write dhbz.txt, 迪宝 types write dibalscopItems.txt, and all others write
            // plu.txt, the file that TuoLiDuo and ShuHeng later point their drivers at.
            string configPath = CurConfig.StartupPath + "\\plu.txt";
            if (wType == "大华(旧)" || wType == "大华(新)")
                configPath = CurConfig.StartupPath + "\\dhbz.txt";
            if (wType == "迪宝L" || wType == "迪宝5")
                configPath = CurConfig.StartupPath + "\\dibalscopItems.txt";

            StringBuilder strBuilder = new StringBuilder();
            if (wType == "顶尖")
            {
                strBuilder.AppendLine("ID\tItemCode\tDepartmentID\tGroupID\tName1\tName2\tName3\tPrice\tUnitID\tBarcodeType1\tValidDate");
            }
            // Types with no GetLines case still get one empty line per goods row.
            for (int i = 0; i < dtgoods.Rows.Count; i++)
            {
                // Every id in vendors, the last included, must be followed by a comma. For
                // vendorid 15, "12,15," gives ",12,15,", which contains ",15,", but "12,15" gives
                // ",12,15" and the row is skipped. An empty list keeps every row.
                if (vendors.Length > 0 && ("," + vendors).IndexOf("," + dtgoods.Rows[i]["vendorid"].ToString() + ",")<0)
                    continue;

                DataRow dr = dtgoods.Rows[i] ;
                strBuilder.AppendLine(GetLines(wType, dr));
            }
            // 迪宝 files are written as UTF-16 with Encoding.Unicode; the rest use the system's
            // default ANSI code page.
            if (wType == "迪宝L" || wType == "迪宝5")
            {
                File.WriteAllText(configPath, strBuilder.ToString(), Encoding.Unicode);
            }
            else
            {
                File.WriteAllText(configPath, strBuilder.ToString(), Encoding.Default);
            }

        }
        
        /// <summary>
        /// Turns a string into hex text of its default-code-page bytes for the 寺岗 record. Format X
        /// does not pad, so byte 0x41 gives 41 but 0x09 gives 9.
        /// </summary>
        private static string AscString(string str)
        {
            byte[] b = Encoding.Default.GetBytes(str);
            string temp = "";
            foreach (byte i in b)
            {
                temp += i.ToString("X");
            }
            return temp;
        }
        
        /// <summary>
        /// Builds one goods record in the layout of the given scale type; unknown types return an
        /// empty string.
        /// </summary>
        private static string GetLines(string wType,DataRow dr)
        {
            string goodsName = dr["name"].ToNullString();
            string plu=dr["plu"].ToNullString();
             // plu is zero-padded to at least five characters (12 becomes 00012) and longer codes
             // are kept whole. dtplu is the integer text of plu (00012 becomes 12).
             if (plu.Length < 5)
            {
                plu = plu.PadLeft(5, '0');
            }
            string dtplu = dr["plu"].ToInt().ToNullString() ;
 
            decimal retailprice = dr["retailprice"].ToDecimal();
            string shelflife = dr["validdays"].ToNullString();
            string barcode = dr["barcode"].ToNullString();
            string isweight = dr["isweight"].ToNullString();
            string tare="0";     //去皮重
            GoodsSetInfo mGoodsSet = GlobalVar.mGoodsSet; 
            string line = "";
            if(isweight=="1")
                isweight = "0";   //（0：称重商品，1：非称重商品）
            else
                isweight = "1";

            if (shelflife == "")
                shelflife = "0";

            switch (wType)
            {
                case "托利多":
                case "托利多[BCOM]":
                    line = dtplu.PadLeft(6, ' ') + ",        " + plu + ",  0," + retailprice.ToString("f2").PadLeft(7, ' ') + ", 0,  0,0," + shelflife.PadLeft(3, ' ') + ",  0,       0," + isweight +"," + tare+ ",0,"+goodsName.SubStringHZ(28)+",";
                    break;
                case "碧彩":
                    line = dtplu + "," + plu + ",0," + retailprice.ToString("f2") + ",0,0,0," + shelflife + ",0,0," + isweight +"," + tare+ ",0,"+ goodsName.SubStringHZ(28) + ",";
                    break;
                case "寺岗":
                    // Price in cents as eight digits: 12.50 becomes 1250, then 00001250.
                    decimal dmItemPrice = retailprice * 100;
                    string strPrice = dmItemPrice.ToString("f0").PadLeft(8, '0');
                    string strName = goodsName.SubStringHZ(14);
                    // Length field: 73 plus the name's byte count, written as two hex digits, so
                    // an 8-byte name gives 81, written 51.
                    int len2 = 73 + Encoding.Default.GetBytes(strName).Length;
                    line = "000" + plu + "00" + len2.ToString("X2") + "5C00DFE801" + strPrice+"110005"
                               + mGoodsSet.startbarbit + plu + "00000020997";
                    line = line + "0".PadLeft(72, '0');
                    string bar = AscString(strName);
                    line = line  + "15" + Encoding.Default.GetBytes(strName).Length.ToString("X2") + bar + "0C14000C14000C00";  
                    break;
                case "顶尖":

                    // isweight was already flipped above, so goods whose source isweight is 1 end
                    // up as 10 and all others as 4.
                    if (isweight == "1")
                        isweight = "4";   
                    else 
                        isweight = "10";  //count
                    line = dtplu + "\t" + dtplu + "\t" + mGoodsSet.startbarbit + "\t1\t"+goodsName.SubStringHZ(40).Trim();
                    line = line + "\t\t\t" + retailprice.ToString("f2") + "\t" + isweight + "\t2\t" + shelflife;
                    break;
                case "大华(旧)":
                case "大华(新)":
                    if (wType == "大华(旧)")
                    {
                        // Starts with the last four plu characters (00012 becomes 0012) and the
                        // second character of startbarbit, which must be at least two characters
                        // long. The price is cut to whole cents, so 3.999 becomes 399, then 00399.
                        line = plu.Remove(0, plu.Length - 4) + mGoodsSet.startbarbit.Substring(1, 1) + plu + ((int)(retailprice*100)).ToString().PadLeft(5, '0') + isweight + shelflife.PadLeft(3, '0') + "02000000A" + goodsName.SubStringHZ(18) + "B";
                    }
                    else
                    {
                        // Differs from the old layout by carrying the full startbarbit instead of
                        // 02 and by trimming the name.
                        line = plu.Remove(0, plu.Length - 4) + mGoodsSet.startbarbit.Substring(1, 1) + plu + ((int)(retailprice * 100)).ToString().PadLeft(5, '0') + isweight + shelflife.PadLeft(3, '0') + mGoodsSet.startbarbit + "000000A" + goodsName.SubStringHZ(18).Trim() + "B";
                    }
                    break;
                case "太航":
                    line = dtplu + " " + mGoodsSet.startbarbit + " " + plu + goodsName.StringFormat(24) + " " +((int)(retailprice * 100)).ToString().PadLeft(6, ' ') + " 1000 0 " + shelflife + " " + isweight + " " + tare + " 20 0 0 0 0 "+ tare+" ";
                    break;
                case "数衡":
                    // Uses the full, untruncated name followed by three empty fields.
                    line = dtplu + "," + goodsName + "," + plu + "," + retailprice.ToString("f2") + "," + "" + "," + "" + "," + "" + "," + isweight + "," + shelflife + "," + tare;
                    break;
                case "迪宝L":
                case "迪宝5":
                    line = plu  +",000,"+ retailprice.ToString("f2") + "," + goodsName.SubStringHZ(36) +"," + isweight +"," + mGoodsSet.startbarbit + "," + shelflife + ","+  tare+ "," +dtplu+",0";  //store_plu序号
                    break;
                default:
                    return "";
            }
            return line;
        }

        /// <summary>
        /// The 大华 and 迪宝 variants each share one class, which gets the chosen type through wtype.
        /// 寺岗 maps to ShiGan, which sends nothing, and an unknown type returns null.
        /// </summary>
        private static IWeight GetWeight(string wtype)
        {
            IWeight iWeight=null;
            switch (wtype)
            {
                case "托利多":
                    iWeight = new TuoLiDuo();
                    break;
                case "托利多[BCOM]":
                    iWeight = new TuoLiDuo_BCOM();
                    break;
                case "顶尖":
                    iWeight = new DingJian();
                    break;
                case "碧彩":
                    iWeight = new BiCai();
                    break;
                case "寺岗":
                    iWeight = new ShiGan();
                    break;
                case "大华(旧)":
                case "大华(新)":
                    iWeight = new DaHua() { wtype = wtype };
                    break;
                case "数衡":
                    iWeight = new ShuHeng();
                    break;
                case "迪宝L":
                case "迪宝5":
                    iWeight = new DiBao() { wtype = wtype };
                    break;
                case "容大":
                    iWeight = new RongDa();
                    break;
                case "壹加壹":
                    iWeight = new YiJiaYi();
                    break;
                case "胖柚AI":
                    iWeight = new PanYouAi();
                    break;
            }

            return iWeight;
        }
    }
}
