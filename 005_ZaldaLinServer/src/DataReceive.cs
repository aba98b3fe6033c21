/*
 * Takes JSON text requests and answers each with a JSON string. The two scale handlers start a
 * background task, return an OK reply at once, and only log any error that happens later. Receive
 * parses the request, reads its "action" field and passes the parsed object to one private
 * handler. The handlers write settings files under CurConfig.StartupPath, queue retail files, save
 * or delete database rows, run payment calls or compute coupon discounts. Shared state comes from
 * GlobalVar: the current shop and store, the retail file queue and the navigation list.
 */
using System;
using System.Collections.Generic;
using FenveRex.Entities;
using System.IO;
using FenveRex.Core;
using ZaldaLin.DataAccess;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using FenveRex.SQLiteDao;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics;
using FenveRex.Entities.Promotions;
using FenveRex.Entities.Members;
using FenveRex.WzfPay;


namespace ZaldaLin.Server
{
    /// <summary>
    /// Static entry points with no instance state; every handler reads its input from a JObject and
    /// builds its reply as a JSON string.
    /// </summary>
    public class DataReceive
    {
        #region  称重数据

        /// <summary>
        /// 秤上调价接收（按条码）
        /// </summary>
        /// <returns></returns>
        public static string RcvScaleData_Adjust(string json)
        {
            // The caller gets this fixed OK reply even when the background work later fails,
            // because the reply does not wait for the task.
            string result = "{\"code\": 0,\"message\": \"OK\",\"data\": \"\"}";
            // The update runs on a thread-pool task so the caller is not blocked. Nothing awaits
            // or observes the task, so the try/catch inside it is the only error handling.
            var task = new System.Threading.Tasks.TaskFactory().StartNew(() =>
            {
                try
                {
                    JObject jo = JObject.Parse(json);
                    string plu = jo["item_no"].ToNullString();
                    // The scale code is lowered before the prefix check, so "POS-3" becomes
                    // "pos-3" and then "3", which is stored as the adjustment's price type.
                    string pricetype = jo["scalecode"].ToNullString().ToLower();
                    if (pricetype.StartsWith("pos-"))
                        pricetype = pricetype.Substring(4);

                    decimal newprice = jo["price"].ToDecimal();
                    // Looks the goods up by item_no treated as a barcode. An unknown code skips
                    // the update silently, and the reply is still OK.
                    GoodsInfo goods = LocalServer.GetGoodsByBacode(plu);
                    if (goods != null)
                    {
                        goods.retailprice = newprice;
                        // Keeps the member price from going above the new retail price. For
                        // example, a new retail price of 8 with a member price of 9 sets the
                        // member price to 8, while a member price of 7 stays 7.
                        if (goods.memberprice > goods.retailprice)
                            goods.memberprice = goods.retailprice;
                        new GoodsDao().Update(goods);
                        // The adjustment record carries the barcode as its adjust number and the
                        // goods name as its remark, next to the new retail and member prices.
                        AdjustDetailInfo m = new AdjustDetailInfo()
                        {
                            gid = goods.gid,
                            goodsno = goods.goodsno,
                            nretailprice = goods.retailprice,
                            nmemberprice = goods.memberprice,
                            nprice = goods.lastprice,
                            adjustno = goods.barcode,
                            remark = goods.name,
                            pricetype = pricetype
                        };
                        Info.PosAdjustPrice(m);
                        // Records a new download time for the goods table after the price change
                        // is saved.
                        BlsApi.UpdateDownTime("hnerp_goods");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("RcvScaleData", ex.Message + ex.StackTrace);
                }
            });
            return result;
        }

        /// <summary>
        /// 秤上接收
        /// </summary>
        /// <returns></returns>
        public static string RcvScaleData(string json)
        {
            string result = "{\"code\": 0,\"message\": \"OK\",\"data\": \"\"}";
            var task = new System.Threading.Tasks.TaskFactory().StartNew(() =>
            {
                try
                {
                    JObject jo = JObject.Parse(json);
                    string plu = jo["plu"].ToNullString();
                    // PLU codes are left-padded with zeros to five characters, so "12" becomes
                    // "00012". Codes that are already five or more characters long are unchanged.
                    plu = plu.PadLeft(5, '0');
                    decimal newprice = jo["price"].ToDecimal();
                    // The price is updated in two places keyed by the same padded PLU: first
                    // through GoodsDao, then through Info.
                    new GoodsDao().UpdatePriceWithPlu(plu, newprice);
                    Info.UpdatePriceByPlu(plu, newprice);
                    BlsApi.UpdateDownTime("hnerp_goods");
                    // Reads the goods back only to put its name in the operator log. A missing
                    // goods leaves the name empty and does not stop the log entry.
                    GoodsInfo goods = new GoodsDao().GetGoodsByPlu(plu);
                    string goodsName = "";
                    if (goods != null)
                    {
                        goodsName = goods.name;
                    }
                    // The log entry uses operator and function id 0 and the global shop and store,
                    // because no operator comes with a scale request.
                    OperatorLogInfo m = new OperatorLogInfo()
                    {
                        opid = 0,
                        opdate = DateTime.Now,
                        shopid = GlobalVar.mShop.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        funcid = 0,
                        remark = "PLU:" + plu + "名称:" + goodsName + " 秤上改价:" + newprice.ToString()
                    };
                    Sys.OperatorLog(m);
                }
                catch (Exception ex)
                {
                    Log.Error("RcvScaleData", ex.Message + ex.StackTrace);
                }
            });
            return result;
        }

        #endregion
        #region 接收到数据

        /// <summary>
        /// 接收数据
        /// </summary>
        public static string Receive(string json)
        {
            // An action that matches no case leaves this empty string as the reply.
            string result = "";
            try
            {
                Log.Debug("Receive json:", json);
                JObject jo = JObject.Parse(json);
                // A missing "action" field gives the null string, which matches no case below.
                string action = jo["action"].ToNullString();
                switch (action)
                {
                    case "SaveRetail":
                        {
                            string filename;
                            // Builds a file name from the day, hour, minute and second plus a
                            // five-character random code, and loops until the name is not taken.
                            // Removing "action" again on a later pass has no further effect.
                            do
                            {
                                #region 生成FILENAME，如果存在，则重生
                                jo.Remove("action");
                                json = JsonConvert.SerializeObject(jo);
                                // For example, the 5th at 14:03:09 gives a name like
                                // "05140309-AB12C.txt" in the topost folder.
                                filename = CurConfig.StartupPath + "\\topost\\" + DateTime.Now.ToString("ddHHmmss-") + Tools.GenerateRandomCode(5) + ".txt";
                                #endregion
                            }
                            while (File.Exists(filename));
                            // The retail body, without its action field, is written to disk before
                            // its path is queued. A file is therefore present whenever its name is
                            // in GlobalVar.retailFile.
                            File.WriteAllText(filename, json);
                            GlobalVar.retailFile.Enqueue(filename);
                            result = "{\"status\":\"1\"}";

                        }
                        break;
                    case "SavePosSet":
                        result = SavePosSet(jo);
                        break;
                    case "SaveSelfPosSet":
                        result = SaveSelfPosSet(jo);
                        break;
                    case "SaveGoodsEditCols":
                        result = SaveGoodsEditCols(jo);
                        break;
                    case "SaveKeySet":
                        result = SaveKeySet(jo);
                        break;
                    case "SaveGoodsExportSet":
                        result = SaveGoodsExportSet(jo);
                        break;
                    case "SaveReport":
                        result = SaveReportFile(jo);
                        break;
                    case "Delete":
                        result = Delete(jo);
                        break;
                    case "BatchdDelGoods":
                        result = BatchdDelGoods(jo);
                        break;
                    case "CashByCoupons":
                        result = CashByCoupons(jo);
                        break;
                    case "SaveGridSet":
                        result = SaveGridSet(jo);
                        break;
                    case "SaveQueryCols":
                        result = SaveQueryCols(jo);
                        break;
                    case "SetRecentFuncs":
                        result = SetReceuntFuncs(jo);
                        break;
                    case "SetRecentFuncOrd":
                        result = SetReceuntFuncsOrd(jo);
                        break;
                    case "SaveSysparams":
                        result = SaveSysparams(jo);
                        break;
                    case "WzfPay":
                        result = WzfPay(jo);
                        break;
                    case "WzfQuery":
                        result = WzfQuery(jo);
                        break;
                    case "SaveTempRetail":
                        result = SaveTempRetail(jo);
                        break;
                    case "DeleteTempRetail":
                        result = DeleteTempRetail(jo);
                        break;
                    case "SavePDData":
                        result = SavePDData(jo);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions that are not caught inside the handler end up here. The reply
                // carries status 0 with the message and stack trace pasted into a JSON string
                // without escaping.
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + ex.StackTrace + "\"}";
                Log.Error("receive", json + "\r\n" + json + "\r\n" + ex.Message + ex.StackTrace);
            }
            return result;
        }

        #region 微支付
        /// <summary>
        /// 微支付（退款）
        /// </summary>
        private static string WzfPay(JObject jo)
        {
            // wzfdata holds a nested JSON string, not an object. isRefund decides between the
            // refund call and the order payment call, and both results go through WzfSave.
            WzfDataInfo wzf = JsonConvert.DeserializeObject<WzfDataInfo>(jo["wzfdata"].ToNullString());
            JObject jr = wzf.isRefund ? Pay.Refund(wzf, GlobalVar.mStore) : Pay.OrderPay(wzf, GlobalVar.mStore);
            return WzfSave(wzf, jr);
        }

        /// <summary>
        /// 微支付查询
        /// </summary>
        private static string WzfQuery(JObject jo)
        {
            // A status query goes through the same WzfSave path, so a finished query updates the
            // stored payment record the same way a payment does.
            WzfDataInfo wzf = JsonConvert.DeserializeObject<WzfDataInfo>(jo["wzfdata"].ToNullString());
            return WzfSave(wzf, Pay.PayQuery(wzf, GlobalVar.mStore));
        }

        /// <summary>
        /// 支付结果保存到总部
        /// </summary>
        private static string WzfSave(WzfDataInfo wzf, JObject jr)
        {
            // ret 1 means success. Otherwise the record is marked failed only when isquery is 0.
            // Any other isquery value leaves wzf.status as it came in, so the stored state stays
            // open for a later query.
            if (jr["ret"].ToInt() == 1)
            {
                wzf.status = wzf.isRefund ? "退款成功" : "支付成功";
            }
            else if (jr["isquery"].ToInt() == 0)
            {
                wzf.status = wzf.isRefund ? "退款失败" : "支付失败";
                wzf.remark = jr["msg"].ToNullString();
            }
            // The transaction number, status "1" and the saved record's id are always written into
            // the payment reply, whatever the payment outcome. The caller therefore reads the
            // outcome from the reply's other fields.
            wzf.tranno = jr["tranno"].ToNullString();
            jr["status"] = "1";
            jr["id"] = RetailAccess.SaveWzf(wzf)["id"].ToNullString();
            return jr.ToString();
        }
        #endregion

        #region 保存系统参数
        /// <summary>
        /// 保存系统参数
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SaveSysparams(JObject jo)
        {
            string result = "{\"status\":\"0\",\"msg\":\"\"}";
            try
            {
                string opid = jo["opid"].ToString();
                SysparamsInfo m = JsonConvert.DeserializeObject<SysparamsInfo>(jo["Data"].ToNullString());
                // Works as an upsert keyed by section and name: an existing parameter gets only
                // its value updated, and a new one is inserted whole.
                SysparamsInfo func = new SysParamsDao().Get(m.section, m.name);
                if (func != null)
                {
                    new SysParamsDao().Update(m.section, m.name, m.value);
                }
                else
                {
                    new SysParamsDao().Add(m);
                }

                // Success is set only after the write returns. A failure returns status 0 with the
                // exception message.
                result = "{\"status\":\"1\",\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + "\"}";
            }
            return result;
        }
        #endregion

        #region 
        /// <summary>
        /// 批量设置常用功能
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SetReceuntFuncsOrd(JObject jo)
        {
            string result = "{\"status\":\"0\",\"msg\":\"\"}";
            try
            {
                string opid = jo["opid"].ToString();
                // Replaces the operator's stored list with the one sent, in the order sent. The
                // list is saved as JSON text under the name "recentfuncs_" plus the operator id.
                IList<RecentFuncInfo> list = JsonConvert.DeserializeObject<IList<RecentFuncInfo>>(jo["funcs"].ToNullString());
                // Needs a stored record to exist already. If Get returns null, setting content
                // throws, and the catch answers with status 0.
                SystemSetInfo recent = new SystemSetDao().Get("recentfuncs_" + opid);
                recent.content = JsonConvert.SerializeObject(list);
                new SystemSetDao().Update(recent);
                result = "{\"status\":\"1\",\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + "\"}";
            }
            return result;
        }
        /// <summary>
        /// 设置常用功能
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SetReceuntFuncs(JObject jo)
        {
            string result = "{\"status\":\"0\",\"msg\":\"\"}";
            try
            {
                string opid = jo["opid"].ToString();
                RecentFuncInfo rf = JsonConvert.DeserializeObject<RecentFuncInfo>(jo["funcs"].ToNullString());
                int isadd = jo["isadd"].ToInt();
                // One record per operator, keyed by "recentfuncs_" plus opid, holds the whole list
                // as JSON text.
                SystemSetInfo recent = new SystemSetDao().Get("recentfuncs_" + opid);
                IList<RecentFuncInfo> list = new List<RecentFuncInfo>();
                // On first use the record is created holding just this function with ord 1,
                // whatever isadd says.
                if (recent == null)
                {
                    rf.ord = 1;
                    list.Add(rf);
                    recent = new SystemSetInfo()
                    {
                        setname = "recentfuncs_" + opid,
                        content = JsonConvert.SerializeObject(list)
                    };
                    new SystemSetDao().Add(recent);
                }
                else
                {
                    list = JsonConvert.DeserializeObject<List<RecentFuncInfo>>(recent.content);
                    // Stored content that deserializes to null is treated as an empty list, so the
                    // add or remove below still works.
                    if (list == null)
                    {
                        list = new List<RecentFuncInfo>();
                    }
                    // Functions are matched by fname only. Adding one that is already there
                    // changes nothing, and removing one that is absent also changes nothing.
                    var li = list.FirstOrDefault(p => p.fname == rf.fname);
                    if (isadd == 1)
                    {
                        if (li == null)
                        {
                            list.Add(rf);
                        }
                    }
                    else
                    {
                        if (li != null)
                            list.Remove(li);
                    }

                    recent.content = JsonConvert.SerializeObject(list);
                    new SystemSetDao().Update(recent);
                }
                result = "{\"status\":\"1\",\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + "\"}";
            }
            return result;
        }

        #endregion

        #region 查询列
        /// <summary>
        /// 查询列
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SaveQueryCols(JObject jo)
        {
            string result = "{\"status\":\"0\",\"msg\":\"\"}";
            try
            {
                IList<QueryColsInfo> rl = JsonConvert.DeserializeObject<IList<QueryColsInfo>>(jo["Data"].ToNullString());
                // Each row is saved by its own call. If one row throws, the rows before it stay
                // saved while the reply reports status 0.
                foreach (var m in rl)
                {
                    new QuerycolsDao().UpdateShopSet(m);
                }
                result = "{\"status\":\"1\",\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                Log.Error("SaveQueryCols", ex.Message + ex.StackTrace);
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + "\"}";
            }
            return result;
        }
        #endregion
        #region 保存网格显示列
        /// <summary>
        /// 保存网格显示列
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SaveGridSet(JObject jo)
        {
            string result = "{\"status\":\"0\",\"msg\":\"\"}";
            try
            {
                IList<GridSetInfo> rl = JsonConvert.DeserializeObject<IList<GridSetInfo>>(jo["Data"].ToNullString());
                // Rows are saved one by one. An exception partway leaves the earlier grid settings
                // written and returns status 0 with the message.
                foreach (var m in rl)
                {
                    new GridSetDao().UpdateShopSet(m);
                }
                result = "{\"status\":\"1\",\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                result = "{\"status\":\"0\",\"msg\":\"" + ex.Message + "\"}";
            }
            return result;
        }
        #endregion

        #region 保存报表
        private static string SaveReportFile(JObject jo)
        {
            string filename = jo["filename"].ToNullString();
            string reporttype = jo["reporttype"].ToNullString();       

            // reporttype picks a folder under the startup path and filename picks a file inside
            // it. Both come from the request, so the two IsInsideFolder checks run before anything
            // is written.
            string path = CurConfig.StartupPath + "\\" + reporttype;
            filename = path + "\\" + filename;
            // Refuses the write when the report folder resolves outside the startup path, or when
            // the file resolves outside the report folder.
            if (!IsInsideFolder(CurConfig.StartupPath, path) || !IsInsideFolder(path, filename))
            {
                return "{\"status\":\"0\",\"msg\":\"保存失败！\"}";
            }
            // filedata is turned back into a byte array by ServerHttp.DeserializeO and written
            // over any existing file of that name.
            byte[] data = (byte[])ServerHttp.DeserializeO(jo["filedata"].ToNullString());
            File.WriteAllBytes(filename, data);

            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }

        /// <summary>
        /// Resolves both paths to full paths, with "." and ".." applied, and compares them ignoring
        /// case. The folder gets a trailing backslash so that "C:\app2" does not count as inside
        /// "C:\app".
        /// </summary>
        private static bool IsInsideFolder(string folder, string target)
        {
            string baseDir = Path.GetFullPath(folder + "\\");
            string fullTarget = Path.GetFullPath(target);
            // For example, folder "C:\app" and target "C:\app\rpt\..\..\x.txt" resolve to
            // "C:\app\" and "C:\x.txt", so the check returns false. The second test accepts the
            // folder itself, for example "C:\app" against "C:\app\".
            return fullTarget.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
                || string.Equals(fullTarget + "\\", baseDir, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region 保存按键设置
        private static string SaveKeySet(JObject jo)
        {          
            // The settings text is stored exactly as sent and replaces the whole file. The set
            // folder must already exist, or WriteAllText throws and Receive's catch answers.
            string keyset = jo["keyset"].ToNullString();
            string keysetFile = CurConfig.StartupPath + "\\set\\keyset.txt";
            File.WriteAllText(keysetFile, keyset);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }
        #endregion
        #region 保存Pos设置

        private static string SavePosSet(JObject jo)
        {            
            // Overwrites posset.txt with the text as received. The reply is always the success
            // message unless the write throws.
            string posset = jo["posset"].ToNullString();
            string possetFile = CurConfig.StartupPath + "\\set\\posset.txt";
            File.WriteAllText(possetFile, posset);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }

        private static string SaveSelfPosSet(JObject jo)
        {
            // Same as SavePosSet but reads the "selfposset" field and writes selfposset.txt.
            string posset = jo["selfposset"].ToNullString();
            string possetFile = CurConfig.StartupPath + "\\set\\selfposset.txt";
            File.WriteAllText(possetFile, posset);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }

        #endregion

        #region 保存挂单、盘点数据

        /// <summary>
        /// 保存POS传来的行（key：行列表的参数名）
        /// </summary>
        private static string SaveRows<T>(JObject jo, string key)
        {
            // The parameter named by key holds a JSON array in string form. Each element is added
            // through BaseDao, one at a time. A failure stops at that row, and the exception
            // reaches Receive, which turns it into status 0.
            BaseDao dao = new BaseDao();
            foreach (T m in JsonConvert.DeserializeObject<List<T>>(jo[key].ToNullString()))
                dao.Add(m);
            return "{\"status\":\"1\"}";
        }

        /// <summary>
        /// Saves the held order lines found in "retaildata" as TempRetailInfo rows.
        /// </summary>
        private static string SaveTempRetail(JObject jo)
        {
            return SaveRows<TempRetailInfo>(jo, "retaildata");
        }

        private static string DeleteTempRetail(JObject jo)
        {
            // Deletes the held order by retail number within the current store only.
            new TempRetailDao().Delete(GlobalVar.mStore.storeid, jo["retailno"].ToNullString());
            return "{\"status\":\"1\"}";
        }

        /// <summary>
        /// Saves the stock count lines found in "pddata" as ReceiptDetailInfo rows.
        /// </summary>
        private static string SavePDData(JObject jo)
        {
            return SaveRows<ReceiptDetailInfo>(jo, "pddata");
        }

        #endregion

        #region 商品维护界面显示列保存
        /// <summary>
        /// 商品维护界面
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SaveGoodsEditCols(JObject jo)
        {
            // The column layout text replaces goodsedit.txt whole.
            string listCols = jo["listcols"].ToNullString();
            string file = CurConfig.StartupPath + "\\set\\goodsedit.txt";
            File.WriteAllText(file, listCols);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }
        /// <summary>
        /// 商品明细表导出
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        private static string SaveGoodsExportSet(JObject jo)
        {
            // The export settings text replaces exportset.txt whole.
            string exportset = jo["exportset"].ToNullString();
            string file = CurConfig.StartupPath + "\\set\\exportset.txt";
            File.WriteAllText(file, exportset);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }

        #endregion

        #region 执行删除
        private static string Delete(JObject jo)
        {
            string resultstr;
            // infotype picks both the entity type to delete and the table name, which is "hnerp_"
            // plus the infotype, recorded in the deletion log entry.
            string infotype = jo["infotype"].ToNullString();            
            int id = jo["id"].ToInt();
            resultstr = "";
            bool result = false;
            // Describes the deletion in a log record saved after the switch. Cases that find the
            // row first put its business number into remark.
            DeleteDataInfo ddi = new DeleteDataInfo()
            {
                tname = "hnerp_" + infotype,
                keyid = id,
                keyname = "",
                remark = "",
                deltime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                opid = 0,
                shopid = GlobalVar.mShop.shopid
            };
            switch (infotype)
            {
                // Each case sets the key column name and deletes by id. Cases that read the row
                // before deleting do so because the row is gone afterwards.
                case "brand"://品牌
                    ddi.keyname = "brandid";
                    result = new BaseDao().Delete<BrandInfo>(id);
                    break;

                case "area":
                    ddi.keyname = "codeid";
                    result = new BaseDao().Delete<AreaInfo>(id);
                    break;
                case "category"://类别
                    ddi.keyname = "catid";
                    CatInfo m  = new CategoryDao().Get<CatInfo>(id);
                    if (m != null)
                        ddi.remark = m.catno;
                    result = new BaseDao().Delete<CatInfo>(id);
                    break;
                case "dept"://部门
                    ddi.keyname = "deptid";
                    DeptInfo dept = new BaseDao().Get<DeptInfo>(id);
                    if (dept != null)
                        ddi.remark = dept.deptno;
                    result = new BaseDao().Delete<DeptInfo>(id);
                    break;
                case "vendor"://供应商
                    VendorInfo vendor = new BaseDao().Get<VendorInfo>(id);
                    if (vendor != null)
                        ddi.remark = vendor.vendorno;
                    result = new BaseDao().Delete<VendorInfo>(id);
                    ddi.keyname = "vendorid";
                    break;
                case "cust"://客户
                    ddi.keyname = "custid";
                    result = new BaseDao().Delete<CustInfo>(id);
                    break;
                case "operator"://操作员
                    OperatorInfo oper = new BaseDao().Get<OperatorInfo>(id);
                    if (oper != null)
                        ddi.remark = oper.operatorno;
                    ddi.keyname = "opid";
                    result = new BaseDao().Delete<OperatorInfo>(id);
                    break;
                case "rgoodsdetail":
                    ddi.keyname = "id";
                    result = new BaseDao().Delete<RGoodsDetailInfo>(id);
                    break;
                // For weighed goods the barcode is added to the remark after the goods number, for
                // example "G001,00012".
                case "goods"://商品
                    GoodsInfo goods = new BaseDao().Get<GoodsInfo>(id);
                    if (goods != null)
                    {
                        ddi.remark = goods.goodsno;
                        if (goods.isweight.ToInt() > 0)
                        {
                            ddi.remark += "," + goods.barcode;
                        }
                    }
                    result = new GoodsDao().Delete(id);
                    ddi.keyname = "gid";
                    break;
                // The vendorprice, mobileshop and posregister cases set no key name, so their log
                // record keeps an empty keyname.
                case "vendorprice":
                    result = new BaseDao().Delete<VendorPriceInfo>(id);
                    break;
                // A barcode has no number of its own to record, so the remark takes the goods
                // number of the goods that owns it.
                case "barcodes"://条码
                    ddi.keyname = "barid";
                    BarcodeInfo barcode = new BaseDao().Get<BarcodeInfo>(id);
                    if (barcode != null)
                    {
                        GoodsInfo goods1 = new BaseDao().Get<GoodsInfo>(barcode.gid);
                        if (goods1 != null)
                            ddi.remark = goods1.goodsno;
                    }
                    result = new BaseDao().Delete<BarcodeInfo>(id);
                    break;
                case "stores":
                    ddi.keyname = "storeid";
                    result = new BaseDao().Delete<StoreInfo>(id);
                    break;
                case "exps":
                    ddi.keyname = "expid";
                    result = new BaseDao().Delete<ExpInfo>(id);
                    break;
                case "tasks":
                    ddi.keyname = "taskid";
                    result = new BaseDao().Delete<TasksInfo>(id);
                    break;

                case "retailpaymode":
                    ddi.keyname = "payid";                  
                    RetailPayModeInfo payment = new BaseDao().Get<RetailPayModeInfo>(id);
                    if (payment != null)
                    {
                        ddi.remark = payment.paymode;                      
                    }
                    result = new BaseDao().Delete<RetailPayModeInfo>(id);
                    break;
                case "mobileshop":
                    result = new BaseDao().Delete<MobileShopsInfo>(id);
                    break;
                // Members and member grades are logged against the aspnet_ tables instead of an
                // "hnerp_" name.
                case "memcard":
                    MemberInfo mem = new MemberDao().Get<MemberInfo>(id);
                    if (mem != null)
                    {
                        ddi.remark = mem.cardno;
                    }
                    ddi.tname = "aspnet_members";
                    ddi.keyname = "userid";
                    result = new BaseDao().Delete<MemberInfo>(id);
                    break;

                case "cardgrade":
                    ddi.remark = id.ToString();
                    ddi.keyname = "gradeid";
                    ddi.tname = "aspnet_membergrades";
                    result = new BaseDao().Delete<MemberGradeInfo>(id);
                    break;

                case "posregister":
                    result = new BaseDao().Delete<PosRegisterInfo>(id);
                    break;
                // navflow only removes the entry from the in-memory list and navcompany only
                // reloads it. Neither sets result, so both reply with the failure message.
                case "navflow":
                    ddi.keyname = "navid";
                    var m1 = GlobalVar.iListNav.FirstOrDefault(p => p.navid == id);
                    if (m1 != null)
                    {
                        GlobalVar.iListNav.Remove(m1);
                    }
                    break;
                case "navcompany":
                    GlobalVar.InitNavCompany();
                    break;
            }

            // The deletion record is written even when the delete failed or the infotype was
            // unknown, and any error from writing it is ignored.
            try
            {
                new DeleteDataDao().Add(ddi);
            }
            catch
            {
            }

            // The reply depends only on the delete result, not on whether the log record was
            // saved.
            if (result)
            {
                resultstr = "{\"status\":\"1\",\"msg\":\"删除成功！\"}";
            }
            else
            {
                resultstr = "{\"status\":\"0\",\"msg\":\"删除失败！\"}";
            }
            return resultstr;
        }

        #endregion
        # region 批量删除商品
        private static string BatchdDelGoods(JObject jo)
        {
            // gids is passed to BatchDel as the same string that was received. The reply always
            // says status 1 unless BatchDel throws.
            string gids = jo["gids"].ToNullString();
            new GoodsDao().BatchDel(gids);
            return "{\"status\":\"1\",\"msg\":\"保存成功！\"}";
        }

        #endregion

        #region 卡券抵用现金
        /// <summary>
        /// Works out how much of an order the customer's unused coupons cover. It returns the total
        /// as yhqamt and the coupon list, with used coupons marked, as coupondata. The list is only
        /// computed and returned here, not saved.
        /// </summary>
        private static string CashByCoupons(JObject jo)
        {
            JObject result = new JObject();
            result["status"] = "1";
            result["yhqamt"] = 0.00M;
            try
            {
                // Holds the ids of coupons already ruled out for this order, so later copies of
                // the same coupon are skipped without checking again.
                IList<int> card = new List<int>();
                IList<RetailInfo> list = JsonConvert.DeserializeObject<List<RetailInfo>>(jo["retaildata"].ToNullString());
                int userid = jo["userid"].ToInt();
                IList<CouponItemInfo> list2 = WX.GetUserCouponItems(userid, 1);
                // Coupons are tried from the highest face value down, so the larger ones take the
                // order amount first.
                list2 = list2.OrderByDescending(p => p.Price).ToList();
                // total is the amount still counting toward spending thresholds, and sctotal is
                // the amount still left to pay. Each used coupon lowers one or both of them.
                decimal total = list.Sum(p => p.amt);
                decimal sctotal = total;
                bool isend = false;
                decimal yhqamt = 0;
                foreach (CouponItemInfo m in list2)
                {
                    if (isend)
                        break;
                    // Coupons that already have a UsedTime, from an earlier use or earlier in this
                    // pass, are skipped.
                    if (!m.UsedTime.HasValue)
                    {
                        //如果在不可用列表中
                        if (card.FirstOrDefault(p => p == m.CouponId) > 0)
                        {
                            continue;
                        }
                        //检测卡券是否使用次数是否超过
                        int tasktimes = WX.GetUsedCouponCount(userid, m.CouponId);
                        // A coupon is used only while today's count is below timesinday. The count
                        // is the stored uses plus copies of the same coupon already marked in this
                        // pass.
                        if (tasktimes < m.timesinday)
                        {
                            int counttask = list2.Where(p => p.CouponId == m.CouponId && p.UsedTime.HasValue).Count();
                            counttask += tasktimes;
                            // For example, with timesinday 2, one stored use and one copy marked
                            // here make 2, so a third copy is skipped.
                            if (counttask > 0 && counttask >= m.timesinday)
                            {
                                continue;
                            }
                            // m1 is the coupon's spending threshold, which the category and vendor
                            // cases read for this coupon.
                            decimal m1 = m.OrderUseLimit;
                            switch (m.limittype)
                            {
                                case 0: //购物满
                                    {
                                        decimal notcanamt = 0;
                                        if (m.IsDmExcluded == true)
                                        {
                                            // When promotional goods are excluded, lines flagged
                                            // isdm "1" or isdis "0" do not count toward the
                                            // threshold.
                                            notcanamt = list.Where(p => p.isdm == "1" || p.isdis == "0").Sum(p => p.amt);
                                        }
                                        // Needs the eligible amount to reach the threshold and the
                                        // amount left to pay to be above the face value. Each use
                                        // then takes the threshold off total and the face value
                                        // off sctotal.
                                        if (total - notcanamt >= m.OrderUseLimit && sctotal > m.Price)
                                        {
                                            isend = false;
                                            m.UsedTime = DateTime.Now;
                                            m.OrderId = list[0].retailno;
                                            // For example, an order of 100 with a 20-off-80 coupon
                                            // and then a 10-off-50 coupon: the first leaves total
                                            // 20 and sctotal 80, and the second fails 20 >= 50, so
                                            // yhqamt is 20.
                                            total -= m.OrderUseLimit.ToDecimal();
                                            sctotal = sctotal - m.Price;
                                            yhqamt += m.Price;
                                        }
                                        else
                                        {
                                            card.Add(m.CouponId);
                                            continue;
                                        }

                                        // Stops trying further coupons once either running amount
                                        // reaches zero.
                                        if (sctotal <= 0 || total <= 0)
                                        {
                                            isend = true;
                                        }
                                    }
                                    break;
                                case 1: //指定商品
                                    decimal goodsptotal = 0;
                                    // Adds up the lines this coupon allows, leaving out lines that
                                    // already carry a ticket id.
                                    foreach (RetailInfo goods in list)
                                    {
                                        if (m.IsCanUse(goods.gid))
                                        {
                                            if (goods.ticketid.ToNullString() == "")//不算着优惠券的金额
                                            {
                                                goodsptotal += goods.amt;
                                            }
                                        }
                                    }
                                    // With no allowed goods in the order, this coupon id is ruled
                                    // out for the rest of the pass.
                                    if (goodsptotal <= 0)
                                    {
                                        card.Add(m.CouponId);
                                        continue;
                                    }
                                    decimal curprice = m.Price.ToDecimal();
                                    if (goodsptotal < curprice)
                                    {
                                        curprice = goodsptotal;
                                    }
                                    // Adds the full face value to the discount and takes no
                                    // threshold off total. This case never sets isend.
                                    m.UsedTime = DateTime.Now;
                                    m.OrderId = list[0].retailno;
                                    yhqamt += m.Price;
                                    sctotal = sctotal - m.Price;
                                    break;
                                case 2://指定大类
                                    decimal priceccat = 0;

                                    foreach (RetailInfo goods in list)
                                    {
                                        if (goods.catno.ToNullString() != "")
                                        {
                                            // With promotion exclusion on, only lines that are not
                                            // promotional and allow discounts count toward the
                                            // category amount.
                                            if (m.IsDmExcluded == false || (goods.isdm.ToInt() <= 0 && goods.isdis.ToInt() != 0))
                                            {
                                                if (m.IsCanUseCat(goods.catno) && string.IsNullOrEmpty(goods.ticketid))//不算着优惠券的金额
                                                {
                                                    priceccat += goods.amt;
                                                }
                                            }
                                        }
                                    }
                                    // Each copy of this coupon already used in this pass uses up
                                    // one threshold's worth of the eligible category amount.
                                    int cat3 = list2.Where(p => p.CouponId == m.CouponId && p.UsedTime.HasValue).Count();
                                    priceccat -= m1 * cat3;
                                    // For example, an eligible amount of 60 with threshold 30 and
                                    // one copy already used leaves 30, which still qualifies. A
                                    // second used copy would leave 0 and rule the coupon out.
                                    if (priceccat <= 0 || priceccat < m1)
                                    {
                                        card.Add(m.CouponId);
                                        continue;
                                    }
                                    // The discount is the face value capped at the remaining
                                    // eligible amount. For example, a face value of 20 against 15
                                    // left gives 15.
                                    decimal priceccat1 = m.Price.ToDecimal();
                                    if (priceccat < priceccat1)
                                    {
                                        priceccat1 = priceccat;
                                    }
                                    m.UsedTime = DateTime.Now;
                                    m.OrderId = list[0].retailno;
                                    total -= m1;
                                    yhqamt += priceccat1;
                                    sctotal = sctotal - priceccat1;
                                    if (total <= 0 || sctotal <= 0)
                                    {
                                        isend = true;
                                    }
                                    break;
                                case 3://指定供应商
                                    decimal pricevendor = 0;
                                    foreach (RetailInfo goods in list)
                                    {
                                        if (goods.vendorid != 0)
                                        {

                                            if (m.IsDmExcluded == false || (goods.isdm.ToInt() <= 0 && goods.isdis.ToInt() != 0))
                                            {
                                                // Only lines whose vendor the coupon accepts and
                                                // that have no ticket id count toward the vendor
                                                // amount.
                                                if (m.IsCanUseVendor(goods.vendorid) && string.IsNullOrEmpty(goods.ticketid))//不算着优惠券的金额
                                                {
                                                    pricevendor += goods.amt;
                                                }
                                            }
                                        }
                                    }
                                    // As with categories, copies already used in this pass each
                                    // take one threshold off the vendor amount before the check.
                                    int cat2 = list2.Where(p => p.CouponId == m.CouponId && p.UsedTime.HasValue).Count();
                                    pricevendor -= m1 * cat2;
                                    if (pricevendor <= 0 || pricevendor < m1)
                                    {
                                        card.Add(m.CouponId);
                                        continue;
                                    }
                                    decimal curprice2 = m.Price.ToDecimal();
                                    if (pricevendor < curprice2)
                                    {
                                        curprice2 = pricevendor;
                                    }
                                    m.UsedTime = DateTime.Now;
                                    m.OrderId = list[0].retailno;
                                    total -= m1;
                                    // Here the full face value is added, not the capped amount in
                                    // curprice2, and total is lowered by the threshold.
                                    sctotal = sctotal - m.Price;
                                    yhqamt += m.Price;
                                    if (total <= 0 || sctotal <= 0)
                                    {
                                        isend = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
                // The returned list includes every coupon, with UsedTime and OrderId set on the
                // ones chosen for this order.
                result["coupondata"] = JsonConvert.SerializeObject(list2);
                result["yhqamt"] = yhqamt;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing retaildata field, sets status 0 with the
                // message. The reply still carries the yhqamt of 0 set at the start.
                result["status"] = "0";
                result["msg"] = ex.Message;
                Log.Error("CashByCoupons", jo.ToString() + "\r\n" + ex.Message + ex.StackTrace);
            }
            return result.ToString();

        }

        #endregion
        #endregion
    }
}
