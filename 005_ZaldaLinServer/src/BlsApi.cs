/*
 * Answers requests from a point-of-sale client that uses its own table and field names, and
 * translates the local store's data into that client's format. Process cuts the route out of the
 * URL, picks a handler by exact match, and each handler parses the JSON body, reads local DAOs or
 * GlobalVar settings, and returns a JSON string. Init must run first. It loads the settings and,
 * when IsUsingPyPos is "1", creates the pydata and pydate folders, fills listDown and starts
 * BlsTasks. Static state is shared between calls: listDown holds per-table change times
 * (UpdateDownTime writes them and of_get_sysrpclist reads them), listWzf holds payments still
 * being queried, listpy_paymode holds payment modes, and qlog buffers log lines until CommLog
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using FenveRex.Core;
using Newtonsoft.Json;
using FenveRex.SQLiteDao;
using Newtonsoft.Json.Linq;
using FenveRex.Entities;
using ZaldaLin.DataAccess;
using FenveRex.Entities.pypos;
using FenveRex.WzfPay;
using System.Data;
using System.Security.Cryptography;
using FenveRex.Entities.Members;


namespace ZaldaLin.Server
{
    /// <summary>
    /// Every member is static, so all requests share listDown, listWzf, listpy_paymode and qlog for
    /// the life of the process.
    /// </summary>
    public class BlsApi
    {
        /// <summary>
        /// Page size for of_down_iteminfo; of_down_vipinfo_branch passes its own size of 1000
        /// instead.
        /// </summary>
        static int pagesize = 200;
        //需下载的表
        static IList<pyDownInfo> listDown = new List<pyDownInfo>();
        /// <summary>
        /// Payments that came back with isquery 1 from of_wzf_pay; of_wzf_query finds them by
        /// out_trade_no and removes them by id once a final answer arrives.
        /// </summary>
        static IList<WzfDataInfo> listWzf = new List<WzfDataInfo>();
        /// <summary>
        /// Set only in Init; while false, UpdateDownTime does nothing, so listDown change times
        /// stay as InitDownTables left them.
        /// </summary>
        public static bool isUsingPyPos = false;
        /// <summary>
        /// Replaced by of_down_payway from set\pypaymode.txt, merged with new server modes, and
        /// written back to the same file.
        /// </summary>
        public static IList<pyPaymodeInfo> listpy_paymode = new List<pyPaymodeInfo>();

        ///初始化
        public static void Init()
        {
            // Runs whether or not the client mode is on, so the GlobalVar card, retail, goods and
            // extra settings are always loaded.
            GetSet();
            //判断是否使用简版PyPos
            isUsingPyPos = CurConfig.GetAppSettingValue("IsUsingPyPos") == "1";
            // The folders, the download table list and the background tasks are set up only when
            // the config key equals "1" exactly.
            if (isUsingPyPos)
            {
                // paySale writes one file per receipt into pydata, named after the receipt number.
                string path = CurConfig.StartupPath + "\\pydata";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // paySale appends each receipt to a per-POS, per-day file in pydate, and
                // pySaleCheck scans these files later.
                string pathdate = CurConfig.StartupPath + "\\pydate";
                if (!Directory.Exists(pathdate))
                {
                    Directory.CreateDirectory(pathdate);
                }
                //初始化配置及商品数据结构
                InitDownTables();

                // Token set-up and the save task start after InitDownTables has filled listDown.
                BlsTasks.TokenInit();
                BlsTasks.StartSaveTask();
            }
        }

        /// <summary>
        /// Reloads the four cached settings objects in GlobalVar from the system settings store,
        /// one new SystemSetDao each. UpdateDownTime also calls it when hnerp_systemset changes, so
        /// later of_down_parm replies use fresh values.
        /// </summary>
        static void GetSet()
        {
            // 从后台获取设置
            GlobalVar.mCardSet = new SystemSetDao().GetCardSet();
            GlobalVar.mRetailSet = new SystemSetDao().GetRetailSet();
            GlobalVar.mGoodsSet = new SystemSetDao().GetGoodsSet();
            GlobalVar.mBelneDorInfo = new SystemSetDao().GetBelneDorSet();
        }
        
        /// <summary>
        /// Builds listDown by pairing each client table name with the server table at the same
        /// index. Both arrays hold 19 names and must stay the same length and order. Several client
        /// tables share one server table: hnerp_adjust appears five times, so one change to it
        /// marks tm_specitem_info, zm_mt_promo, zm_mj_promo, zm_pm_promo and tm_promo_exclude at
        /// once.
        /// </summary>
        static void InitDownTables()
        {
            string[] pytables = new string[] { "sys_rpc_log", "sys_iteminfo", "tm_vipcard_type", "tm_vip_info", "tm_specitem_info", "sys_saler_info","tm_cashier","gs_itembarcode", "gs_branchinfo",
                "gs_paywayinfo","zm_mt_promo","zm_mj_promo","zm_pm_promo","sys_info","sys_pos_info","gs_basecode","tm_pos_fun","tm_vip_itemvsintegral","tm_promo_exclude"};
            string[] tables = new string[] {"hnerp_deletedata","hnerp_goods","aspnet_membergrades","aspnet_members","hnerp_adjust","hnerp_operator","hnerp_operator","hnerp_barcodes","hnerp_stores",
                "hnerp_retailpaymode","hnerp_adjust","hnerp_adjust","hnerp_adjust","hnerp_systemset","hnerp_posregister","gs_basecode","tm_pos_fun","hnerp_systemset","hnerp_adjust"};
            // Index i reads both arrays, so a name added to only one array shifts every later
            // pair.
            for (int i = 0; i < pytables.Length; i++)
            {
                // An entry whose client name already exists is kept with its current time, so a
                // second Init adds no duplicates.
                var d = listDown.FirstOrDefault(p => p.pyname == pytables[i]);
                if (d == null)
                {
                    // The time starts at now, in the same format UpdateDownTime uses, so a client
                    // whose last sync time is earlier sees every table as changed on its next
                    // check.
                    pyDownInfo pyd = new pyDownInfo() { pyname = pytables[i], tname = tables[i], mtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                    listDown.Add(pyd);
                }
            }
            // Writes the full table list to the communication log once, for checking the mapping.
            Log.Fixed("bls_comm.txt", "downtables:\r\n"+JsonConvert.SerializeObject(listDown));
        }

        /// <summary>
        /// Marks every listDown entry for a changed server table with the current time.
        /// of_get_sysrpclist then reports those client tables to any client whose last sync is
        /// older. An unknown name matches nothing and changes nothing.
        /// </summary>
        public static void UpdateDownTime(string tname)
        {
            if (!isUsingPyPos)
            {
                return;
            }

            // Rights changes are stored under hnerp_operator because of_down_cashier builds each
            // cashier's grants string from the rights records.
            if (tname == "hnerp_rights")
            {
                tname = "hnerp_operator";
            }
            // Settings are reloaded before the time is stamped, so a client that reacts to the
            // stamp reads the new values.
            if (tname == "hnerp_systemset")
            {
                GetSet();
            }
            var d = listDown.Where(p => p.tname == tname).ToList();
            if (d != null && d.Count > 0)
            {
                foreach (var dr in d)
                {
                    // Uses the fixed "yyyy-MM-dd HH:mm:ss" format, so a plain string comparison in
                    // of_get_sysrpclist follows time order.
                    dr.mtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        

        /// <summary>
        /// Single entry point for client calls; every reply is a string, and its shape depends on
        /// the route.
        /// </summary>
        public static string Process(string url, string json)
        {
            string rtnstr = "";
            // Skips "blsapi" plus the one separator after it. For example,
            // ".../blsapi/api/system/of_get_datetime" becomes "api/system/of_get_datetime". If
            // "blsapi" is absent, IndexOf gives -1 and only the first six characters are dropped.
            url = url.Substring(url.IndexOf("blsapi") + 7);
            // Request and reply lines are only queued here and written together by CommLog after
            // the handler returns.
            qlog.Enqueue("url:"+url+"\r\nrcvstr:"+json);
            // Routes must match exactly, including case and any query text. An unmatched route
            // falls through and returns the empty string.
            switch (url)
            {
                case "api/system/of_get_datetime":
                    rtnstr = of_get_datetime(json);
                    break;
                case "api/branch/of_init_stock":
                    rtnstr = of_init_stock(json);
                    break;
                case "api/basicdata/of_get_sysrpclist":
                    rtnstr = of_get_sysrpclist(json);
                    break;
                case "api/basicdata/of_wzf_pay":
                    rtnstr = of_wzf_pay(json);
                    break;
                case "api/basicdata/of_wzf_query":
                    rtnstr = of_wzf_query(json);
                    break;
                case "api/basicdata/of_down_rpclog":
                    rtnstr = of_down_rpclog(json);
                    break;
                case "api/basicdata/of_count_iteminfo":
                    rtnstr = of_count_iteminfo(json);
                    break;
                case "api/basicdata/of_down_iteminfo":
                    rtnstr = of_down_iteminfo(json);
                    break;
                case "api/basicdata/of_count_vipinfo":
                    rtnstr = of_count_vipinfo(json);
                    break;
                case "api/basicdata/of_down_vipinfo_branch":
                    rtnstr = of_down_vipinfo_branch(json);
                    break;
                case "api/basicdata/of_down_cashier":
                    rtnstr = of_down_cashier(json);
                    break;
                case "api/basicdata/of_down_clerk":
                    rtnstr = of_down_clerk(json);
                    break;
                case "api/basicdata/of_down_basecode":
                    rtnstr = of_down_basecode(json);
                    break;
                case "api/basicdata/of_down_stock":
                    rtnstr = of_down_stock(json);
                    break;
                case "api/basicdata/of_down_payway":
                    rtnstr = of_down_payway(json);
                    break;
                case "api/basicdata/of_down_barcode":
                    rtnstr = of_down_barcode(json);
                    break;
                case "api/basicdata/of_down_counter":
                    rtnstr = of_down_counter(json);
                    break;
                case "api/basicdata/of_down_parm":
                    rtnstr = of_down_parm(json);
                    break;
                case "api/basicdata/of_down_shortkey":
                    rtnstr = of_down_shortkey(json);
                    break;
                case "api/basicdata/of_down_errinfo":
                    rtnstr = of_down_errinfo(json);
                    break;
                case "api/basicdata/of_down_itemdept":
                    rtnstr = of_down_itemdept(json);
                    break;
                case "api/basicdata/of_down_specitem_branchcode":
                    rtnstr = of_down_specitem_branchcode(json);
                    break;
                case "api/basicdata/of_down_promo_exclude":
                    rtnstr = of_down_promo_exclude(json);
                    break;
                case "api/basicdata/of_down_viprebate":
                    rtnstr = of_down_viprebate(json);
                    break;
                case "api/basicdata/of_down_itemclass":
                    rtnstr = of_down_itemclass(json);
                    break;
                case "api/basicdata/of_down_itemcombsplit":
                    rtnstr = of_down_itemcombsplit(json);
                    break;
                case "api/basicdata/of_down_taxinfo":
                    rtnstr = of_down_taxinfo(json);
                    break;
                case "api/basicdata/of_down_pm_promo":
                    rtnstr = of_down_pm_promo(json);
                    break;
                case "api/basicdata/of_down_gif_info":
                    rtnstr = of_down_gif_info(json);
                    break;
                case "api/basicdata/of_down_vip_rebateinfo":
                    rtnstr = of_down_vip_rebateinfo(json);
                    break;
                case "api/basicdata/of_down_djq_info":
                    rtnstr = of_down_djq_info(json);
                    break;
                case "api/basicdata/of_down_vipgoodinfo":
                    rtnstr = of_down_vipgoodinfo(json);
                    break;
                case "api/basicdata/of_down_posinfo":
                    rtnstr = of_down_posinfo(json);
                    break;
                case "api/basicdata/of_down_itemvsintegral":
                    rtnstr = of_down_itemvsintegral(json);
                    break;
                case "api/basicdata/of_down_multicreditday":
                    rtnstr = of_down_multicreditday(json);
                    break;
                case "api/basicdata/of_down_multicreditmonth":
                    rtnstr = of_down_multicreditmonth(json);
                    break;
                case "api/basicdata/of_down_multicreditmeek":
                    rtnstr = of_down_multicreditmeek(json);
                    break;
                case "api/basicdata/of_down_vipclass_branch":
                    rtnstr = of_down_vipclass_branch(json);
                    break;
                case "api/basicdata/of_down_ry_promo":
                    rtnstr = of_down_ry_promo(json);
                    break;
                case "api/basicdata/of_down_mt_promo":
                    rtnstr = of_down_mt_promo(json);
                    break;
                case "api/basicdata/of_down_itemimages":
                    rtnstr = of_down_itemimages(json);
                    break;
                case "api/basicdata/of_count_itemimages":
                    rtnstr = of_count_itemimages(json);
                    break;
                case "api/specitem/of_down_fullminus":
                    rtnstr = of_down_fullminus(json);
                    break;
                case "api/apipaysale/paysale":
                    rtnstr = paySale(json);
                    break;
                case "api/returnsheet/of_count_returnonce":
                    rtnstr = of_count_returnonce(json);
                    break;
                case "api/returnsheet/of_select_salesheet":
                    rtnstr = of_select_salesheet(json);
                    break;
                case "api/returnsheet/of_get_returnsheet":
                    rtnstr = of_get_returnsheet(json);
                    break;
                case "api/returnsheet/of_get_pay_branch":
                    rtnstr = of_get_pay_branch(json);
                    break;
                case "api/returnsheet/of_get_sav_cardcode":
                    rtnstr = of_get_sav_cardcode(json);
                    break;
                case "api/returnsheet/of_get_pay_vip":
                    rtnstr = of_get_pay_vip(json);
                    break;
                case "api/operlog/of_insert_operlog":
                    rtnstr = of_insert_operlog(json);
                    break;
                case "api/errorlog/of_insert_errorlog":
                    rtnstr = of_insert_errorlog(json);
                    break;
                case "api/idnum/of_get_lastidnum":
                    rtnstr = of_get_lastidnum(json);
                    break;
                case "api/vipinfo/of_shopcard_cav":
                    rtnstr = of_shopcard_cav(json);
                    break;
                case "api/vipinfo/of_shopcard_return":
                    rtnstr = of_shopcard_return(json);
                    break;
                case "api/vipinfo/of_shopcard_return_v333":
                    rtnstr = of_shopcard_return_v333(json);
                    break;
                case "api/vipinfo/of_get_cardinfo":
                    rtnstr = of_get_cardinfo(json);
                    break;
                case "api/vipinfo/of_set_cardinfo":
                    rtnstr = of_set_cardinfo(json);
                    break;
                case "api/gwq/of_set_stauts":
                    rtnstr = of_set_stauts(json);
                    break;
                case "api/cashier/of_set_password":
                    rtnstr = of_set_password(json);
                    break;
                case "api/vipplus/of_get_resultamt":
                    rtnstr = of_get_resultamt(json);
                    break;
                case "api/vipplus/of_set_savandzeroplus":
                    rtnstr = of_set_savandzeroplus(json);
                    break;
                case "api/vipplus/of_set_integral_convert":
                    rtnstr = of_set_integral_convert(json);
                    break;
                case "api/douyin/dy_search_ticket":
                    rtnstr = dy_search_ticket(json);
                    break;
                case "api/douyin/dy_verification":
                    rtnstr = dy_verification(json);
                    break;
                case "api/paylist/of_get_posroa":
                    rtnstr = of_get_posroa(json);
                    break;
                case "api/coupon/of_get_couponlist":
                    rtnstr = of_get_couponlist(json);
                    break;
                case "api/coupon/of_get_couponinfo":
                    rtnstr = of_get_couponinfo(json);
                    break;
                case "api/coupon/of_coupon_cav":
                    rtnstr = of_coupon_cav(json);
                    break;
            }
            // Queues the reply after the handler, so an exception inside a handler leaves its
            // request line in qlog until the next successful call flushes it.
            qlog.Enqueue("rtnstr:"+rtnstr);
            CommLog();
            return rtnstr;
        }

        //统一处理日志写入
        private static Queue<string> qlog = new Queue<string>();
        
        /// <summary>
        /// Drains qlog into bls_comm.txt one line at a time, in the order the lines were queued.
        /// </summary>
        static void CommLog()
        {
            while (qlog.Count > 0)
            {
                string str=qlog.Dequeue();
                Log.Fixed("bls_comm.txt", str);
            }
        }

        //优惠券列表
        static string of_get_couponlist(string json)
        {
            // Lists a member's coupons. The member is found by card number or phone number (the
            // first match is used), and WX.GetUserCouponItems supplies the coupons. The reply
            // keeps code 400 with null data when there is no member or no coupon. Otherwise each
            // coupon becomes one entry with num 1 and flag 2, and total equals the coupon count.
            var jget = JObject.Parse(json);
            string vipcode = jget["vipcode"].ToNullString();
            JObject jret = new JObject();
            jret["code"] = 400;
            jret["msg"] = "失败";
            jret["total"] = 0;
            jret["amount"] = 0;
            jret["data"] = null;
            // Doubling single quotes keeps the value inside the quoted literal of the filter
            // string built next.
            string safecode = vipcode.Replace("'", "''");
            var listmember = new BaseDao().GetModelList<FenveRex.Entities.Members.MemberInfo>(" cardno='" + safecode + "' or  cellphone='"+safecode+"'", "");
            if (listmember == null || listmember.Count == 0)
            {
                return jret.ToString();
            }
            // Only the first matching member is used, even when the card number and the phone
            // number match different members.
            var listci = ZaldaLin.DataAccess.WX.GetUserCouponItems(listmember[0].UserId, 1);
            if (listci != null && listci.Count > 0)
            {
                jret["code"] = 200;
                jret["msg"] = "成功";
                jret["total"] = listci.Count;
                jret["amount"] = 0;
                JArray jarry = new JArray();
                foreach (var d in listci)
                {
                    JObject dd = new JObject();
                    dd["coupon_sn"] = d.ticketid;
                    dd["num"] = 1;
                    dd["min_money"] = d.OrderUseLimit;
                    dd["money"] = d.Price;
                    dd["flag"] = 2;
                    jarry.Add(dd);
                }
                jret["data"] = jarry;
            }
            return jret.ToString();
        }

        /// <summary>
        /// Checks one coupon by ticket id for the client. The reply fails when no coupon is found
        /// or when UsedTime is set, meaning it was already used. Otherwise money and fvamt both
        /// carry the coupon Price.
        /// </summary>
        static string of_get_couponinfo(string json)
        {
            var jget = JObject.Parse(json);
            string couponid = jget["couponid"].ToNullString();
            string idnum = jget["idnum"].ToNullString();
            JObject jret = new JObject();
            jret["code"] = 400;
            jret["msg"] = "失败";
            jret["total"] = 0;
            jret["amount"] = 0;
            jret["data"] = null;
            var listciitem = ZaldaLin.DataAccess.WX.GetCouponItemByTicketId(couponid, 1);
            if (listciitem == null || listciitem.Count == 0)
            {
                return jret.ToString();
            }
            var tciitem = listciitem[0];
            
            // A used coupon returns the same generic failure as a missing one, so the client
            // cannot tell the two apart.
            if (tciitem.UsedTime != null)
            {
                return jret.ToString();
            }
            

            JObject jarry = new JObject();
            jarry["money"] = tciitem.Price;
            jarry["fvamt"] = tciitem.Price;
            jret["data"] = jarry;
            jret["code"] = 200;
            jret["msg"] = "";
            return jret.ToString();
        }

        /// <summary>
        /// Redeems a coupon against the posted sale lines. Each posted line is turned into a
        /// RetailInfo built from the local goods record found by barcode, and the list goes to
        /// WX.UpdateCouponItemByTicketId. Unknown item codes are dropped. The reply has the same
        /// shape as of_get_couponinfo, and it fails when the update returns no coupon.
        /// </summary>
        static string of_coupon_cav(string json)
        {
            JObject jret = new JObject();
            jret["code"] = 400;
            jret["msg"] = "失败";
            jret["total"] = 0;
            jret["amount"] = 0;
            jret["data"] = null;
            var jget = JObject.Parse(json);
            string couponid = jget["couponid"].ToNullString();
            string idnum = jget["idnum"].ToNullString();
            IList<PyCouponGoods> listg = JsonConvert.DeserializeObject<List<PyCouponGoods>>(jget["data"].ToNullString());
            IList<RetailInfo> listr = new List<RetailInfo>();
            foreach (var g in listg)
            {
                GoodsInfo goods = new GoodsDao().GetGoodsByBarcode(g.itemcode);
                if (goods != null)
                {
                    // amt is qty times the sold price, and disamt is qty times the gap to the list
                    // price, both rounded half away from zero to 2 places. For example, rqty 3,
                    // rprice 1.25 and retailprice 1.50 give amt 3.75 and disamt 0.75.
                    var ri = new RetailInfo()
                    {
                        gid = goods.gid,
                        goodsno = goods.goodsno,
                        retailprice = goods.retailprice,
                        price = g.rprice,
                        qty = g.rqty,
                        salemode = goods.salemode,
                        shopid = goods.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        storeno = GlobalVar.mStore.storeno,
                        catid = goods.catid,
                        catno = goods.catno,
                        vendorid = goods.vendorid,
                        vendorno = goods.vendorno,
                        deptid = goods.deptid,
                        deptno = goods.deptno,
                        isdis = goods.isdis,
                        isdm = "0",
                        amt = Math.Round(g.rqty * g.rprice, 2, MidpointRounding.AwayFromZero),
                        disamt = Math.Round(g.rqty * (goods.retailprice - g.rprice), 2, MidpointRounding.AwayFromZero),
                        inputdate = DateTime.Now,
                        retailno = idnum
                    };
                    DmDataInfo dm = new DMDataDao().Get("DM", goods.gid, -1);
                    if (dm != null)
                    {
                        // A line counts as a DM line when its sold price is at or below the
                        // current DM price of the same goods.
                        if (ri.price <= dm.nretailprice)
                        {
                            ri.isdm = "1";
                        }
                    }
                    listr.Add(ri);
                }
            }

            // This sum is only logged. It adds DM-line amounts to non-discountable amounts, so a
            // line that is both is counted in each term.
            var salesum = listr.Where(p => p.isdm == "1").Sum(p => p.amt) + listr.Where(p => p.isdis == "0").Sum(p => p.amt);
            Log.Fixed("bls_comm.txt", "retaildata:\r\n" + JsonConvert.SerializeObject(listr) + "\r\ndmamt:" + salesum);
            var listci = ZaldaLin.DataAccess.WX.UpdateCouponItemByTicketId(couponid, idnum,listr);
            if (listci == null || listci.Count == 0)
            {
                return jret.ToString();
            }
            var tciitem = listci[0];
            JObject jarry = new JObject();
            jarry["money"] = tciitem.Price;
            jarry["fvamt"] = tciitem.Price;
            jret["data"] = jarry;
            jret["code"] = 200;
            jret["msg"] = "";
            return jret.ToString();
        }

        /// <summary>
        /// Builds a cashier's payment summary for a date range from the qcasher_sum2 query,
        /// filtered by operator id and inputdate between startdate and enddate. The reply has three
        /// parts: data1 holds the ordinary pay lines, data2 holds one object with their total
        /// amount and receipt count, and data3 holds the rows flagged iscz.
        /// </summary>
        static string of_get_posroa(string json)
        {
            // The fallback reply used when nothing is found; its three members serialize as the
            // string "[]", not as empty arrays.
            var jpos = new { data1 = "[]", data2 = "[]", data3 = "[]" };
            var jget = JObject.Parse(json);
            string cashiercode = jget["cashiercode"].ToNullString();
            string startdate = jget["startdate"].ToNullString();
            string enddate = jget["enddate"].ToNullString();
            FenveRex.Entities.OperatorInfo op = new OperatorDao().GetByNo<OperatorInfo>(cashiercode);
            System.Data.DataTable dt = new DataTable();
            // An unknown cashier code skips the query, so dt stays an empty table and the fallback
            // reply is returned.
            if (op != null)
            {
                IList<ConSetInfo> con = WhereStr.GetSingleCon("opid", "=", op.opid.ToString(), "int");
                con.Add(new ConSetInfo { dbname = "inputdate", conop = ">=", colvalue = startdate, datatype = "date" });
                con.Add(new ConSetInfo { dbname = "inputdate", conop = "<=", colvalue = enddate, datatype = "date" });
                Sys.GetDataByQuery("qcasher_sum2", con, op.opid, out dt, false);
            }
            if (dt.IsNullOrEmpty())
            {
                return JsonConvert.SerializeObject(jpos);
            }
            JArray jpay = new JArray();
            JArray jspayway = new JArray();
            decimal amt = 0;
            int count = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Paymode "00" rows (mapped to CHG by pyPayWay) are left out of every list and
                // total.
                if (dr["paymode"].ToNullString() == "00")
                {
                    continue;
                }
                // k is reset for each row, so every unmapped paymode here is named OT0.
                int k = 0;
                JObject jg = new JObject();
                jg["chnway"] = dr["payname"].ToNullString();
                jg["paynum"] = dr["retailnos"].ToInt().ToString();
                jg["payway"] = pyPayWay(dr["paymode"].ToNullString(), ref k);
                jg["realamt"] = dr["amt"].ToDecimal().ToString();
                // iscz rows go only to data3 and add nothing to the totals. For example, cash 100
                // over 5 receipts, card 50 over 2 and an iscz row of 30 give data2 amt 150 and num
                // 7.
                if (dr["iscz"].ToInt() == 1)
                {
                    jspayway.Add(jg);
                }
                else
                {
                    count += dr["retailnos"].ToInt();
                    amt += dr["amt"].ToDecimal();
                    jpay.Add(jg);
                }
            }
            var pos = new
            {
                amt = amt.ToString(),
                num = count,
                opendte = startdate,
                closedte = enddate
            };
            // Built by hand so that data1 and data3 are raw arrays and data2 is a one-element
            // array around the totals object.
            string strret = "{  " +
               "\"data1\":" + jpay.ToString() + ", " +
                "\"data2\":[" + JsonConvert.SerializeObject(pos) + "],"+
               "\"data3\":" + jspayway.ToString() + "}";
            return strret;
        }

        /// <summary>
        /// Returns the server's local time as plain text and ignores the body.
        /// </summary>
        static string of_get_datetime(string json)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Forwards the posted url to Dy.GetCouponData. A non-empty reply must be a JSON object;
        /// the client envelope fields are added on top of it. An empty reply gives the failure
        /// envelope with data set to an empty string.
        /// </summary>
        static string dy_search_ticket(string json)
        {
            var jget = JObject.Parse(json);
            string url = jget["url"].ToNullString();
            string strret = Dy.GetCouponData(url);
            JObject jret = new JObject();
            if (!string.IsNullOrEmpty(strret))
            {
                jret = JObject.Parse(strret);
                jret["code"] = 200;
                jret["msg"] = "";
                jret["total"] = 1;
                jret["amount"] = 0;
            }
            else
            {
                jret["code"] = 400;
                jret["msg"] = "失败";
                jret["total"] = 0;
                jret["amount"] = 0;
                jret["data"] = "";
            }
            return jret.ToString();
        }

        /// <summary>
        /// Sends encrypted_codes to Dy.Verify and turns its reply into the client envelope. The raw
        /// reply text is always returned in data. The call succeeds only when error_code is 0 and
        /// at least one verify result has result "0"; otherwise msg carries the service description
        /// or a failing result's message.
        /// </summary>
        static string dy_verification(string json)
        {
            var jget = JObject.Parse(json);
            string encrypted_codes = jget["encrypted_codes"].ToNullString();
            string verify_token = jget["verify_token"].ToNullString();
            string strret = Dy.Verify(encrypted_codes);
            JObject jret = JObject.Parse(strret);
            JObject jdata = new JObject();
            if (jret["error_code"].ToInt() == 0)
            {
                var jverify_results = JsonConvert.DeserializeObject<IList<FenveRex.Entities.dy.verify_resultsInfo>>(jret["verify_results"].ToNullString());
                bool okret = false;
                string msg = "";
                if (jverify_results != null && jverify_results.Count > 0)
                {
                    // The loop stops at the first success. msg keeps the message of the last
                    // failure seen before it and matters only when no item succeeds.
                    foreach (var d in jverify_results)
                    {
                        if (d.result != "0")
                        {
                            msg = d.msg;
                        }
                        else
                        {
                            okret = true;
                            break;
                        }
                    }
                }
                if (okret)
                {
                    jdata["code"] = 200;
                    jdata["msg"] = "";
                    jdata["total"] = 1;
                    jdata["amount"] = 0;
                    jdata["data"] = strret;
                }
                else
                {
                    jdata["code"] = 400;
                    jdata["msg"] = msg;
                    jdata["total"] = 1;
                    jdata["amount"] = 0;
                    jdata["data"] = strret;
                }
            }
            else
            {
                jdata["code"] = 400;
                jdata["msg"] = jret["description"].ToNullString();
                jdata["total"] = 1;
                jdata["amount"] = 0;
                jdata["data"] = strret;
            }
            return jdata.ToString();
        }

        /// <summary>
        /// Tells the client which of its tables changed since its updtime. Every listDown entry
        /// whose change time is at or after updtime is returned as {pbroute, updtime}. The
        /// comparison is a plain string comparison, so it follows time order only when the client
        /// sends the same "yyyy-MM-dd HH:mm:ss" format.
        /// </summary>
        static string of_get_sysrpclist(string json)
        {
            var jget = JObject.Parse(json);
            string dt = jget["updtime"].ToNullString();
            JArray jarry = new JArray();
            bool uadjust = false;
            foreach (var d in listDown)
            {
                if (dt.CompareTo(d.mtime) <= 0)
                {
                    if (d.tname == "hnerp_adjust")
                    {
                        uadjust = true;
                    }
                    // The deletion table is mapped to sys_rpc_log; it is not added in the loop, so
                    // it never appears twice once the sys_rpc_log entry below is added.
                    if (d.tname == "hnerp_deletedata")
                    {
                        uadjust = true;
                        continue;
                    }
                    JObject jo = new JObject();
                    jo["pbroute"] = d.pyname;
                    jo["updtime"] = d.mtime;
                    jarry.Add(jo);
                }
            }
            // Any change to promotions or deletions puts a sys_rpc_log entry stamped now at the
            // head of the list. The client's fetch of it is served by of_down_rpclog, which emits
            // deletion conditions for both sources.
            if (uadjust)
            {
                JObject jsysrpc_log = new JObject();
                jsysrpc_log["pbroute"] = "sys_rpc_log";
                jsysrpc_log["updtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (jarry.Count > 0)
                {
                    jarry.Insert(0, jsysrpc_log);
                }
                else
                {
                    jarry.Add(jsysrpc_log);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Builds the client's parameter table as an array of {varcode, ivalue} pairs. Most values
        /// are fixed constants. A few come from set\appcfg.txt (title, subtitles, footer lines,
        /// rounding, weight barcode) or from the cached GlobalVar settings. When appcfg.txt is
        /// missing, defaults are made from the store name, and round is left at its default value.
        /// </summary>
        static string of_down_parm(string json)
        {
            string path= CurConfig.StartupPath + "\\set\\appcfg.txt";
            AppCfgInfo cfg = null;
            if (File.Exists(path))
            {
                string appcfg = File.ReadAllText(path);
                cfg = JsonConvert.DeserializeObject<AppCfgInfo>(appcfg);
            }
            else
            {
                cfg = new AppCfgInfo()
                {
                    title = GlobalVar.mStore.name,
                    subtitle = "",
                    bot1 = "欢迎光临",
                    bot2 = "",
                    bot3 = ""
                };
            }
            // Adding a new key here sends it to the client with no other change; setting a key
            // twice keeps only the last value.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic["pos_savecard_plusd"] = "1";
            dic["pos_combit_saled"] = "0";
            dic["pos_integral_to_save"] = "0";
            dic["pos_counter_by_item"] = "0";
            dic["pos_record_counter"] = "0";
            dic["pos_check_counter"] = "0";
            dic["pos_bill_modify_time"] = "0";
            dic["pos_check_shop_card"] = "0";
            dic["pos_sale_to_crd_rate"] = "0";
            dic["pos_saleamt_to_save"] = "0";
            // The two flags are inverted: printing weight quantities turns the horizontal price
            // layout off.
            if (GlobalVar.mRetailSet.isPrintWeightQty)
            {
                dic["pos_print_price_hori"] = "0";
            }
            else
            {
                dic["pos_print_price_hori"] = "1";
            }
            dic["pos_ben_m_endtime"] = "0";
            dic["pos_ben_m_begintime"] = "0";
            dic["pos_noitem_auto_add"] = "0";
            dic["pos_bank_interface"] = "普通付款";
            dic["pos_stock_code"] = GlobalVar.mStore.storeno;
            dic["pos_ticket_prt2_card"] = "0";
            dic["pos_check_voucher"] = "0";
            dic["pos_apart_by_special"] = "0";
            dic["pos_record_log"] = "0";

            //抹分规则
            string roundvalue = "0";
            // Maps the configured rounding choice to the client's step value: 0→0.5, 1→0.05, 2→0,
            // 3→0.1, 4→1. Any other value keeps "0".
            switch (cfg.round)
            {
                case 0:
                    roundvalue = "0.5";
                    break;
                case 1:
                    roundvalue = "0.05";
                    break;
                case 2:
                    roundvalue = "0";
                    break;
                case 3:
                    roundvalue = "0.1";
                    break;
                case 4:
                    roundvalue = "1";
                    break;
                default:
                    break;
            }

            dic["pos_point_deal_way"] = roundvalue;
            dic["pos_item_special_dis"] = "0";
            dic["pos_show_minprice"] = "0";
            dic["pos_qrcode_end1_text"] = "";
            dic["pos_qrcode_end2_text"] = "";
            dic["pos_qrcode_end3_text"] = "";
            dic["pos_face_search_lib"] = "0";
            dic["pos_qrcode_pre1_text"] = "";
            dic["pos_qrcode_pre2_text"] = "";
            dic["pos_qrcode_pre3_text"] = "";
            dic["pos_authorize_bycard"] = "0";
            dic["pos_item_special_cls"] = "1";
            dic["pos_input_vip_noman"] = "0";
            dic["pos_input_sav_noman"] = "0";
            dic["pos_lcsw_pay_ip"] = "0";
            dic["pos_lcsw_pay_ven"] = "0";
            dic["pos_ben_b_endtime"] = "0";
            dic["pos_ben_b_begintime"] = "0";
            dic["pos_dis_by_yprice"] = "0";
            dic["pos_ticket_prt2_san"] = "0";
            dic["pos_ben_n_endtime"] = "0";
            dic["pos_ben_n_begintime"] = "0";
            dic["pos_tip_low_iprice"] = "0";
            dic["pos_accitem_no_apart"] = "0";
            dic["pos_tip_no_stock"] = "0";
            dic["pos_sale_no_stock"] = "0";
            dic["pos_bill_no_record"] = "0";
            dic["pos_order_opend"] = "0";
            dic["pos_packet_pay_ven"] = "0";
            dic["pos_packet_pay_limit"] = "0";
            dic["pos_packet_pay_key"] = "0";
            //简速模式
            if (GlobalVar.mRetailSet.isRmbAll)
            {
                // The fast payment mode follows the retail setting isRmbAll.
                dic["pos_pay_fast_opend"] = "1";//简速模式
            }
            else
            {
                dic["pos_pay_fast_opend"] = "0";//简速模式
            }
            // roundOnlyRmb decides pos_third_realpay, which is "1" when set and "0" otherwise.
            if (cfg.roundOnlyRmb)
            {
                dic["pos_third_realpay"] = "1";
            }
            else
            {
                dic["pos_third_realpay"] = "0";
            }
            dic["pos_extra_only_more"] = "0";
            dic["pos_sale_zero_price"] = "0";



            dic["pos_ticket_prt_scrub"] = "0";
            dic["pos_ticket_prt_cargo"] = "0";
            dic["pos_prt_qrcode_opend"] = "0";
            dic["pos_prt_qrcode_data"] = "0";
            dic["pos_prt_qrcode_sum"] = "0";
            dic["pos_ticket_prt_line"] = "1";
            dic["pos_ticket_prt_comb"] = "0";
            // The three footer lines and the titles printed on tickets come from appcfg.txt, or
            // from the defaults built above.
            dic["pos_ticket_prt_end"] = cfg.bot1;
            dic["pos_ticket_prt_end2"] = cfg.bot2;
            dic["pos_ticket_prt_end3"] = cfg.bot3;
            dic["pos_ticket_prt_end4"] = "";
            dic["pos_ticket_prt_end5"] = "";
            dic["pos_prt_header"] = "11111";
            dic["pos_ticket_prt_plu"] = "6";
            dic["pos_prt_maintitle"] = cfg.title;

            dic["pos_prt_subtitle"] = cfg.subtitle;
            dic["pos_ben_r_endtime"] = "0";
            dic["pos_ben_r_begintime"] = "";
            dic["pos_ret_to_saved"] = "1";
            dic["pos_ret_open_select"] = "1";
            dic["pos_ret_sel_paytype"] = "";
            dic["pos_sale_add_qty"] = "0";

            dic["gb_pos_tally_noadd"] = "0";
            dic["pos_sale_zjm_opend"] = "1";
            dic["pos_apart_modify_num"] = "1";
            dic["pos_selfhelp_pay_ven"] = "";
            dic["pos_selfhelp_pay_key"] = "";
            dic["pos_special_no_dis"] = "";
            dic["pos_three_pay_opend"] = "";
            dic["pos_overlay_opend"] = "";
            dic["pos_set_tax_prt"] = "";
            dic["pos_tenzong_pay_app"] = "";
            dic["pos_tenzong_pay_key"] = "";
            dic["pos_tenzong_pay_ven"] = "";
            dic["pos_three_interface"] = "";
            dic["pos_rollback_by_tot"] = "";
            // The QR code text printed by the client is taken from the retail settings.
            dic["pos_qrcode_show_text"] = GlobalVar.mRetailSet.QrCode;
            dic["pos_item_vip_dis"] = "10";
            dic["pos_vip_sav_sameuse"] = "";
            dic["pos_vip_tot_show_sav"] = "";
            dic["pos_ticket_min70mm"] = "";
            dic["pos_item_price_ban"] = "";
            dic["pos_item_dis_prt_ast"] = "";
            dic["pos_record_clerk"] = "";
            dic["pos_record_ben"] = "";
            dic["pos_sale_record_ben"] = "";
            dic["pos_time_span_spec"] = "";
            dic["pos_item_price_well"] = "";
            dic["ele_precision_amt"] = "2";
            // The weight-barcode marker comes from the goods setting startbarbit, which
            // of_down_iteminfo relies on when it sends weighed goods by barcode.
            dic["ele_plu_markcode"] = GlobalVar.mGoodsSet.startbarbit;
            dic["ele_precision_weight"] = "3";
            dic["ele_preci_out_weight"] = "1";
            dic["ele_output_weight"] = "1";
            // isWeightBar switches the weight barcode layout between "1/5" and "0/5".
            if (cfg.isWeightBar)
            {
                dic["ele_plu_format"] = "1/5";
            }
            else {
                dic["ele_plu_format"] = "0/5";//plu + 修订
            }
            // The wallet flag follows the card setting changeamt.
            if (GlobalVar.mCardSet.changeamt)
            {
                dic["vip_wallet_flag"] = "1";//钱包时开
            }
            else
            {
                dic["vip_wallet_flag"] = "0";//钱包时开
            }
            dic["vip_wallet_limit_amt"] = "9999999.00";
            dic["vip_wallet_save_type"] = "2";
            dic["vip_center_opend"] = "";
            dic["vip_center_url"] = "";
            dic["vip_query_sav_psw"] = "";
            dic["vip_center_psw"] = "";
            dic["vip_center_user"] = "";
            dic["vip_sav_m1_psw"] = "";
            dic["vip_multi_type_opend"] = "";

            dic["vip_buy_limit_amt"] = "";
            dic["vip_buy_ret_rate"] = "";
            dic["vip_buy_opend"] = "0";
            dic["vip_sth_limit_amt"] = "0";
            dic["vip_sth_ret_rate"] = "0";
            dic["vip_sth_opend"] = "";
            dic["vip_buy_contain_cls"] = "1";
            dic["vip_buy_contain_spec"] = "1";

            dic["vip_acc_byitem_limit"] = "0";
            dic["vip_acc_byitem_score"] = "0";
            // The same everypoints value is the default amount per point that
            // of_down_itemvsintegral sends for categories that have no rule.
            dic["vip_acc_byamt_score"] = GlobalVar.mCardSet.everypoints.ToString();//按金额多少，积几分基本参数的内容
            dic["vip_acc_consume_type"] = "1";//积分消费规则

            dic["vip_acc_clear_begin"] = "2000-01";//清分开始年月不填时，按照老逻辑处理，如果有内容则按照，清分开始年月～清分截至年月，的按照年份进行清分

            dic["vip_payment_opend"] = "0";
            dic["vip_sale_need_psw"] = "0";
            dic["vip_prt_usenum_valid"] = "0";
            dic["vip_acc_record_amt"] = "1";

            dic["lnk_sav_mode"] = "0";
            dic["vip_sav_grain_type"] = "0";
            dic["vip_sav_ic_type"] = "0";
            dic["vip_sav_max_plusamt"] = "0";
            dic["vip_sav_lower_amt"] = "0";
            dic["vip_sav_limit_month"] = "0";
            dic["vip_sav_limit_day"] = "0";
            dic["vip_sav_plus_minus"] = "0";
            dic["vip_prt_sav_cardlsno"] = "0";
            dic["vip_plus_minus_zero"] = "0";
            dic["vip_acc_bysheet_int"] = "1";//小票积分按照小票来积还是按金额积
            dic["vip_acc_bysheet_type"] = "0";
            dic["vip_acc_multi_birth"] = "0";
            dic["vip_prt_tip_birthday"] = "0";
            dic["vip_card_grain_type"] = "0";
            dic["vip_acc_dis_type"] = "";
            dic["vip_sle4442_port"] = "";
            dic["lnk_vip_model"] = "";
            dic["vip_acc_multi_birthm"] = "";
            dic["vip_acc_multi_month"] = "";
            dic["vip_acc_spec_policy"] = "";//特价批发品记积分策略
            dic["vip_prt_vipname"] = "";
            dic["vip_sav_opend"] = "1";//储值开关...

            dic["vip_acc_specitem_pol"] = "";//商品类别积分比例，需要按逗号分隔
            dic["vip_limit_usenum_day"] = "";
            dic["vip_acc_multi_week"] = "";
            dic["vip_vipcard_footer"] = "";
            dic["vip_vipcard_header"] = "";
            dic["vip_acc_byitem_point"] = "1";//商品定义积分（100%）
            dic["vip_prt_vipcode"] = "1";//打印会员卡号
            dic["vip_show_vipcode_ast"] = "0";//脱敏显示会员信息
            dic["vip_acc_vipprice_pol"] = "1";//会员价商品积分比例
            dic["vip_acc_buyamt"] = "0";//生日当天购买金额达到了*点送积分基本参数的内容
            dic["vip_acc_buyamt_from"] = "0";//生日累计购买金额从..
            dic["vip_acc_multi_buyamt"] = "0";//生日当天购买金额达到..送*点数
            dic["vip_acc_buyamt_to"] = "0";//生日累计购买金额到..
            dic["vip_multi_price_open"] = "0";//多价格模式
            dic["vip_acc_to_amt_integ"] = "0";//抵扣多少积分
            dic["vip_acc_to_amt_money"] = "0";//抵扣多少钱
            dic["sys_customer_name"] = GlobalVar.mStore.name; //系统客户名称
            dic["item_knock_no_return"] = "0";//品单，有捹数会自动过虑掉退货行，默认为0，1为打开
            dic["pos_apart_edit_count"] = "0";//价后品可以修改数量1开0关
            dic["pos_tally_noadd"] = "0"; // gb 台账中不包含的重复产生的打印码
            dic["gb_originprice_total"] = "1";//GB 原价小计
            // Each dictionary key becomes one object; the client reads varcode as the name and
            // ivalue as a string value.
            JArray jarry = new JArray();
            foreach (string key in dic.Keys)
            {
                JObject jd = new JObject();
                jd["varcode"] = key;
                jd["ivalue"] = dic[key];
                jarry.Add(jd);
            }
            return JsonConvert.SerializeObject(jarry);
        }
        
        /// <summary>
        /// Tests a 7-character weekday mask whose index 0 is Sunday and index 6 is Saturday. It
        /// returns true when today's character is "1". For example, "0111110" is true on Monday
        /// (index 1) and false on Sunday (index 0). Null, empty or shorter masks return false.
        /// GetpySpec uses it to drop PM and TM promotions that are not active today.
        /// </summary>
        static bool IsDisWeekDay(string weekdays)
        {
            if (string.IsNullOrEmpty(weekdays))
            {
                return false;
            }
            if (weekdays.Length < 7)
            {
                return false;
            }
            int d = -1;
            // The switch gives the same number as casting DayOfWeek to int, which matches the mask
            // layout.
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    d = 0;
                    break;
                case DayOfWeek.Monday:
                    d = 1;
                    break;
                case DayOfWeek.Tuesday:
                    d = 2;
                    break;
                case DayOfWeek.Wednesday:
                    d = 3;
                    break;
                case DayOfWeek.Thursday:
                    d = 4;
                    break;
                case DayOfWeek.Friday:
                    d = 5;
                    break;
                case DayOfWeek.Saturday:
                    d = 6;
                    break;
            }
            if (weekdays.Substring(d, 1) == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends every department as {deptcode, deptname}, with no date filter.
        /// </summary>
        static string of_down_itemdept(string json)
        {
            IList<DeptInfo> list = new BaseDao().GetModelList<DeptInfo>("", "");
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject j = new JObject();
                j["deptcode"] = d.deptno;
                j["deptname"] = d.name;
                jarry.Add(j);
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Sends every combination-goods component row: the combination code, the component goods
        /// number and its quantity, with the remark and other fields empty.
        /// </summary>
        static string of_down_itemcombsplit(string json)
        {
            IList<RGoodsDetailInfo> list = new BaseDao().GetModelList<RGoodsDetailInfo>("", "");
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject jd = new JObject();
                jd["combitemcode"] = d.rgoodsno;
                jd["itemcode"] = d.goodsno;
                jd["quantity"] = d.qty;
                jd["remark"] = "";
                jd["other1"] = "";
                jd["other2"] = "";
                jd["other3"] = "";
                jarry.Add(jd);
            }
            return jarry.ToString();
        }

        /// <summary>
        /// Sends point rules per level-1 category as {itemclscode, amt, integral}. Configured
        /// category rules from the card settings come first. Then every remaining level-1 category
        /// gets the default rule: amt = everypoints and integral 1.
        /// </summary>
        static string of_down_itemvsintegral(string json)
        {
            var dbcardset = new SystemSetDao().Get("cardset");
            CardSetInfo set = new CardSetInfo();
            // A missing cardset record leaves a new CardSetInfo, so the loop below runs on its
            // default mCatPoints.
            if(dbcardset!=null)
            set = JsonConvert.DeserializeObject<CardSetInfo>(dbcardset.content);
            JArray jarry = new JArray();
            var listcat = new CategoryDao().GetModelList<CatInfo>("levels=1", "");
            IList<string> names = new List<string>();
            foreach (var cp in set.mCatPoints)
            {
                JObject jo = new JObject();
                // A rule saved without a category number gets it from the level-1 category with
                // the same id. A rule whose category is not level 1 or no longer exists is
                // skipped. The number is also written back into the rule object in memory.
                if (string.IsNullOrEmpty(cp.catno))
                {
                    var c = listcat.FirstOrDefault(p => p.catid == cp.catid);
                    if (c == null)
                    {
                        continue;
                    }
                    cp.catno = c.catno;
                }
                jo["itemclscode"] = cp.catno;
                // An amount of 0 is sent as 1 amount for 0 points, so that category earns nothing,
                // rather than sending 0 as an amount.
                if (cp.amt == 0)
                {
                    jo["amt"] = 1;
                    jo["integral"] = 0;
                }
                else
                {
                    jo["amt"] = cp.amt;
                    jo["integral"] = cp.point;
                }
                jarry.Add(jo);
                names.Add(cp.catno);
            }
            foreach (var c in listcat)
            {
                // names holds the categories already sent, so each category appears once and
                // configured rules override the default.
                if (names.FirstOrDefault(p => p == c.catno) == null)
                {
                    JObject jo = new JObject();
                    jo["itemclscode"] = c.catno;
                    jo["amt"] = GlobalVar.mCardSet.everypoints;
                    jo["integral"] = 1;
                    jarry.Add(jo);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Sends member grades changed after updtime, with many fixed values. saleway is 1 only
        /// when distype is 1. rebate carries the grade's Discount. The grade id becomes both
        /// typecode and the type that of_down_vipinfo_branch sends on each member.
        /// </summary>
        static string of_down_vipclass_branch(string json)
        {
            var jget = JObject.Parse(json);
            string mdate = jget["updtime"].ToNullString();
            IList<MemberGradeInfo> list = new BaseDao().GetModelList<FenveRex.Entities.Members.MemberGradeInfo>("mdate>'"+mdate.Replace("'", "''")+"'", "");
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject j = new JObject();
                j["typecode"] = d.GradeId.ToString();
                j["typename"] = d.Name;
                j["saleway"] = d.distype == 1 ? 1 : 0;
                j["rebate"] = d.Discount;
                j["remark"] = "";
                j["opercode"] = "1001";
                j["operdate"] = DateTime.Now.ToString("yyyy-MM-dd");
                j["accumulated"] = "0";
                j["integral"] = 0;
                j["saleamt"] = 0;
                j["other1"] = "999999";
                j["other2"] = "";
                j["other3"] = "";
                j["saved"] = "1";
                j["remark1"] = "";
                j["remark2"] = "";
                j["remark3"] = "";
                j["pricetype"] = "0";
                j["doubled"] = "0";
                j["mulitnum"] = 0;
                j["accamtfrom"] = 0;
                j["accamtto"] = 0;
                j["accintegralfrom"] = 0;
                j["accintegralto"] = 0;
                j["returnrate"] = 0;
                j["autoed"] = "0";
                j["limitamt"] = 0;
                j["salerebated"] = 0;
                jarry.Add(j);
            }
            return JsonConvert.SerializeObject(jarry);
        }
        
        /// <summary>
        /// Builds the client's deletion list as {enname, filedvalue} pairs. enname is a client
        /// table and filedvalue is a condition string naming the rows to drop. There are three
        /// sources: deleted-row records since updtime, promotion sheets listed under "dmnos", and
        /// local shortcut names from set\pypayset.txt.
        /// </summary>
        static string of_down_rpclog(string json)
        {
            var jget = JObject.Parse(json);
            JArray jarry = new JArray();
            string updtime = jget["updtime"].ToNullString();
            Log.Fixed("bls_comm","rprlog updtime:"+updtime);
            // The lower bound here is inclusive (>=), so a deletion stamped exactly at updtime is
            // sent again on the next call.
            IList<DeleteDataInfo> listdel = new BaseDao().GetModelList<DeleteDataInfo>("deltime>='"+updtime.Replace("'", "''")+"'","");
            foreach (var d in listdel)
            {
                // A deletion record without a remark carries no key, so it is skipped.
                if (!string.IsNullOrEmpty(d.remark))
                {
                    JObject jo = new JObject();
                    switch (d.tname)
                    {
                        case "hnerp_goods":
                            jo["enname"] = "sys_iteminfo";
                            // A goods remark may hold "code,num". It is split at the first comma,
                            // so "A100,6901" becomes itemnum='6901' and itemcode='A100'. A remark
                            // with no comma deletes by item code only.
                            int i = d.remark.IndexOf(",");
                            if (i < 0)
                            {
                                jo["filedvalue"] = "itemcode='" + d.remark + "'";
                            }
                            else
                            {
                                string filed = "itemnum='" + d.remark.Substring(i + 1) + "' and itemcode='" + d.remark.Substring(0, i) + "'";
                                jo["filedvalue"] = filed;
                            }
                            break;
                        case "hnerp_category":
                            jo["enname"] = "gs_item_class";
                            jo["filedvalue"] = "itemclscode='" + d.remark + "'";
                            break;
                        case "aspnet_members":
                            jo["enname"] = "tm_vip_info";
                            jo["filedvalue"] = "idcard='"+d.remark+"'";
                            break;
                        case "hnerp_operator":
                            jo["enname"] = "tm_casher";
                            jo["filedvalue"] = "cashiercode='" + d.remark + "'";
                            break;
                        case "aspnet_membergrades":
                            jo["enname"] = "tm_vip_type";
                            jo["filedvalue"] = "viptype='" + d.remark + "'";
                            break;
                        case "hnerp_retailpaymode":
                            jo["enname"] = "gs_paywayinfo";
                            jo["filedvalue"] = "payway='"+d.remark+"'";
                            break;
                        case "hnerp_barcodes":
                            jo["enname"] = "gs_itembarcode";
                            jo["filedvalue"] = "itemcode='" + d.remark + "'";
                            break;
                        // continue inside the switch moves on to the next deletion record, so
                        // unknown tables add nothing.
                        default:
                            continue;
                    }
                    jarry.Add(jo);
                }
            }
            // Each listed promotion sheet is deleted from every client promotion table. A later
            // download of tm_specitem_info and the promo tables can then add back the sheets that
            // are still active.
            SysDataInfo sys = new SysDataDao().Get("dmnos");
            if (sys != null && !string.IsNullOrEmpty(sys.content))
            {
                var dmnos = JsonConvert.DeserializeObject<List<DmNoInfo>>(sys.content);
                foreach (var d in dmnos)
                {
                    AdjustInfo aj = new AdjustDao().GetByNo<AdjustInfo>(d.no);
                    // A sheet whose adjust date is before updtime is skipped. A sheet with no
                    // adjust record is not skipped, so its client rows are still deleted.
                    if (aj != null)
                    {
                        if (aj.adate.Value.ToString("yyyy-MM-dd HH:mm:ss").CompareTo(updtime) < 0) {
                            continue;
                        }
                    }
                    // GetpySpec sends TM sheets with other3 rewritten from TM to PE, so the same
                    // rewrite is needed here for the condition to match.
                    if (d.no.StartsWith("TM"))
                    {
                        d.no = d.no.Replace("TM", "PE");
                    }
                    JObject jsysrpc_log = new JObject();
                    jsysrpc_log["enname"] = "tm_specitem_info";
                    jsysrpc_log["filedvalue"] = "other3='" + d.no+"'";
                    jarry.Add(jsysrpc_log);

                    JObject jpm_promo = new JObject();
                    jpm_promo["enname"] = "zm_pm_promo";
                    jpm_promo["filedvalue"] = "sheetcode='" + d.no + "'";
                    jarry.Add(jpm_promo);

                    JObject jmj_promo = new JObject();
                    jmj_promo["enname"] = "zm_mj_promo";
                    jmj_promo["filedvalue"] = "sheetcode='" + d.no + "'";
                    jarry.Add(jmj_promo);

                    JObject jmt_porno = new JObject();
                    jmt_porno["enname"] = "zm_mt_promo";
                    jmt_porno["filedvalue"] = "sheetcode='" + d.no + "'";
                    jarry.Add(jmt_porno);

                    // Runs after the TM rewrite, so a former TM sheet (now PE) is not in this
                    // list. The prefixes match those that of_down_promo_exclude sends.
                    switch (d.no.Substring(0, 2))
                    {
                        case "CM":
                        case "VM":
                        case "MJ":
                        case "BM":
                        case "AM":
                            JObject exjsysrpc_log1 = new JObject();
                            exjsysrpc_log1["enname"] = "tm_promo_exclude";
                            exjsysrpc_log1["filedvalue"] = "sheetcode='" + d.no + "'";
                            jarry.Add(exjsysrpc_log1);
                            break;
                        default:
                            break;
                    }

                }
            }

            // of_down_shortkey leaves out every name listed in this file, so the client's existing
            // shortcut rows with those names are deleted here.
            var listpyset = GetLocalPaySet();
            if (listpyset.Count > 0)
            {
                foreach (var l in listpyset)
                {
                    JObject jo = new JObject();
                    jo["enname"] = "tm_pos_fun";
                    jo["filedvalue"] = "funname='" + l + "'";
                    jarry.Add(jo);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Sends categories changed after updtime as a flat list: upclasscode is always empty and
        /// showed is always "1".
        /// </summary>
        static string of_down_itemclass(string json)
        {
            var jget = JObject.Parse(json);
            IList<CatInfo> list = new BaseDao().GetModelList<CatInfo>("mdate>'" + jget["updtime"].ToNullString().Replace("'", "''") + "'", "");
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject jo = new JObject();
                jo["itemclscode"] = d.catno;
                jo["classname"] = d.name;
                jo["logo"] = 0;
                jo["upclasscode"] = "";
                jo["showed"] = "1";
                jarry.Add(jo);
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Returns a one-element array with the current store's number and name; of_down_stock
        /// returns the same content.
        /// </summary>
        static string of_init_stock(string json)
        {
            JObject jbranch = new JObject();
            jbranch["branchcode"] = GlobalVar.mStore.storeno;
            jbranch["branchname"] = GlobalVar.mStore.name;
            JArray jreplace = new JArray();
            jreplace.Add(jbranch);
            return jreplace.ToString();
        }

        /// <summary>
        /// Returns, as plain text, the number of goods rows changed after updtime.
        /// </summary>
        static string of_count_iteminfo(string json)
        {
            var jget = JObject.Parse(json);
            string mdate = jget["updtime"].ToNullString();
            return new GoodsDao().GetCount("hnerp_goods","1=1 and mdate>'"+mdate.Replace("'", "''")+"'").ToString();
        }

        /// <summary>
        /// Returns, as plain text, the number of member rows changed after updtime, which the
        /// client can use to plan paged calls to of_down_vipinfo_branch.
        /// </summary>
        static string of_count_vipinfo(string json)
        {
            var jget = JObject.Parse(json);
            string mdate = jget["updtime"].ToNullString();
            return new BaseDao().GetCount("aspnet_members", "1=1 and mdate>'" + mdate.Replace("'", "''") + "'").ToString();
        }

        /// <summary>
        /// Sends one page of sale-enabled goods (isxs '1') changed at or after updtime, sorted by
        /// goods number, with pagesize rows per page. How the pages value is counted is decided by
        /// GetModelListByPage.
        /// </summary>
        static string of_down_iteminfo(string json)
        {
            var jget = JObject.Parse(json);
            // This reads updtime with ToString rather than ToNullString, so the key must be
            // present in the body.
            string strwhere = "1=1 and isxs='1' and mdate>='"+jget["updtime"].ToString().Replace("'", "''")+"'";
            var jserv = JObject.Parse(json);
            int pages = jserv["pages"].ToInt();
            IList<GoodsInfo> listgoods = new BaseDao().GetModelListByPage<GoodsInfo>(strwhere, pagesize, pages, " goodsno asc");
            IList<pyItemInfo> listpyitem = new List<pyItemInfo>();
            foreach (var goods in listgoods)
            {
                pyItemInfo item = new pyItemInfo()
                {
                    goodcls = goods.goodstype,
                    brandcode = goods.brandno,
                    plutare = "0",
                    vipprice = goods.memberprice,
                    unit = goods.saleunit,
                    mainsupcode = goods.vendorno,
                    rprice = goods.retailprice,
                    wprice = goods.saleprice,
                    spell = goods.remno,
                    itemcode = goods.goodsno,
                    disallowed = goods.isdis,
                    frontprice = goods.isdis,
                    iprice = goods.lastprice,
                    itemclscode = goods.catno,
                    itemname = goods.name,
                    itemshortname = goods.name,
                    lowerprice = 0,
                    itemnum = goods.barcode,
                    num3 = goods.isweight,
                    opercounter = goods.deptno,
                    purallowed = goods.status,
                    vipprice1 = goods.saleprice2,
                    vipprice2 = goods.saleprice3,
                    integral = goods.points,
                    accumulated = goods.ispoints.ToInt()
                };
                // A server status of "0" is sent to the client as "2"; other values pass
                // unchanged.
                if (item.purallowed == "0")
                {
                    item.purallowed = "2";
                }
                // For weighed goods the barcode and the goods number swap places. The client then
                // keys the item by barcode, the same way GetpySpec, of_select_salesheet and
                // of_get_returnsheet send weighed items.
                if (goods.isweight.ToInt() > 0)//称重目
                {
                    item.itemcode = goods.barcode;
                    item.itemnum = goods.goodsno;
                }
                listpyitem.Add(item);
            }
            return JsonConvert.SerializeObject(listpyitem);
            
        }

        /// <summary>
        /// Sends one page of up to 1000 members changed after updtime, in the client's member
        /// format. The grade id becomes type, faceno becomes cardlsno, Balance becomes resultamt
        /// and Points becomes integral. Status, use count and other2 are fixed values.
        /// </summary>
        static string of_down_vipinfo_branch(string json)
        {
            var jget = JObject.Parse(json);
            string strwhere = "1=1 and mdate>'"+jget["updtime"].ToNullString().Replace("'", "''")+"'";
            var jserv = JObject.Parse(json);
            int pages = jserv["pages"].ToInt();
            var listgrades =new BaseDao().GetModelList<MemberGradeInfo>("", "");
            IList<MemberInfo> list = new BaseDao().GetModelListByPage<MemberInfo>(strwhere, 1000, pages, "");
            IList<pyVipInfo> listsend = new List<pyVipInfo>();
            foreach (var d in list)
            {
                pyVipInfo v = new pyVipInfo()
                {
                    cardstatus = "0",
                    begindate = d.startdate.ToString("yyyy-MM-dd"),
                    enddate = d.enddate.ToString("yyyy-MM-dd"),
                    birthdate = d.BirthDate == null ? "" : d.BirthDate.Value.ToString("yyyy-MM-dd"),
                    idcard = d.cardno,
                    type = d.GradeId.ToString(),
                    tel = d.CellPhone,
                    cardlsno=d.faceno,
                    accconsumeamt = 0,
                    decintegral = 0,
                    usenum = 9999,
                    resultamt = d.Balance,
                    mobile = d.CellPhone,
                    other2 = "0000",
                    name=d.RealName,
                    idnumber=d.IdentityCard,
                    integral=d.Points
                };
                listsend.Add(v);
            }
            if (listsend.Count == 0)
            {
                return "[]";
            }
            return JsonConvert.SerializeObject(listsend);
        }

        /// <summary>
        /// Sends every operator as a cashier with a decrypted password and a 26-character grants
        /// string. Each character is one permission in a fixed order, so the order of the checks
        /// below must not change. Operator "8888" gets all ones and rebatescale 0.1. An operator
        /// without a rights record keeps all zeros and rebatescale "1".
        /// </summary>
        static string of_down_cashier(string json)
        {
            IList<OperatorInfo> list = new BaseDao().GetModelList<OperatorInfo>("", "");
            IList<CasherInfo> listsend = new List<CasherInfo>();
            IList<RightsInfo> listrights = new BaseDao().GetModelList<RightsInfo>("", "");
            foreach (var o in list)
            {
                CasherInfo jo = new CasherInfo()
                {
                    cashiername = o.name,
                    status = "1",
                    branchcode = GlobalVar.mStore.storeno,
                    cashiercode = o.operatorno,
                    grants = "0".PadRight(26, '0'),
                    num1 = "",
                    num2 = 1000,
                    other1 = "",
                    other2 = "",
                    psw = FenveRex.Core.DEncrypt.DESEncrypt.Decrypt(o.password, GlobalVar.mShop.shopkey),
                    rebatescale = "1"
                };
                if (o.operatorno == "8888")
                {
                    jo.grants = "1".PadRight(26, '1');
                    jo.rebatescale = "0.1";
                }
                else
                {

                    var ri = listrights.FirstOrDefault(p => p.opid == o.opid);
                    string grants = "";
                    if (ri != null)
                    {
                        // Operators with a rights record take their discount limit from it.
                        jo.rebatescale = ri.rightsdetail.discount.ToString();
                        //ret
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#ret") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //present
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#present") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //dis
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#dis") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //alldis
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#alldis") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //memdis 会员折
                        grants += "1";
                       
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#allclear") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //sum
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#sum") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //suspend
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#suspend") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //del
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#del") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //dis
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#dis") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //reprint
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#reprint") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //opencash
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#opencash") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //params
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#params") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //params
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#params") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //adjustprice
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#adjustprice") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //output
                        grants += "1";
                        //advdm 营销重打预览报告
                        grants += "0";
                        //re re7 del
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#reprint") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#del") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#ret") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        //dishis
                        grants += "1";
                        //modifyprice
                        grants += "1";
                        //closecash
                        grants += "1";
                        //cashreport
                        grants += "1";
                        grants += "1";
                        if (ri.rightsdetail.funcList.FirstOrDefault(p => p.func == "#sum") != null)
                        {
                            grants += "1";
                        }
                        else
                        {
                            grants += "0";
                        }
                        jo.grants = grants;
                    }
                }
                listsend.Add(jo);
            }
            return JsonConvert.SerializeObject(listsend);
        }

        /// <summary>
        /// Sends every operator as a salesperson, using the operator number and name.
        /// </summary>
        static string of_down_clerk(string json)
        {
            IList<OperatorInfo> list = new BaseDao().GetModelList<OperatorInfo>("", "");
            JArray jarry = new JArray();
            foreach (var o in list)
            {
                JObject j = new JObject();
                j["salecode"] = o.operatorno;
                j["salename"] = o.name;
                jarry.Add(j);
            }
            return JsonConvert.SerializeObject(jarry);
        }
        
        /// <summary>
        /// Sends two fixed return reasons under type RT, with codes 1 and 2.
        /// </summary>
        static string of_down_basecode(string json)
        {
            JArray ja = new JArray();
            JObject j = new JObject();
            j["typecode"] = "RT";
            j["code"] = "1";
            j["c_name"] = "正常退货";
            ja.Add(j);
            j = new JObject();
            j["typecode"] = "RT";
            j["code"] = "2";
            j["c_name"] = "误操作退货";
            ja.Add(j);
            return JsonConvert.SerializeObject(ja);
        }

        /// <summary>
        /// Same content as of_init_stock: a one-element array with the current store's number and
        /// name.
        /// </summary>
        static string of_down_stock(string json)
        {
            JObject o = new JObject();
            o["branchcode"] = GlobalVar.mStore.storeno;
            o["branchname"] = GlobalVar.mStore.name;
            return "["+JsonConvert.SerializeObject(o)+"]";
        }

        /// <summary>
        /// Always sends an empty counter list.
        /// </summary>
        static string of_down_counter(string json)
        {
            return "[]";
        }

        /// <summary>
        /// Maps a server payment mode code to the client's pay-way code. The known codes have fixed
        /// names. Any other code gets "OT" plus k while k is below 3, and k is raised by one each
        /// time; after that every other code gets "OTH". Because k is passed by ref, the caller
        /// decides where numbering starts and whether it carries over between calls. For example, k
        /// = 1 and three unmapped modes give OT1, OT2 and OTH.
        /// </summary>
        static string pyPayWay(string paymode,ref int k)
        {
            string paywayno = "";
            switch (paymode)
            {
                case "00":
                    paywayno = "CHG";
                    break;
                case "01":
                    paywayno = "RMB";
                    break;
                case "02":
                    paywayno = "CRD";
                    break;
                case "03":
                    paywayno = "SAV";
                    break;
                case "04":
                    paywayno = "SHP";
                    break;
                case "05":
                    paywayno = "WXF";
                    break;
                case "06":
                    paywayno = "ZFB";
                    break;
                case "07":
                    paywayno = "OT3";
                    break;
                case "14":
                    paywayno = "OT6";
                    break;
                case "21":
                    paywayno = "YSF";
                    break;
                case "23":
                    paywayno = "OT7";
                    break;
                case "22":
                    paywayno = "OT8";
                    break;
                default:
                    if (k < 3)
                    {
                        paywayno = "OT" + k;
                        k += 1;
                    }
                    else
                    {
                        paywayno = "OTH";
                    }
                    break;
            }
            return paywayno;
        }

        /// <summary>
        /// 读取本地PyPos快捷键
        /// </summary>
        /// <returns></returns>
        static IList<string> GetLocalPaySet()
        {
            // Reads the list of payment names from set\pypayset.txt. A missing file or unreadable
            // content gives an empty list. of_down_shortkey uses these names to leave shortcuts
            // out, and of_down_rpclog uses them to delete the same shortcuts on the client.
            try
            {
                string jfile = CurConfig.StartupPath + "\\set\\pypayset.txt";
                if (File.Exists(jfile))
                {
                    return JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(jfile));
                }
            }
            catch
            {

            }
            return new List<string>();
        }

        /// <summary>
        /// 获取快捷键
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        static string of_down_shortkey(string json)
        {
            // Builds the client's payment shortcut list. Six default shortcuts come first, paired
            // by index from the two arrays, which must keep the same length and order. Then come
            // extra entries from set\pypaymode.txt whose payed code is not one of the listed
            // standard codes. Any name listed in pypayset.txt is left out of both groups.
            string[] funcodes = new string[] { "rmb", "csc", "gwq", "cdt", "OT6", "OT3" };

            string[] funnames = new string[] { "现金", "储值付款", "购物券", "银行卡", "抖音券", "电子券" };
            var localpayset= GetLocalPaySet();
            JArray jarr = new JArray();
            //系统默认
            for (int i = 0; i < funcodes.Length; i++)
            {
                
                if (localpayset.FirstOrDefault(p => p == funnames[i]) == null)
                {
                    JObject jo = new JObject();
                    jo["funcode"] = funcodes[i];
                    jo["funname"] = funnames[i];
                    jo["udname"] = funnames[i];
                    jo["poskey"] = "";
                    jo["flag"] = "1";
                    jo["type"] = "1";
                    jo["remark"] = "";
                    jarr.Add(jo);
                }
            }
            // pypaymode.txt is written by of_down_payway, so the extra shortcuts and their funcode
            // values appear only after that route has run at least once.
            var localpaymodefile = CurConfig.StartupPath + "\\set\\pypaymode.txt";
            if (File.Exists(localpaymodefile))
            {
                var listlocalpymodeinfo = JsonConvert.DeserializeObject<List<pyPaymodeInfo>>(File.ReadAllText(localpaymodefile));
                foreach (var l in listlocalpymodeinfo)
                {
                    if (localpayset.FirstOrDefault(i => i == l.payname) == null)
                    {
                        //只要是以下之外的都是其他
                        switch (l.payed)
                        {
                            case "00":
                            case "01":
                            case "02":
                            case "03":
                            case "04":
                            case "05":
                            case "06":
                            case "07":
                            case "08":
                            case "09":
                            case "14":
                            case "21":
                            case "22":
                            case "23":
                            case "88":
                                continue;
                        }
                        JObject jo = new JObject();
                        jo["funcode"] = l.payway;
                        jo["funname"] = l.payname;
                        jo["udname"] = l.payname;
                        jo["poskey"] = "";
                        jo["flag"] = "1";
                        jo["type"] = "1";
                        jo["remark"] = "";
                        jarr.Add(jo);
                    }
                }
            }
            return JsonConvert.SerializeObject(jarr);
        }

        //获取可用付款方式
        static string of_down_payway(string json)
        {
            // Sends the payment modes as client pay-way records, ordered by payid. Modes 88 and 08
            // are skipped. When set\pypaymode.txt already has an entry for a mode, that stored
            // entry is sent instead of the newly built one. New modes are added to the stored
            // list, and the file is rewritten on every call, so the names assigned earlier stay
            // fixed.
            IList<RetailPayModeInfo> listpay = new BaseDao().GetModelList<RetailPayModeInfo>("", "payid asc");
            // k starts at 1, so unmapped modes are named OT1, OT2, then OTH, in payid order.
            int k = 1;
            // Marks the shortcut table as changed, so the client fetches of_down_shortkey again
            // after the payment list may have changed.
            UpdateDownTime("tm_pos_fun");
            //读取本地pypay配置
            string jfile = CurConfig.StartupPath + "\\set\\pypaymode.txt";
            if (File.Exists(jfile))
            {
                listpy_paymode=JsonConvert.DeserializeObject<List<pyPaymodeInfo>>(File.ReadAllText(jfile));
            }
            if (listpy_paymode == null)
            {
                listpy_paymode = new List<pyPaymodeInfo>();
            }
			List<pyPaymodeInfo> list=new List<pyPaymodeInfo>();
            foreach (var p in listpay)
            {
                var pl = listpy_paymode.FirstOrDefault(l => l.payed == p.paymode);
                if (p.paymode != "88" && p.paymode != "08")
                {
                    pyPaymodeInfo py = new pyPaymodeInfo();
                    py.payway = pyPayWay(p.paymode, ref k);
                    py.payname = p.payname;
                    py.rate = 1;
                    py.remark = p.remark;
                    py.payed = p.paymode;
                    // pl is looked up for every mode before the 88/08 filter, but it is only used
                    // for modes that pass the filter.
                    list.Add(pl ?? py);
					if (listpy_paymode.FirstOrDefault(l => l.payed == py.payed) == null)
                    {
						listpy_paymode.Add(py);
                    }
                }
            }
			File.WriteAllText(jfile, JsonConvert.SerializeObject(listpy_paymode));
            return JsonConvert.SerializeObject(list);
        }

        /// <summary>
        /// Sends each extra barcode with the goods number of its goods. Each barcode row costs one
        /// goods lookup, and barcodes whose goods are not found are skipped.
        /// </summary>
        static string of_down_barcode(string json)
        {
            IList<BarcodeInfo> list = new BaseDao().GetModelList<BarcodeInfo>("", "");
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject jo = new JObject();
                var goods = new GoodsDao().Get<GoodsInfo>(d.gid);
                if (goods != null)
                {
                    jo["itemcode"] = goods.goodsno;
                    jo["barcode"] = d.barcode;
                    jarry.Add(jo);
                }
            }
            return jarry.ToString();
        }

        /// <summary>
        /// Sends the registered POS terminals of the current store. branchcode repeats the value
        /// from the request, and posname fills both hostip and hostname.
        /// </summary>
        static string of_down_posinfo(string json)
        {
            var jget = JObject.Parse(json);

            IList<ConSetInfo> con = WhereStr.GetSingleCon("storeid", "=", GlobalVar.mStore.storeid.ToString(), "int");
            IList<PosRegisterInfo> list = ZaldaLin.DataAccess.Info.GetModelList<PosRegisterInfo>("posregister", con);
            JArray jarry = new JArray();
            foreach (var d in list)
            {
                JObject jo = new JObject();
                jo["branchcode"] = jget["branchcode"].ToNullString();
                jo["poscode"] = d.posno;
                jo["descr"] = "";
                jo["hostip"] = d.posname;
                jo["hostname"] = d.posname;
                jo["orderqty"] = 0;
                jo["operdate"] = DateTime.Now.ToString("yyyyMMdd");
                jo["amt"] = 0;
                jo["lasttime"] = "";
                jo["lastopercode"] = "";
                jo["status"] = "1";
                jo["other"] = "";
                jarry.Add(jo);
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Recomputes the signature over all posted fields with keys sorted and UTF-8 text, then
        /// compares it with the given sign by exact, case-sensitive match. Both values are written
        /// to the error log on a mismatch.
        /// </summary>
        static bool SignCheck(Dictionary<string, string> dic, string key, string sign)
        {
            string mysign = CreateSign(dic, key, "utf-8", true);
            if (mysign == sign)
            {
                return true;
            }
            Log.Error("blsapi:", "signresult:   " + mysign + "  sign source:" + sign);
            return false;
        }

        /// <summary>
        /// Returns the MD5 of the text as 32 lowercase hex characters. Each byte is padded to two
        /// digits, so 0x0a becomes "0a".
        /// </summary>
        internal static string GetMD5(string s, string _input_charset)
        {
            byte[] data = System.Text.Encoding.GetEncoding(_input_charset).GetBytes(s);
            byte[] result = new MD5CryptoServiceProvider().ComputeHash(data);
            System.Text.StringBuilder sb = new System.Text.StringBuilder(32);
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the text to sign: "key=value" pairs joined by "&amp;", skipping empty values and
        /// the keys "key_sign" and "key", in sorted order when isSort is set. "&amp;token=" plus
        /// the key is added when the key is not "". The result is its MD5 in lowercase hex. For
        /// example, {b:"2", a:"1", key_sign:"x"} with key "T", sorted, gives
        /// "a=1&amp;b=2&amp;token=T".
        /// </summary>
        internal static string CreateSign(Dictionary<string, string> paras, string key, string enc, bool isSort = false)
        {
            List<string> keys = new List<string>();
            keys.AddRange(paras.Keys);
            if (isSort)
            {
                keys.Sort();
            }
            string sb = "";
            foreach (var k in keys)
            {
                var value = paras[k];
                if (!string.IsNullOrEmpty(value) && !"key_sign".Equals(k) && !"key".Equals(k))
                {
                    if (sb.Length > 0)
                        sb += "&";
                    sb += k + "=" + value;
                }
            }

            if (!"".Equals(key))
            {
                sb += "&token=" + key;
            }

            // The logged text replaces the trailing key characters with "***", so the token is not
            // written to the log.
            FenveRex.Core.Log.Fixed("bls_comm", "sign data:" + (string.IsNullOrEmpty(key) ? sb : sb.Substring(0, sb.Length - key.Length) + "***"));
            string result = "";
            // An unknown encoding name or any hashing error gives "", which SignCheck then treats
            // as a mismatch.
            try
            {
                result = GetMD5(sb, enc);
            }
            catch (Exception e)
            {
                result = "";
            }
            if (result == null)
            {
                result = "";
            }
            return result;
        }

        //查询支付宝微信支付结果
        static string of_wzf_query(string json)
        {
            // Queries the final state of an earlier payment or refund. Posted data whose signature
            // fails gets ret 0 with a fixed message and nothing is saved. Otherwise the pending
            // record kept by of_wzf_pay is used, or a new one is built from the request, which
            // defaults to mode "wx". The record is passed to Pay.PayQuery, its status is updated
            // from the reply, and it is saved through RetailAccess.SaveWzf.
            JObject jget = JObject.Parse(json);
            FenveRex.Entities.pypos.pyWzfInfo pyWzf = JsonConvert.DeserializeObject<FenveRex.Entities.pypos.pyWzfInfo>(jget["wzfdata"].ToNullString());
            // The same wzfdata is read twice: as a typed object for the payment fields, and as a
            // flat dictionary of strings for the signature.
            var jWzf = JsonConvert.DeserializeObject<Dictionary<string, string>>(jget["wzfdata"].ToNullString());
            var singret = SignCheck(jWzf, jget["secretkey"].ToNullString(), jget["sign"].ToNullString());
            JObject jr = new JObject();
            if (!singret)
            {
                jr["ret"] = "0";
                jr["isquery"] = "0";
                jr["payway"] = "WXF";
                jr["msg"] = "sign check error";
            }
            else
            {
                var wzf = listWzf.FirstOrDefault(p => p.out_trade_no == pyWzf.out_trade_no);
                if (wzf == null)
                {
                    wzf = new WzfDataInfo()
                    {
                        id = pyWzf.wzfid.ToInt(),
                        storeid = GlobalVar.mStore.storeid,
                        scene = "bar",
                        shopid = GlobalVar.mShop.shopid,
                        status = "0",
                        total_amt = pyWzf.amt,
                        inputdate = pyWzf.paydate,
                        posno = pyWzf.poscode,
                        zfmode = "wx",
                        opid = "0",
                        authcode = pyWzf.authcode,
                        out_trade_no = pyWzf.out_trade_no,
                        retailno = pyWzf.retailno,
                        tranno = pyWzf.tranno,
                        updatedate = DateTime.Now,
                        isRefund = pyWzf.isrefund == "1",
                        flag = 0,
                        querymode = "retailno",
                        channel = GlobalVar.mStore.zfEntity.channel_wx.ToString()
                    };
                }
                jr = Pay.PayQuery(wzf, GlobalVar.mStore);
                wzf.tranno = jr["tranno"].ToNullString();
                // ret 1 means success: payway is set from the record's mode and the status becomes
                // paid or refunded. ret 0 marks failure only when isquery is 0, meaning the answer
                // is final; with isquery 1 the status is left as it was.
                switch (jr["ret"].ToInt())
                {
                    case 0:
                        if (jr["isquery"].ToInt() == 0)
                        {
                            wzf.status = wzf.isRefund ? "退款失败" : "支付失败";
                            wzf.remark = jr["msg"].ToNullString();
                        }
                        break;
                    case 1:
                        switch (wzf.zfmode)
                        {
                            case "wx":
                                jr["payway"] = "WXF";
                                break;
                            case "zfb":
                                jr["payway"] = "ZFB";
                                break;
                            case "bank":
                                jr["payway"] = "YSF";
                                break;
                        }
                        wzf.status = wzf.isRefund ? "退款成功" : "支付成功";
                        break;
                }
                // Once the answer is final, the record leaves listWzf by id. A record that was
                // built here has no stored id and is never in the list.
                if (jr["isquery"].ToInt() == 0)
                {
                    if (wzf.id > 0)
                    {
                        var oldWzf = listWzf.FirstOrDefault(p => p.id == wzf.id);
                        if (oldWzf != null)
                        {
                            listWzf.Remove(oldWzf);
                        }
                    }
                }
                RetailAccess.SaveWzf(wzf);
            }
            return jr.ToString();
        }

        //微信支付宝支付
        static string of_wzf_pay(string json)
        {
            // Starts a payment or refund for a scanned code after the same signature check as
            // of_wzf_query. The mode is chosen by the code's first digit: "2" gives zfb, "6" gives
            // bank, any other gives wx. A refund uses the stored payment's mode when one is found.
            // The record is saved whatever the result. When the answer is still pending (isquery
            // 1), the record is kept in listWzf for later queries.
            JObject jget = JObject.Parse(json);
            
            FenveRex.Entities.pypos.pyWzfInfo pyWzf = JsonConvert.DeserializeObject<FenveRex.Entities.pypos.pyWzfInfo>(jget["wzfdata"].ToNullString());
            var jWzf = JsonConvert.DeserializeObject<Dictionary<string, string>>(jget["wzfdata"].ToNullString());
            var singret = SignCheck(jWzf, jget["secretkey"].ToNullString(), jget["sign"].ToNullString());
            JObject jr = new JObject();
            if (!singret)
            {
                jr["ret"] = "0";
                jr["isquery"] = "0";
                jr["msg"] = "sign check error";
                jr["payway"] = "";
                jr["id"] = 0;
            }
            else
            {
                var wzf = new WzfDataInfo()
                {
                    storeid = GlobalVar.mStore.storeid,
                    scene = "bar",
                    shopid = GlobalVar.mShop.shopid,
                    status = pyWzf.isrefund == "0" ? "发起支付" : "发起退款",
                    total_amt = pyWzf.amt,
                    inputdate = pyWzf.paydate,
                    posno = pyWzf.poscode,
                    opid = "0",
                    authcode = pyWzf.authcode,
                    out_trade_no = pyWzf.out_trade_no,
                    retailno = pyWzf.retailno,
                    zfmode = "wx",
                    updatedate = DateTime.Now,
                    isRefund = pyWzf.isrefund == "1",
                    flag = 0,
                    querymode = "retailno",
                    channel = GlobalVar.mStore.zfEntity.channel_wx.ToString()
                };
                // The digit checks run in order and each replaces the earlier choice, so only the
                // first character of authcode matters.
                if (wzf.authcode.StartsWith("2"))
                {
                    wzf.zfmode = "zfb";
                }
                if (wzf.authcode.StartsWith("6"))
                {
                    wzf.zfmode = "bank";
                }
                if (wzf.isRefund)
                {
                    //原有相对应的支付宝+微信支付
                    var dbwzf= RetailAccess.GetWzfData(wzf.authcode, wzf.posno, "");
                    if (dbwzf != null)
                    {
                        wzf.zfmode = dbwzf.zfmode;
                    }
                    jr = Pay.Refund(wzf, GlobalVar.mStore);
                }
                else
                {
                    jr = Pay.OrderPay(wzf, GlobalVar.mStore);
                }
                switch (jr["ret"].ToInt())
                {
                    case 0:
                        if (jr["isquery"].ToInt() == 0)
                        {
                            wzf.status = wzf.isRefund ? "退款失败" : "支付失败";
                            wzf.remark = jr["msg"].ToNullString();
                        }
                        break;
                    case 1:
                        switch (wzf.zfmode)
                        {
                            case "wx":
                                jr["payway"] = "WXF";
                                break;
                            case "zfb":
                                jr["payway"] = "ZFB";
                                break;
                            case "bank":
                                jr["payway"] = "YSF";
                                break;
                        }
                        wzf.status = wzf.isRefund ? "退款成功" : "支付成功";
                        break;
                }
                wzf.tranno = jr["tranno"].ToNullString();
                var jwret = RetailAccess.SaveWzf(wzf);
                // The saved id is returned to the client and put on the record. A record is kept
                // for later queries only after a successful save, because listWzf matches entries
                // by this id.
                if (jwret["status"].ToInt() == 1)
                {
                    jr["id"] = jwret["id"].ToString();
                    wzf.id = jr["id"].ToInt();
                    if (jr["isquery"].ToInt() == 1)
                    {
                        //添加到查询中
                        var oldWzf = listWzf.FirstOrDefault(p => p.id == wzf.id);
                        if (oldWzf == null)
                        {
                            listWzf.Add(wzf);
                        }
                    }
                }

            }

            return jr.ToString();
        }

        /// <summary>
        /// 退货单关联销售的门店编码
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        static string of_get_pay_branch(string json)
        {
            // Returns the current store number as plain text for linking a return to its sale.
            return GlobalVar.mStore.storeno;
        }
        //设置促销
        static pySpecItemInfo GetpySpec(DmDataInfo dm, string dmtype, int id, string bcode, int t = 0)
        {
            
            // Turns one promotion row into the client's special-item record. It returns null when
            // the row does not apply today or has incomplete data, and also on any exception,
            // which is logged with the row. idnum is the caller's id, other3 keeps the sheet
            // number (of_down_rpclog deletes by it), and dates cover whole days. dmtype is copied
            // to specialtype; "3" builds a gift record, and t 1 to 3 picks one of a TM row's three
            // time slots.
            try
            {
                string giftflag = "";
                // giftflag depends on the grade: -1 gives "" or "%", 0 gives "%" or "*", and a
                // real grade id gives that id as text. CM, VM and BM take the second choice in
                // each pair.
                switch (dm.gradeid)
                {
                    case -1:
                        giftflag = "";
                        if (dm.pricetype == "CM" || dm.pricetype == "VM" || dm.pricetype == "BM")
                        {
                            giftflag = "%";
                        }
                        break;
                    case 0:
                        giftflag = "%";
                        if (dm.pricetype == "CM" || dm.pricetype == "VM" || dm.pricetype == "BM")
                        {
                            giftflag = "*";
                        }
                        break;
                    default:
                        giftflag = dm.gradeid.ToString();
                        break;
                }
                pySpecItemInfo py = new pySpecItemInfo()
                {
                    idnum = id,
                    begindate = dm.startdate.ToString("yyyy-MM-dd") + " 00:00:00",
                    enddate = dm.enddate.ToString("yyyy-MM-dd") + " 23:59:59",
                    specialprice = dm.nretailprice,
                    specialtype = dmtype,
                    begintime = "00:00:00",
                    endtime = "23:59:59",
                    saledqty = 0,
                    saleqty = 0,
                    week = dm.weekdays,
                    limtqty = dm.limitqty,
                    itemcode = dm.goodsno,
                    rebate = dm.discount,
                    giftqty = giftflag,
                    branchcode = bcode,
                    yprice = dm.oretailprice,
                    yprice1 = 0,
                    nprice1 = 0,
                    modifydate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    sortid = "1",
                    giftamt = "0",
                    giftbegindate = "",
                    giftenddate = "",
                    giftitemcode = "",
                    onlineflag = "0",
                    onlinetype = "1",
                    other1 = "0",
                    other2 = "",
                    other3 = dm.adjustno
                };

                // A mask of all zeros means the promotion runs on days of the month. other1
                // becomes "1", and other2 becomes a 31-character mask with '1' at each listed day.
                // For example, monthdays "1,15," sets positions 0 and 14. Empty pieces are
                // skipped, and a day outside 1 to 31 throws and makes the whole record null.
                if (dm.weekdays == "0000000")
                {
                    py.other1 = "1";
                    py.other2 = "0".PadLeft(31, '0');
                    var cs = py.other2.ToCharArray();
                    var days = dm.monthdays.Split(',');
                    foreach (var d in days)
                    {
                        if (d == "")
                        {
                            continue;
                        }
                        cs[d.ToInt() - 1] = '1';
                    }
                    py.other2 = new string(cs);
                }



                int gid = dm.gid;
                GoodsInfo goods = null;
                // The goods record is loaded only for these price types. It is needed for weighed
                // goods, which use the barcode as item code, and for TM prices based on the list
                // price.
                switch (dm.pricetype)
                {
                    case "DM":
                    case "MM":
                    case "QM":
                    case "TM":
                    case "PM":
                    case "ZH":
                    case "OM":
                        goods = new GoodsDao().Get<GoodsInfo>(gid);
                        break;
                }

                if (goods != null && goods.isweight.ToInt() > 0)//称重目
                {
                    py.itemcode = goods.barcode;
                }
                // A gift record gives the item itself as the gift, one free per one sold, over the
                // same dates. For PM the block below then replaces the gift list, the quantities
                // and the required count.
                if (dmtype == "3")
                {
                    py.giftbegindate = py.begindate;
                    py.giftenddate = py.enddate;
                    py.giftitemcode = py.itemcode;
                    py.saleqty = 1;
                    py.giftqty = "1";
                }
                // PM rows are sent only on days whose weekday flag is set. discontent holds a JSON
                // list of gift goods, sent as slash-terminated lists: gifts A x1 and B x2 give
                // "A/B/" and "1/2/". Gifts whose goods are missing are dropped. saledqty takes the
                // buy quantity.
                if (dm.pricetype == "PM")
                {
                    //必须进行星期判断
                    if (!IsDisWeekDay(dm.weekdays))
                    {
                        return null;
                    }
                    string giftitemcode = "";
                    string giftqty = "";
                    var gifts = JsonConvert.DeserializeObject<List<FenveRex.Entities.PresentGoodsInfo>>(dm.discontent);
                    if (gifts != null && gifts.Count > 0)
                    {
                        foreach (var g in gifts)
                        {
                            var goodsgif = new GoodsDao().Get<GoodsInfo>(g.gid);
                            if (goodsgif != null)
                            {
                                giftitemcode += goodsgif.goodsno + "/";
                                giftqty += g.qty + "/";
                            }
                        }
                    }
                    py.giftitemcode = giftitemcode;
                    py.saledqty = dm.buyqty;
                    py.giftqty = giftqty;
                }
                // TM rows are sent only on active weekdays and only for existing goods. discontent
                // holds up to three groups of begin;end;value separated by ';', and t picks group
                // 1, 2 or 3. A value is a price when trandistype is 0, otherwise a rate applied to
                // the list price. For example, "08:00:00;10:00:00;0.8" with list price 12.50,
                // trandistype 1 and t 1 gives 10.00 from 08:00 to 10:00.
                if (dm.pricetype == "TM")
                {
                    //必须进行星期判断
                    if (!IsDisWeekDay(dm.weekdays))
                    {
                        return null;
                    }
                    if (goods == null)
                    {
                        return null;
                    }
                    //terminaldate 特价时间1,特价时间2,特价时间3
                    //折扣方式0为按原价的%,1按指定的售价
                    
                    var str_dis = dm.discontent.Split(';');
                    // Each slot needs all three of its parts; a shorter discontent returns null
                    // for that slot only, and the caller skips it.
                    if (t == 1)
                    {
                        if (str_dis.Length <= 2)
                        {
                            return null;
                        }
                        py.begintime = str_dis[0];
                        py.endtime = str_dis[1];
                        if (dm.trandistype == 0)
                        {
                            py.specialprice = str_dis[2].ToDecimal();
                        }
                        else
                        {
                            py.specialprice = Math.Round(goods.retailprice * str_dis[2].ToDecimal(), 2);
                        }
                    }
                    if (t == 2)
                    {
                        if (str_dis.Length <= 5)
                        {
                            return null;
                        }
                        py.begintime = str_dis[3];
                        py.endtime = str_dis[4];
                        if (dm.trandistype == 0)
                        {
                            py.specialprice = str_dis[5].ToDecimal();
                        }
                        else
                        {
                            py.specialprice = Math.Round(goods.retailprice * str_dis[5].ToDecimal(), 2);
                        }
                    }
                    if (t == 3)
                    {
                        if (str_dis.Length <= 8)
                        {
                            return null;
                        }
                        py.begintime = str_dis[6];
                        py.endtime = str_dis[7];
                        if (dm.trandistype == 0)
                        {
                            py.specialprice = str_dis[8].ToDecimal();
                        }
                        else
                        {
                            py.specialprice = Math.Round(goods.retailprice * str_dis[8].ToDecimal(), 2);
                        }
                    }
                    // The sheet number is sent with PE in place of TM. of_down_rpclog applies the
                    // same change so its delete conditions match.
                    py.other3 = py.other3.Replace("TM", "PE");
                }
                return py;
            }
            catch(Exception e1)
            {
                Log.Error("GetpySpec","dmdatainfo:"+JsonConvert.SerializeObject(dm)+"\r\n"+e1.Message+e1.StackTrace);
                return null;
            }
        }

        //满减排除商品
        static string of_down_promo_exclude(string json)
        {
            // Sends the goods of CM, VM and BM sheets whose detail row has curqty 1, plus every
            // goods row of MJ and AM sheets, as {sheetcode, itemcode}. of_down_rpclog deletes
            // these by sheet number for the same prefixes.
            var listd = new AdjustDetailDao().GetModelList<AdjustDetailInfo>("(curqty=1 and  substr(adjustno,1,2) in ('CM','VM','BM')) or substr(adjustno,1,2) in ('MJ','AM') ", "");
            JArray jarry = new JArray();
            foreach (var d in listd)
            {
                JObject jo = new JObject();
                jo["sheetcode"] = d.adjustno;
                jo["itemcode"] = d.goodsno;
                jarry.Add(jo);
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Collects every current special-price record for the client. Each promotion type gets a
        /// client type code: DM "0", MM "2", zero-price OM "3", PM "3", TM "0" (one record per time
        /// slot), CM "6", BM "5" and VM "Z". The branch code comes from the request. Rows that
        /// GetpySpec rejects are dropped at the end.
        /// </summary>
        static string of_down_specitem_branchcode(string json)
        {
            var jget = JObject.Parse(json);
            IList<DmDataInfo> listdm = new DMDataDao().GetModelList("DM", -1, DateTime.Now);
            IList<pySpecItemInfo> list = new List<pySpecItemInfo>();
            string bcode = jget["branchcode"].ToNullString();
            foreach (var l in listdm)
            {
                list.Add(GetpySpec(l, "0", l.rowno, bcode));
            }
            //满赠赠品只能通过140的GIF数据实现
            IList<DmDataInfo> listmmproduct = new DMDataDao().GetModelList("MM", -1000, DateTime.Now);
            foreach (var l in listmmproduct)
            {
                list.Add(GetpySpec(l, "2", l.rowno, bcode));
            }
            IList<DmDataInfo> listo = new DMDataDao().GetModelList("OM", -1000, DateTime.Now);
            // Only zero-price OM rows are sent here, as gift records. of_down_pm_promo sends the
            // OM rows with a price.
            listo = listo.Where(p => p.nretailprice == 0).ToList();
            foreach (var l in listo)
            {
                list.Add(GetpySpec(l, "3", l.rowno, bcode));
            }
            //PM赠
            IList<DmDataInfo> listpm = new DMDataDao().GetModelList("PM", -1000, DateTime.Now);
            foreach (var l in listpm)
            {
                list.Add(GetpySpec(l, "3", l.rowno, bcode));
            }
            //时段特价
            IList<DmDataInfo> listtm = new DMDataDao().GetModelList("TM", -1000, DateTime.Now);
            foreach (var l in listtm)
            {
                // One TM row can give up to three records. The first keeps rowno as idnum and the
                // others take rowno+8000 and rowno+8001, so the slots get separate ids.
                var c1 = GetpySpec(l, "0", l.rowno, bcode,1);
                if (c1 != null)
                {
                    list.Add(c1);
                }
                var c2 = GetpySpec(l, "0", l.rowno + 8000, bcode, 2);
                if (c2 != null)
                {
                    list.Add(c2);
                }
                var c3 = GetpySpec(l, "0", l.rowno + 8001, bcode, 3);
                if (c3 != null)
                {
                    list.Add(c3);
                }
            }

            //CM
            IList<DmDataInfo> listcm = new DMDataDao().GetModelList("CM", -1000, DateTime.Now);
            foreach (var l in listcm)
            {
                list.Add(GetpySpec(l, "6", l.rowno, bcode));
            }
            //BM
            IList<DmDataInfo> listbm = new DMDataDao().GetModelList("BM", -1000, DateTime.Now);
            foreach (var l in listbm)
            {
                list.Add(GetpySpec(l, "5", l.rowno, bcode));
            }
            //VM
            IList<DmDataInfo> listvm = new DMDataDao().GetModelList("VM", -1000, DateTime.Now);
            foreach (var l in listvm)
            {
                list.Add(GetpySpec(l, "Z", l.rowno, bcode));
            }
            // An entry that GetpySpec leaves out (null) is not sent.
            return JsonConvert.SerializeObject(list.Where(p => p != null));
        }

        /// <summary>
        /// Sends full-minus (MJ) sheets that are active today. A sheet reaches the client when the
        /// weekday mask has "1" at position DayOfWeek+1, counted from 1 and starting with Sunday.
        /// For example, Wednesday is 3, so the fourth character is read. totalamt carries the
        /// sheet's threshold amount tranamt, and subamt the amount taken off.
        /// </summary>
        static string of_down_fullminus(string json)
        {
            JArray jarry = new JArray();
            DateTime dt = DateTime.Today;
            int d = (int)dt.DayOfWeek + 1;
            var listm = new BaseDao().GetModelList<AdjustInfo>("pricetype='MJ' and substr(weekdays," + d + ",1)='1'", "");
            string adjustids = "";
            if (listm != null && listm.Count > 0)
            {
                foreach (var m in listm)
                {
                    adjustids += m.adjustno + ",";
                    JObject jfull = new JObject();
                    jfull["sheetcode"] = m.adjustno;
                    jfull["promoname"] = "MJ";
                    jfull["branchcode"] = GlobalVar.mStore.storeno;
                    jfull["sheettype"] = "0";
                    jfull["iscircle"] = "0";
                    jfull["fixcode"] = "";
                    jfull["fixname"] = "";
                    jfull["totalamt"] = m.tranamt;
                    jfull["subamt"] = m.subamt;
                    jfull["begindate"] = m.startdate;
                    jfull["enddate"] = m.enddate;
                    jfull["opercode"] = m.opid;
                    jfull["operdate"] = m.inputdate.ToString("yyyy-MM-dd");
                    jfull["audited"] = "1";
                    jfull["auditeman"] = "1001";
                    jfull["updtime"] = "";
                    jarry.Add(jfull);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Always sends an empty gift list; of_down_specitem_branchcode sends gift records instead.
        /// </summary>
        static string of_down_gif_info(string json)
        {
            return "[]";
        }

        /// <summary>
        /// Sends today's OM rows that have a nonzero new price as client promotions. The old price
        /// goes in px1 and rprice, the new price in px2. viptype comes from the grade: -1 gives
        /// "0", 0 gives "1", any other value gives the grade id. Zero-price OM rows are left to
        /// of_down_specitem_branchcode as gift records.
        /// </summary>
        static string of_down_pm_promo(string json)
        {
            var jget = JObject.Parse(json);

            IList<DmDataInfo> listdm = new DMDataDao().GetModelList("OM", -1, DateTime.Today);
            JArray jarry = new JArray();
            if (listdm != null && listdm.Count > 0)
            {
                string adjustno = "";
                foreach (var l in listdm)
                {
                    if (l.nretailprice == 0)
                    {
                        continue;
                    }
                    adjustno += l.adjustno + ",";
                    JObject jpm = new JObject();
                    jpm["sheetcode"] = l.adjustno;
                    jpm["promoname"] = "OM";
                    jpm["branchcode"] = jget["branchcode"].ToNullString();
                    jpm["audited"] = "1";
                    switch (l.gradeid)
                    {
                        case -1:
                            jpm["viptype"] = "0";
                            break;
                        case 0:
                            jpm["viptype"] = "1";
                            break;
                        default:
                            jpm["viptype"] = l.gradeid.ToString();
                            break;
                    }
                    //"jttype":1,不设促销类型默认1为一般促销
                    jpm["jttype"] = "1";
                    jpm["px1"] = l.oretailprice;
                    jpm["px2"] = l.nretailprice;
                    jpm["px3"] = 0;
                    jpm["px4"] = 0;
                    jpm["px5"] = 0;
                    jpm["px6"] = 0;
                    jpm["px7"] = 0;
                    jpm["px8"] = 0;
                    jpm["itemcode"] = l.goodsno;
                    jpm["iscircle"] = "1";//促销方式 1 条码法
                    jpm["auditeman"] = "01";
                    jpm["opercode"] = "01";
                    jpm["operdate"] = l.startdate.ToString("yyyy-MM-dd");
                    jpm["rprice"] = l.oretailprice;
                    jpm["begindate"] = l.startdate.ToString("yyyy-MM-dd") + " 00:00:00";
                    // The end date carries "00:00:00" here, while begintime and endtime span the
                    // whole day.
                    jpm["enddate"] = l.enddate.ToString("yyyy-MM-dd") + " 00:00:00";
                    jpm["begintime"] = "00:00:00";
                    jpm["endtime"] = "23:59:59";
                    jarry.Add(jpm);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }

        /// <summary>
        /// Sends quantity-tier (QM) promotions and today's ZH bundle sheets for all grades. A QM
        /// row's discontent holds up to three qty;value pairs, and each pair becomes its own
        /// record. When trandistype is 0 the rebate is value times qty and rebatetype is "1";
        /// otherwise the rebate is the value and rebatetype is "0". For example, "2;4.5;3;4" with
        /// trandistype 0 gives qty 2 rebate 9 and qty 3 rebate 12.
        /// </summary>
        static string of_down_mt_promo(string json)
        {
            IList<DmDataInfo> listdm = new DMDataDao().GetModelList("QM", -1, DateTime.Today);
            JArray jarry = new JArray();
            string adjustids = "";
            foreach (var l in listdm)
            {
                adjustids += l.adjustno + ",";
                JObject jo = new JObject();
                jo["sheetcode"] = l.adjustno;
                jo["promoname"] = "QM";
                jo["branchcode"] = GlobalVar.mStore.storeno;
                // The item code is wrapped in commas, the same comma-wrapped form the ZH records
                // use for their goods list.
                jo["fixname"] = "," + l.goodsno + ",";
                jo["audited"] = "1";
                jo["iscircle"] = "0";
                jo["auditeman"] = "01";
                jo["opercode"] = "01";
                jo["overed"] = "0";
                jo["operdate"] = l.startdate.ToString("yyyy-MM-dd");
                jo["rebatetype"] = l.trandistype == 0 ? "1" : "0";
                jo["begindate"] = l.startdate.ToString("yyyy-MM-dd") + " 00:00:00";
                jo["enddate"] = l.enddate.ToString("yyyy-MM-dd") + " 00:00:00";
                var rebatelist = l.discontent.Split(';');
                decimal[] rebates = new decimal[3];
                if (rebatelist.Length > 1)
                {
                    rebates[0] = rebatelist[0].ToDecimal();
                    jo["totalqty"] = rebatelist[0].ToDecimal();
                    if (l.trandistype == 0)
                    {
                        jo["rebate"] = rebatelist[1].ToDecimal() * rebatelist[0].ToDecimal();
                    }
                    else
                    {
                        jo["rebate"] = rebatelist[1].ToDecimal();
                    }
                }
                // The first tier is added before it is cloned, so later tiers are copies and do
                // not change it. A discontent with fewer than two parts still adds one record,
                // without totalqty or rebate.
                jarry.Add(jo);
                if (rebatelist.Length > 3)
                {
                    jo = (JObject)jo.DeepClone();
                    rebates[1] = rebatelist[2].ToDecimal();
                    jo["totalqty"] = rebatelist[2].ToDecimal();
                    if (l.trandistype == 0)
                    {
                        jo["rebate"] = rebatelist[3].ToDecimal() * rebatelist[2].ToDecimal();
                    }
                    else
                    {
                        jo["rebate"] = rebatelist[3].ToDecimal();
                    }
                    jarry.Add(jo);
                }
                if (rebatelist.Length > 5)
                {
                    jo = (JObject)jo.DeepClone();
                    rebates[2]= rebatelist[4].ToDecimal();
                    jo["totalqty"] = rebatelist[4].ToDecimal();
                    if (l.trandistype == 0)
                    {
                        jo["rebate"] = rebatelist[5].ToDecimal() * rebatelist[4].ToDecimal();
                    }
                    else
                    {
                        jo["rebate"] = rebatelist[5].ToDecimal();
                    }
                    jarry.Add(jo);
                }
            }
            int d = (int)DateTime.Today.DayOfWeek + 1;
            // ZH sheets use the same 1-based weekday test as of_down_fullminus. Each sheet sends
            // all its goods as one comma-wrapped list, such as ",A,B,", with tranamt as totalqty
            // and discount as rebate.
            var listz = new BaseDao().GetModelList<AdjustInfo>("pricetype='ZH' and gradeid=-1 and substr(weekdays," + d + ",1)='1'", "");
            if (listz != null && listz.Count > 0)
            {
                foreach (var z in listz)
                {
                    adjustids += z.adjustno + ",";
                    string filter = " adjustid=" + z.adjustid;
                    var listd = new AdjustDetailDao().GetModelList<AdjustDetailInfo>(filter, "");
                    string gfix = ",";
                    foreach (var d2 in listd)
                    {
                        gfix += d2.goodsno + ",";
                    }
                    JObject jzhe = new JObject();
                    jzhe["sheetcode"] = z.adjustno;
                    jzhe["promoname"] = "ZH";
                    jzhe["branchcode"] = GlobalVar.mStore.storeno;
                    jzhe["fixname"] = gfix;
                    jzhe["audited"] = "1";
                    jzhe["auditeman"] = "01";
                    jzhe["opercode"] = "01";
                    jzhe["iscircle"] = "1";
                    jzhe["overed"] = "0";
                    jzhe["operdate"] = z.startdate;
                    jzhe["rebatetype"] = "0";
                    jzhe["begindate"] = z.startdate + " 00:00:00";
                    jzhe["enddate"] = z.enddate + " 00:00:00";
                    jzhe["totalqty"] = z.tranamt;
                    jzhe["rebate"] = z.discount;
                    jarry.Add(jzhe);
                }
            }
            return JsonConvert.SerializeObject(jarry);
        }
                
        /// <summary>
        /// Credits a returned amount back to a stored-value card. The balance record has Expenses =
        /// -amt and Balance = old balance + amt, so a balance of 50 and amt 20 give -20 and 70. The
        /// reply code stays 200 with no data when the card is not found. A failed save gives code
        /// 400 with the server error and echoes the amount; a successful one gives the new balance.
        /// </summary>
        static string of_shopcard_return_v333(string json)
        {
            var jget = JObject.Parse(json);
            string cardno = jget["code"].ToNullString();
            decimal amt = jget["amt"].ToDecimal();
            string re_no = jget["idnum"].ToNullString();
            string onlineno = jget["onlinesheetcode"].ToNullString();
            string vouchcode = jget["vouchcode"].ToNullString();
            if (!string.IsNullOrEmpty(vouchcode))
            {
                IList<ConSetInfo> chk = WhereStr.GetSingleCon("receiptno", "=", vouchcode, "string");
                chk.Add(WhereStr.GetSingleCon("storeid", "=", GlobalVar.mStore.storeid.ToString(), "int")[0]);
                MemCard.GetModelList<BalanceDetailInfo>("balancedetail", chk); 
            }
            // Lookups in the card handlers go by the card number field; the third argument is
            // passed as 0 each time.
            MemberInfo mem = MemCard.GetCard(cardno, "cardno", 0);
            JObject jret = new JObject();
            jret["code"] = 200;
            jret["msg"] ="成功";
            jret["total"] = 0;
            jret["amount"] = 0;
            if (mem != null)
            {
                BalanceDetailInfo info = new BalanceDetailInfo()
                {
                    opid = 0,
                    Expenses = -amt,
                    Balance = mem.Balance + amt,
                    shopid = GlobalVar.mShop.shopid,
                    storeid = GlobalVar.mStore.storeid,
                    storeno = GlobalVar.mStore.storeno,
                    cardno = cardno,
                    Income = 0,
                    posno =  "00",
                    presentamt = 0,
                    receiptno = re_no,
                    TradeDate = DateTime.Now,
                    TradeType = TradeTypes.退货,
                    UserId = mem.UserId,
                    UserName = mem.UserName,
                    giftid = 0,
                    InpourId = "",
                    paymode = ""
                };
                IList<BalanceDetailInfo> l=new List<BalanceDetailInfo>();
                l.Add(info);
                bool ok = MemCard.SaveRetailBalance(l);
                JObject jd = new JObject();
                jd["idcard"]=info.cardno;
                jd["name"]=mem.RealName;
                jd["tel"]=mem.CellPhone;
                if (!ok)
                {
                    jret["code"] = 400;
                    jret["msg"] = ServerHttp.ErrMsg;
                    jd["resultamt"]=mem.Balance;                    
                    jd["amt"]=amt;
                    jd["onlinesheetcode"]=re_no;
                }
                else
                {
                    jd["cardlsno"]= info.cardno;
                    jd["resultamt"] = mem.Balance + amt;
                    jd["activityamt"]= 0;
                }
                jret["data"] = jd;
            }
            return jret.ToString();
        }

        /// <summary>
        /// Writes the same card credit as of_shopcard_return_v333 but replies with a one-element
        /// array of {amt, onlinesheetcode}. amt is set to 0 only when the save fails. An unknown
        /// card leaves amt at the requested value and writes nothing.
        /// </summary>
        static string of_shopcard_return(string json)
        {
            var jget = JObject.Parse(json);
            string cardno = jget["code"].ToNullString();
            decimal amt = jget["amt"].ToDecimal();
            string re_no = jget["idnum"].ToNullString();
            string onlineno = jget["onlinesheetcode"].ToNullString();
            MemberInfo mem = MemCard.GetCard(cardno, "cardno", 0);
            JObject jd = new JObject();
            jd["amt"] = amt;
            jd["onlinesheetcode"] = onlineno;
            if (mem != null)
            {
                BalanceDetailInfo info = new BalanceDetailInfo()
                {
                    opid = 0,
                    Expenses = -amt,
                    Balance = mem.Balance + amt,
                    shopid = GlobalVar.mShop.shopid,
                    storeid = GlobalVar.mStore.storeid,
                    storeno = GlobalVar.mStore.storeno,
                    cardno = cardno,
                    Income = 0,
                    posno = "00",
                    presentamt = 0,
                    receiptno = re_no,
                    TradeDate = DateTime.Now,
                    TradeType = TradeTypes.退货,
                    UserId = mem.UserId,
                    UserName = mem.UserName,
                    giftid = 0,
                    InpourId = "",
                    paymode = ""
                };
                IList<BalanceDetailInfo> l = new List<BalanceDetailInfo>();
                l.Add(info);
                bool ok = MemCard.SaveRetailBalance(l);
                if (!ok)
                {
                    jd["amt"] = 0;
                }
            }
            return "[" + jd.ToString() + "]";
        }

        /// <summary>
        /// Pays from a stored-value card. The charge is capped at the current balance, and the
        /// record saves the charge as Expenses and the rest as the new Balance. For example, a
        /// balance of 30 against amt 50 charges 30 and leaves 0. A success returns the charged
        /// amount as yamt and the new balance as resultamt. An empty code, a missing card or a
        /// failed save keep code 400.
        /// </summary>
        static string of_shopcard_cav(string json)
        {
            var jget = JObject.Parse(json);
            decimal amt = jget["amt"].ToDecimal();
            string code = jget["code"].ToNullString();
            string idnum = jget["idnum"].ToNullString();
            decimal ret_o_amt = 0;
            decimal ret_c_amt = 0;
            JObject jo = new JObject();
            jo["code"] = 400;
            jo["msg"] = "";
            jo["total"] = 0;
            jo["amount"] = 0;
            jo["data"] = 0;
            if (code != "")
            {
                var mem = MemCard.GetCard(code, "cardno", 0);
                if (mem != null)
                {
                    ret_o_amt = mem.Balance;
                    if (ret_o_amt > amt)
                    {
                        ret_c_amt = amt;
                    }
                    else
                    {
                        ret_c_amt = ret_o_amt;
                    }
                    BalanceDetailInfo info = new BalanceDetailInfo()
                    {
                        opid = 0,
                        Expenses = ret_c_amt,
                        Balance = ret_o_amt - ret_c_amt,
                        shopid = GlobalVar.mShop.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        storeno = GlobalVar.mStore.storeno,
                        cardno = code,
                        Income = 0,
                        posno = "00",
                        presentamt = 0,
                        receiptno = idnum,
                        TradeDate = DateTime.Now,
                        TradeType = TradeTypes.退货,
                        UserId = mem.UserId,
                        UserName = mem.UserName,
                        giftid = 0,
                        InpourId = "",
                        paymode = ""
                    };
                    IList<BalanceDetailInfo> l = new List<BalanceDetailInfo>();
                    l.Add(info);
                    bool ok = MemCard.SaveRetailBalance(l);
                    if (ok)
                    {
                        jo["code"] = 200;
                        jo["msg"] = "成功";
                        jo["total"] = 1;
                        jo["amount"] = 1;
                        JObject jd = new JObject();
                        jd["yamt"] = ret_c_amt;
                        jd["hamt"] = 0;
                        jd["resultamt"] = info.Balance;
                        jd["resulthamt"] = 0;
                        jo["data"] = jd;
                    }
                    else
                    {
                        jo["msg"] = ServerHttp.ErrMsg;
                    }
                }
            }
            return jo.ToString();
        }
        
        /// <summary>
        /// Returns a card balance in a coded character form rather than as a number. The balance
        /// times 10000 is written as a whole-number string, read from its last digit to its first,
        /// and each character is shifted by (len-n-3)*2. For example, a balance of 1.5 gives
        /// "15000", then "4203-". An unknown card or an empty idcard encodes 0.
        /// </summary>
        static string of_get_resultamt(string json)
        {
            var jget = JObject.Parse(json);
            string cardno = jget["idcard"].ToNullString();
            decimal retvalue = 0;
            if (cardno != "")
            {
                var mem = MemCard.GetCard(cardno, "cardno", 0);
                if (mem != null)
                {
                    retvalue = mem.Balance;
                }
            }
            retvalue = retvalue * 10000;
            int len = retvalue.ToString("f0").Length;
            string nums = retvalue.ToString("f0");
            char[] cs = nums.ToCharArray();
            string newresult = "";
            for (int n = 0; n < len; n++)
            {
                char c = (char)(cs[len - n - 1] + (len - n - 3) * 2);
                newresult += c;
            }
            return newresult;
        }

        /// <summary>
        /// Opens a new member card from the POS. It fails when the card number already exists. The
        /// grade comes from the posted type, or the first grade in the list when the type does not
        /// match. Dates are parsed from begindate and enddate, and most other fields are fixed
        /// defaults with a zero balance. After a successful save it queues a "memcard" download and
        /// replies with the same card fields as of_get_cardinfo.
        /// </summary>
        static string of_set_cardinfo(string json)
        {
            //idcard:vip card(IC卡号)
            var jget = JObject.Parse(json);
            string cardno = jget["idcard"].ToNullString();
            var mem = MemCard.GetCard(cardno, "cardno", 0);
            Dictionary<string, object> jr = new Dictionary<string, object>();

            jr["code"] = "400";
            jr["msg"] = "失败";
            jr["data"] = "";
            if (mem != null)
            {
                jr["code"] = "400";
                jr["msg"] = "卡号:" + cardno + "已经存在";
            }
            else
            {
                //判断type是否在卡类里面
                var grades = new BaseDao().GetModelList<MemberGradeInfo>("", "");
                var grade = grades.FirstOrDefault(p => p.GradeId == jget["type"].ToInt());
                if (grade == null)
                {
                    grade = grades[0];
                }
                mem = new MemberInfo()
                {
                    cardno = cardno,
                    UserId = 0,
                    UserName = cardno,
                    CellPhone = jget["tel"].ToNullString(),
                    GradeId = grade.GradeId,
                    Gender = Gender.Secrecy,
                    shopid = GlobalVar.mShop.shopid,
                    storeid = GlobalVar.mStore.storeid,
                    storeno = GlobalVar.mStore.storeno,
                    startdate = DateTime.Parse(jget["begindate"].ToNullString()),
                    enddate = DateTime.Parse(jget["enddate"].ToNullString()),
                    status = 1,
                    faceno = cardno,
                    Password = "0000",

                    ReferralUserId = 0,
                    RealName = "",
                    damt = 0,
                    discount = grade.Discount,
                    distype = grade.distype,
                    Balance = 0,
                    Points = 0,
                    mdate = DateTime.Now,
                    CreateDate = DateTime.Now,
                    opid = 0,
                    isplus = "0",
                    plusdate = "2000-01-01",
                    IsLogined = false,
                    IsQuickLogin = false,
                    ShoppingGuiderId = 0,
                    RegionId = 0,
                    RegisteredSource = 1,
                    TopRegionId = 0

                };
                int online_sheet_id = 0;
                if (MemCard.SaveCard(mem, out online_sheet_id))
                {

                    // The download request is queued only after the save succeeds, so the new card
                    // reaches other local data through the normal download path.
                    DownData.downQueue.Enqueue("memcard");
                    DownData.ReqeuestDown();
                    jr["code"] = 200;
                    jr["msg"] = "成功";
                    var data = new
                    {
                        cardstatus = mem.status,
                        begindate = mem.startdate.ToString("yyyy-MM-dd"),
                        enddate = mem.enddate.ToString("yyyy-MM-dd"),
                        birthdate = mem.BirthDate == null ? "" : mem.BirthDate.Value.ToString("yyyy-MM-dd"),
                        idcard = mem.cardno,
                        type = mem.GradeId.ToString(),
                        tel = mem.CellPhone,
                        mobile = mem.CellPhone,
                        cardlsno = mem.faceno,
                        accconsumeamt = 0m,
                        integral = 0,
                        usenum = 9999,
                        cardtypes = "1",
                        cardtypesname = "会员卡",
                        discount = mem.discount.ToString(),
                        smoney = "1",
                        sex = mem.Gender == Gender.Male ? "男" : "女",
                        vipemail = "",
                        decintegral = 0,
                        kickbacked = mem.distype == 1 ? "1" : "0",
                        onlinesheetcode = 0,
                        isconsume = 0,
                        issale = 0,
                        isreturn = 1,
                        iscancel = 0,
                        isvery = 1,
                        resultamt = mem.Balance,
                        other2 = "0000",
                        name = mem.RealName,
                        idnumber = mem.IdentityCard,
                        cardpoins = mem.Points
                    };
                    jr["data"] = data;
                }
            }
            return JsonConvert.SerializeObject(jr);
        }


        /// <summary>
        /// Returns one card's details in the client's card format, with code 200, or code 400 and a
        /// not-found message when the card number is unknown. Several fields are fixed values. Any
        /// gender other than Male is sent as the second label.
        /// </summary>
        static string of_get_cardinfo(string json)
        {
            //of_get_cardinfo
            var jget = JObject.Parse(json);
            string code = jget["code"].ToNullString();
            var mem = MemCard.GetCard(code, "cardno", 0);
            Dictionary<string, object> jr = new Dictionary<string, object>();
            if (mem != null)
            {
                var data = new
                {

                    cardstatus = mem.status,
                    begindate = mem.startdate.ToString("yyyy-MM-dd"),
                    enddate = mem.enddate.ToString("yyyy-MM-dd"),
                    birthdate = mem.BirthDate == null ? "" : mem.BirthDate.Value.ToString("yyyy-MM-dd"),
                    idcard = mem.cardno,
                    type = mem.GradeId.ToString(),
                    tel = mem.CellPhone,
                    mobile = mem.CellPhone,
                    cardlsno = mem.faceno,
                    accconsumeamt = 0m,
                    integral = 0,
                    usenum = 9999,
                    cardtypes = "1",
                    cardtypesname = "会员卡",
                    discount = mem.discount.ToString(),
                    smoney = "1",
                    sex = mem.Gender == Gender.Male ? "男" : "女",
                    vipemail = "",
                    decintegral = 0,
                    kickbacked = mem.distype == 1 ? "1" : "0",
                    onlinesheetcode = 0,
                    isconsume = 0,
                    issale = 0,
                    isreturn = 1,
                    iscancel = 0,
                    isvery = 1,
                    resultamt = mem.Balance,
                    other2 = "0000",
                    name = mem.RealName,
                    idnumber = mem.IdentityCard,
                    cardpoins = mem.Points
                };
                jr["code"] = 200;
                jr["msg"] = "";
                jr["data"] = data;
            }
            else
            {
                jr["code"] = 400;
                jr["msg"] = "无此会员卡";
            }
            return JsonConvert.SerializeObject(jr);
        }
        //of_insert_errorlog
        static string of_insert_errorlog(string json)
        {
            // Hands the posted error-log entries to BlsTasks.AddLog and replies at once with the
            // entry count; the errorlog key must be present in the body.
            var jget = JObject.Parse(json);
            JObject jret = new JObject();
            IList<pyAbnormal> list = JsonConvert.DeserializeObject<List<pyAbnormal>>(jget["errorlog"].ToString()); ;
            BlsTasks.AddLog(list);
            jret["code"] = 200;
            jret["msg"] = "插入成功";
            jret["total"] = list.Count;
            jret["amount"] = 1;
            jret["data"] = "";
            return JsonConvert.SerializeObject(jret);
        }

        /// <summary>
        /// Saves each posted operation log entry as a POS log with a fixed operation type. The
        /// entry's operdate is parsed as a date, the receipt number goes into receiptno, and the
        /// content into remark. The reply is a one-element array whose total is the entry count.
        /// </summary>
        static string of_insert_operlog(string json)
        {
            var jget = JObject.Parse(json);
            var list = JsonConvert.DeserializeObject<List<pyLogInfo>>(jget["operlog"].ToNullString());
            if (list != null && list.Count > 0)
            {
                foreach (var l in list)
                {
                    PosLogInfo pl = new PosLogInfo()
                    {
                        posno = "",
                        opdate = DateTime.Parse(l.operdate),
                        opid = 0,
                        optype = EnumOpType.查看流水小票,
                        shopid = GlobalVar.mShop.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        receiptno = l.idnum,
                        remark = l.content
                    };
                    RetailAccess.SavePosLog(pl);
                }
            }

            JObject jret = new JObject();
            jret["code"] = 200;
            jret["msg"] = "插入成功";
            jret["total"] = list.Count;
            jret["amount"] = 1;
            jret["data"] = "";
            return "[" + JsonConvert.SerializeObject(jret) + "]";
        }

        /// <summary>
        /// Returns the sale lines of one receipt in the client's line format, or "[]" when
        /// sheetcode is empty or nothing matches. Weighed goods are sent under their barcode, the
        /// same way of_down_iteminfo sends them.
        /// </summary>
        static string of_select_salesheet(string json)
        {
            var jget = JObject.Parse(json);
            string merrno=jget["sheetcode"].ToNullString();
            if(merrno=="")
                return "[]";
            IList<ConSetInfo> con = WhereStr.GetSingleCon("a.retailno", "=", merrno, "string");
            var dt = RetailAccess.GetRetailData(con);
            if (dt.IsNullOrEmpty())
            {
                return "[]";
            }
            JArray jarry = new JArray();
            foreach (DataRow dr in dt.Rows)
            {
                GoodsInfo goods = LocalServer.GetGoodsByBacode(dr["goodsno"].ToNullString());
                JObject jo = new JObject();
                jo["messageid"] = dr["rowno"].ToInt();
                jo["iid"] = dr["rowno"].ToInt();
                jo["idnum"] = dr["retailno"].ToNullString();
                jo["branchcode"] = dr["storeno"].ToNullString();
                jo["itemcode"] = dr["goodsno"].ToNullString();
                if (goods != null && goods.isweight.ToInt() > 0)//称重目
                {
                    jo["itemcode"] = goods.barcode;
                }
                jo["yprice"] = dr["retailprice"].ToDecimal();
                jo["rprice"] = dr["price"].ToDecimal();
                jo["rqty"] = dr["qty"].ToDecimal();
                jo["rmoney"] = dr["amt"].ToDecimal();
                jo["sellway"] = "A";
                jo["opercode"] = dr["operatorno"].ToNullString();
                jo["saleopercode"] = dr["salerno"].ToNullString();
                jo["countercode"] = dr["deptno"].ToNullString();
                jo["operdate"] = dr["inputdate"].ToString();
                jo["remoted"] = "";
                jo["shiftno"] = "";
                jo["uploadflag"] = "0";
                jo["shopflag"] = "";
                jo["yhflag"] = "";
                jo["prefamt"] = dr["disamt"].ToDecimal();
                jo["iprice"] = dr["costprice"].ToDecimal();
                jo["poscode"] = dr["posno"].ToNullString();
                jo["uptime"] = "";
                jarry.Add(jo);
            }
            return jarry.ToString();
        }

        /// <summary>
        /// Returns a receipt's payments and lines so the client can build a return. The reply has
        /// the shape {code, msg, total, amount, data:{pay:[...], pos:[...]}}. It stays code 400
        /// when idnum is empty or when either the payments or the lines are missing. Payment iid
        /// numbers run from 1, and unmapped pay modes share one counter across rows, giving OT1,
        /// OT2 and then OTH.
        /// </summary>
        static string of_get_returnsheet(string json)
        {
            JObject jret = new JObject();
            jret["code"] = 400;
            jret["msg"] = "";
            jret["data"] = null;
            var jget = JObject.Parse(json);
            string retailno = jget["idnum"].ToNullString();
            if (retailno == "")
            {
                return jret.ToString();
            }
            IList<ConSetInfo> con = WhereStr.GetSingleCon("retailno", "=", retailno, "string");
            var dt = RetailAccess.GetRpayData(con);
            if (dt.IsNullOrEmpty())
            {
                return jret.ToString();
            }
            //处理pay
            JArray jpaysheet = new JArray();
            int iid = 1;
            int pm = 1;
            foreach (DataRow dr in dt.Rows)
            {
                //retaipay
                JObject jo = new JObject();
                jo["branchcode"] = dr["storeno"].ToNullString();
                jo["cardcode"] = dr["remark"].ToNullString();
                jo["idnum"] = retailno;
                jo["iid"] = iid++;
                jo["payamt"] = dr["amt"].ToDecimal();
                jo["opercode"] = dr["opid"].ToNullString();
                jo["operdate"] = dr["inputdate"].ToNullString();
                jo["payway"] = pyPayWay(dr["paymode"].ToNullString(), ref pm);
                jo["payname"] = dr["payname"].ToNullString();
                jo["remark"] = dr["remark"].ToNullString();
                jo["saleamt"] = 0;
                jo["sellwary"] = "A";
                jo["vipcode"] = dr["cardno"].ToNullString();
                jo["vouchcode"] = "";
                jo["shiftno"] = "";
                jo["coupon_sn"] = "";
                jo["savflag"] = "5";
                jo["returnonlinesheetcode"] = "";
                jo["Sort"] = "";
                jpaysheet.Add(jo);
            }
            //处理商品
            con = WhereStr.GetSingleCon("a.retailno", "=", retailno, "string");
            var dtr = RetailAccess.GetRetailData(con);
            if (dtr.IsNullOrEmpty())
            {
                return jret.ToString();
            }
            JArray jgoods = new JArray();
            GoodsInfo goods = null;
            foreach (DataRow dr in dtr.Rows)
            {
                goods = LocalServer.GetGoodsByBacode(dr["goodsno"].ToNullString());
                JObject jo = new JObject();
                jo["messageid"] = dr["rowno"].ToInt();
                jo["iid"] = dr["rowno"].ToInt();
                jo["idnum"] = dr["retailno"].ToNullString();
                jo["branchcode"] = dr["storeno"].ToNullString();
                jo["itemcode"] = dr["goodsno"].ToNullString();
                if (goods != null && goods.isweight.ToInt() > 0)//称重目
                {
                    jo["itemcode"] = goods.barcode;
                }
                jo["yprice"] = dr["retailprice"].ToDecimal();
                jo["rprice"] = dr["price"].ToDecimal();
                jo["rqty"] = dr["qty"].ToDecimal();
                jo["rmoney"] = dr["amt"].ToDecimal();
                jo["sellway"] = "A";
                jo["opercode"] = dr["operatorno"].ToNullString();
                jo["saleopercode"] = dr["salerno"].ToNullString();
                jo["countercode"] = dr["deptno"].ToNullString();
                jo["operdate"] = dr["inputdate"].ToString();
                jo["remoted"] = "";
                jo["shiftno"] = "";
                jo["uploadflag"] = "0";
                jo["shopflag"] = "";
                jo["yhflag"] = "";
                jo["prefamt"] = dr["disamt"].ToDecimal();
                jo["iprice"] = dr["costprice"].ToDecimal();
                jo["poscode"] = dr["posno"].ToNullString();
                jo["uptime"] = "";
                jgoods.Add(jo);
            }
            #region 退积分与退储值
            //获取整单的会员卡号
            int vipid = dt.Rows[0]["cardid"].ToInt();
            if (vipid > 0)
            {
                //会员积分明细
                con = WhereStr.GetSingleCon("receiptno", "=", retailno, "string");
                con.Add(WhereStr.GetSingleCon("userid", "=", vipid.ToString(), "int")[0]);
                MemCard.GetList("pointsdetail", con);
            }
            #endregion
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("code", 200);
            dic.Add("msg", "");
            dic.Add("total", 1);
            dic.Add("amount", 0);
            string strret = JsonConvert.SerializeObject(dic);
            // The serialized envelope loses its closing brace so that the data object can be added
            // before the JSON is closed again.
            strret = strret.Remove(strret.Length - 1, 1);
            strret = strret + ",\"data\":{\"pay\":" + JsonConvert.SerializeObject(jpaysheet) + ",\"pos\":" + JsonConvert.SerializeObject(jgoods) + "}}";
            return strret;
        }

        /// <summary>
        /// Returns "1" when payment rows exist for the given receipt number in the current store,
        /// otherwise "0".
        /// </summary>
        static string of_count_returnonce(string json)
        {
            var jget = JObject.Parse(json);
            string retailno = jget["vouchcode"].ToNullString();
            IList<ConSetInfo> con = WhereStr.GetSingleCon("retailno", "=", retailno, "string");
            con.Add(WhereStr.GetSingleCon("storeid", "=", GlobalVar.mStore.storeid.ToString(), "int")[0]);
            var dt = RetailAccess.GetRpayData(con);
            if (dt.IsNullOrEmpty())
            {
                return "0";
            }
            return "1";
        }

        /// <summary>
        /// Finds receipts that were received from the client but have no payment rows in the local
        /// data for that POS and day. date must be the 8-digit yyyyMMdd form that paySale uses in
        /// pydate file names. The POS code is the part of the file name before the first "_". Each
        /// receipt is checked by the idnum of its first payment row, and the ones missing are
        /// listed with a trailing comma in retailnos.
        /// </summary>
        public static string pySaleCheck(string date)
        {
            JObject j = new JObject();
            j["status"] = "0";
            j["msg"] = "";
            if (string.IsNullOrEmpty(date))
            {
                j["msg"] = "日期不能为空!";
                return j.ToString();
            }
            // The pattern ends in date plus ".txt", so a file named POS code + "_" + that date
            // matches.
            string[] ss = Directory.GetFiles(CurConfig.StartupPath + "\\pydate", "*"+date+".txt");
            string failid = "";
            foreach (var name in ss)
            {
                string[] linkes = File.ReadAllLines(name);
                string poscode = Path.GetFileName(name);
                poscode = poscode.Substring(0, poscode.IndexOf("_"));
                IList<ConSetInfo> ccc = WhereStr.GetSingleCon("posno", "=", poscode, "string");
                ccc.Add(WhereStr.GetSingleCon("to_char(inputdate,'yyyymmdd')", "=", date, "string")[0]);
                var dp = RetailAccess.GetRpayData(ccc);
                foreach (string line in linkes)
                {
                    var d = JsonConvert.DeserializeObject<pyRetailData>(line);
                    DataRow[] drs = dp.Select("retailno='"+d.listp[0].idnum+"'");
                    if (drs.Length <= 0)
                    {
                        failid += d.listp[0].idnum+",";
                    }
                }
            }
            j["retailnos"] = failid;
            return j.ToString();
        }

        /// <summary>
        /// 因为不排序
        /// 保存支付信息到数据表
        /// </summary>
        /// <param name="json"></param>
        static string paySale(string json)
        {
            // Stores an uploaded batch of payments and sale lines, grouped by receipt number, and
            // queues each receipt for BlsTasks. Each receipt is written to pydata\<idnum>.txt,
            // which is overwritten if present. It is also appended as one JSON line to the pydate
            // file for the POS code of the batch's first payment row and today. The reply is
            // always a success, including for receipts that were skipped.
            var jget = JObject.Parse(json);
            IList<pyPayInfo> listp = JsonConvert.DeserializeObject<List<pyPayInfo>>(jget["paydata"].ToNullString());
            IList<pyRetailInfo> listr = JsonConvert.DeserializeObject<List<pyRetailInfo>>(jget["saledata"].ToNullString());
            string lastId = "";
            foreach (var p in listp)
            {
                // lastId is a comma-joined list of receipts already handled, so each receipt
                // number is grouped only once even though it appears on several payment rows.
                if (lastId.IndexOf(p.idnum) >= 0)
                {
                    continue;
                }
                else
                {
                    lastId += p.idnum + ",";
                }
                var listpay=listp.Where(py => py.idnum == p.idnum).ToList();
                var listret = listr.Where(r => r.idnum == p.idnum).ToList();
                pyRetailData data = new pyRetailData()
                {
                    listp=listpay,
                    listr=listret,
                    filename=p.idnum+".txt"
                };
                string datafilename = CurConfig.StartupPath + "\\pydata\\" + data.filename;
                string datefilename = CurConfig.StartupPath + "\\pydate\\"+ listp[0].poscode + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                // A receipt whose file path would resolve outside its folder is skipped and is
                // neither saved nor queued.
                if (!IsInFolder(CurConfig.StartupPath + "\\pydata", datafilename) || !IsInFolder(CurConfig.StartupPath + "\\pydate", datefilename))
                {
                    continue;
                }
                //json保存到本地
                File.WriteAllText(datafilename, JsonConvert.SerializeObject(data));
                //按收款机和日期保存到本地
                File.AppendAllText(datefilename, JsonConvert.SerializeObject(data) + "\r\n");
                //加入队列
                BlsTasks.AddRetail(data);
            }
            JObject j = new JObject();
            j["code"] = 200;
            j["msg"] = "插入成功";
            j["total"] = 1;
            j["amount"] = 1;
            j["data"] = "";
            return JsonConvert.SerializeObject(j);
        }

        /// <summary>
        /// Resolves both paths fully before comparing, so ".." segments are collapsed first. The
        /// base gets a trailing backslash, so "pydata2\x.txt" is not taken as inside "pydata". The
        /// comparison ignores case.
        /// </summary>
        private static bool IsInFolder(string folder, string file)
        {
            string basePath = Path.GetFullPath(folder.TrimEnd('\\') + "\\");
            return Path.GetFullPath(file).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Changes a cashier's password through Sys.ChangePass, looking the cashier up by
        /// cashiercode. A failure gives code 400 with the server's error message.
        /// </summary>
        static string of_set_password(string json)
        {
            var jget = JObject.Parse(json);
            string cashiercode = jget["cashiercode"].ToNullString();
            OperatorInfo op = new BaseDao().GetByNo<OperatorInfo>(cashiercode);
            string password = jget["psw"].ToNullString();
            JObject jo = new JObject();
            jo["code"] = 200;
            jo["msg"] = "";
            jo["data"] = "";
            if (!Sys.ChangePass(op.opid.ToString(), password))
            {
                jo["code"] = 400;
                jo["msg"] = ServerHttp.ErrMsg;
            }
            return jo.ToString();
        }

        /// <summary>
        /// Tops up a stored-value card from the POS. The posted paytype is mapped to a payment mode
        /// through BlsTasks.GetPaymode and opercode to an operator id. An unaudited record is built
        /// with Income = plusamt and passed to MemCard.AmtOp. The reply is code 200 on success, the
        /// server error on failure, or a not-found message for an unknown card.
        /// </summary>
        static string of_set_savandzeroplus(string json)
        {
            JObject jret = new JObject();
            jret["code"] = 400;
            jret["msg"] = "";
            jret["total"] = 1;
            jret["amount"] = 0;
            jret["data"] = "";
            var jget = JObject.Parse(json);
            string cardno = jget["idcard"].ToNullString();
            decimal plusamt = jget["plusamt"].ToDecimal();
            string opercode = jget["opercode"].ToNullString();
            string idnum = jget["idnum"].ToNullString();
            string paytype = jget["paytype"].ToNullString();
            MemberInfo mem = new MemberDao().GetByNo<MemberInfo>(cardno);
            if (mem != null)
            {
                RetailPayModeInfo pay = BlsTasks.GetPaymode(new pyPayInfo() { payway = paytype });
                BalanceDetailInfo_UnAudit bua = new BalanceDetailInfo_UnAudit()
                {
                    cardno = cardno,
                    TradeDate = DateTime.Now,
                    shopid = GlobalVar.mShop.shopid,
                    storeid = GlobalVar.mStore.storeid,
                    storeno = GlobalVar.mStore.storeno,
                    Balance = 0,
                    Expenses = 0,
                    giftid = 0,
                    Income = plusamt,
                    opid = new OperatorDao().GetByNo<OperatorInfo>(opercode).opid,
                    paymode = pay.payname,
                    posno = "00",
                    receiptno = idnum,
                    TradeType = TradeTypes.储值,
                    presentamt = 0,
                    UserId = mem.UserId,
                    UserName = mem.UserName,
                    Remark = "收款机充值"
                };
                int giftid = 0;
                if (MemCard.AmtOp(bua, false, out giftid))
                {
                    jret["code"] = 200;
                    jret["msg"] = "成功";
                }
                else
                {
                    jret["msg"] = ServerHttp.ErrMsg;
                }
            }
            else
            {
                jret["msg"] = "卡"+cardno +"不存在！";
            }
            return JsonConvert.SerializeObject(jret);
        }

        /// <summary>
        /// Returns the last four characters of the highest receipt number for a POS, or "0" when it
        /// has none. For example, a receipt number ending "0123" gives "0123". The POS number is
        /// read from the body key "poscodee" as spelled, and the reply is a one-element array.
        /// </summary>
        static string of_get_lastidnum(string json)
        {
            var jget = JObject.Parse(json);
            string posno = jget["poscodee"].ToNullString();
            string maxno = RetailAccess.GetMaxRetailNo(posno);
            string iid = "0";
            if (!string.IsNullOrEmpty(maxno))
            {
                iid = maxno.Substring(maxno.Length - 4);
            }
            JObject j = new JObject();
            j["code"] = 200;
            j["msg"] = "";
            j["total"] = 1;
            j["amount"] = 1;
            j["data"] = iid;
            return "["+JsonConvert.SerializeObject(j)+"]";
        }

        /// <summary>
        /// Returns the card number recorded on the first sale line of a receipt, or "" when the
        /// receipt is not found.
        /// </summary>
        static string of_get_pay_vip(string json)
        {
            var jget = JObject.Parse(json);
            string retailno = jget["sheetcode"].ToNullString();
            DataTable dt = RetailAccess.GetRetailData(WhereStr.GetSingleCon("retailno", "=", retailno, "string"));
            if (!dt.IsNullOrEmpty())
            {
                return dt.Rows[0]["cardno"].ToNullString();
            }
            return "";
        }

        /// <summary>
        /// Returns the card number of the first stored-value payment (mode "03", SAV in pyPayWay)
        /// on a receipt, or "" when it has none.
        /// </summary>
        static string of_get_sav_cardcode(string json)
        {
            var jget = JObject.Parse(json);
            string retailno = jget["sheetcode"].ToNullString();
            IList<ConSetInfo> con = WhereStr.GetSingleCon("retailno", "=", retailno, "string");
            con.Add(WhereStr.GetSingleCon("paymode", "=", "03", "string")[0]);
            DataTable dt = RetailAccess.GetRpayData(con);
            if (!dt.IsNullOrEmpty())
            {
                return dt.Rows[0]["cardno"].ToNullString();
            }
            return "";
        }

        //of_down_taxinfo
        static string of_down_taxinfo(string json)
        {
            // Always returns an empty array, so the client receives no tax rows.
            return "[]";
        }
        //of_down_multicreditday
        static string of_down_multicreditday(string json)
        {
            // Returns an empty string, not an array, for this route.
            return "";
        }

        static string of_down_vipgoodinfo(string json)
        {
            return "";
        }

        //of_down_viprebate
        static string of_down_viprebate(string json)
        {
            // Always returns an empty array for VIP rebates.
            return "[]";
        }
        //of_down_multicreditmonth
        static string of_down_multicreditmonth(string json)
        {
            return "";
        }

        //of_down_ry_promo
        static string of_down_ry_promo(string json)
        {
            return "[]";
        }

        //of_down_djq_info
        static string of_down_djq_info(string json)
        {
            return "[]";
        }
        //of_down_itemimages
        static string of_down_itemimages(string json)
        {
            return "[]";
        }
        //of_set_stauts
        /// <summary>
        /// 购物券的激活与到账
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        static string of_set_stauts(string json)
        {

            // Returns an empty string whatever the request, so the status change described above
            // is not applied on this side.
            return "";
        }

        /// <summary>
        /// 积分抵现时的会员积分抵扣
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        static string of_set_integral_convert(string json)
        {
            // Returns an empty string whatever the request; no member points are changed here.
            return "";
        }
        //of_down_multicreditmeek
        static string of_down_multicreditmeek(string json)
        {
            return "";
        }
        //of_count_itemimages
        static string of_count_itemimages(string json)
        {
            // Always reports zero item images, matching the empty list from of_down_itemimages.
            return "0";
        }
        //of_down_errinfo
        static string of_down_errinfo(string json)
        {
            return "[]";
        }
        static string of_down_vip_rebateinfo(string json)
        {
            return "[]";
        }
    }
}
