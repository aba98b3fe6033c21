/*
 * Keeps the local data store in sync with the head office and pushes queued retail sales upward,
 * all on background tasks that stop when the shared cancellation token is cancelled. TokenInit has
 * to run before DownLoading or StartDownTask, because both loops read the static token.
 * StartDownTask polls the server each minute for table names and puts them in downQueue. The
 * DownLoading loop takes one name per pass through ReqeuestDown, uploads retail files, and every
 * five minutes runs the full DownDataFromServer refresh. Shop and store details are shared through
 * GlobalVar and refreshed during that full run.
 */
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZaldaLin.Server
{
    public class DownData
    {
        /// <summary>
        /// Filled by the StartDownTask loop and drained by ReqeuestDown on a different task, hence
        /// the concurrent queue.
        /// </summary>
        public static ConcurrentQueue<string> downQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// True only while the DownLoading loop is inside its periodic DownDataFromServer call.
        /// </summary>
        public static bool isDowning = false;
        public static CancellationTokenSource cts;
        public static CancellationToken token;
        /// <summary>
        /// Creates a fresh source, so a token cancelled earlier is replaced and the loops can be
        /// started again.
        /// </summary>
        public static void TokenInit()
        {
            cts = new CancellationTokenSource();
            token = cts.Token;
        }

        /// <summary>
        /// Only signals the token; each loop notices it at the top of its next pass, so a download
        /// already under way runs to its end.
        /// </summary>
        public static void TokenCancel()
        {
            cts.Cancel();
            Log.Info("token", "cancel");
        }

        public static void DownLoading()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Starting the timer 70 minutes in the past makes the first pass see at least
                    // 5 elapsed minutes, so a full download and retail reload happen at once
                    // instead of five minutes after start.
                    DateTime dt = DateTime.Now.AddMinutes(-70);
                    if (GlobalVar.isOnLine)
                    {
                        // Runs once per start, and only if online at that moment, to pull the
                        // server's table list before any table is fetched.
                        UpgradeDownTables();
                    }

                    while (!token.IsCancellationRequested)
                    {
                        if (GlobalVar.isOnLine)
                        {
                            // Each pass handles at most one queued name, so a backlog of N names
                            // needs about N passes of one second or more.
                            ReqeuestDown();
                            Thread.Sleep(1000);
                            TimeSpan ts = DateTime.Now - dt;
                            // The same 5-minute test drives both calls: with dt reset at 12:00, a
                            // pass at 12:05 or later reloads the topost folder and runs the full
                            // download, then dt moves to that time.
                            UpRetail(ts.TotalMinutes >= 5);
                            if (ts.TotalMinutes >= 5)
                            {
                                isDowning = true;
                                DownDataFromServer();
                                dt = DateTime.Now;
                                isDowning = false;
                            }
                        }
                        else
                        {
                            Thread.Sleep(1000);
                        }
                    }
                    Log.Info("download", "cancel");
                }
                catch (Exception ex)
                {
                    Log.Error("downdata", ex.Message + ex.StackTrace);
                }
            });
        }

        /// <summary>
        /// 上传POS提交的零售单(topost\中的文件，由GlobalVar.retailFile排队)到总部，成功后删除文件；
        /// reload(启动及每5分钟)时先把topost\中还未上传的文件重新排队
        /// </summary>
        public static void UpRetail(bool reload)
        {
            try
            {
                if (reload)
                {
                    foreach (string f in Directory.GetFiles(CurConfig.StartupPath + "\\topost", "*.txt"))
                    {
                        // Skips files already waiting, so a reload does not queue the same file
                        // twice.
                        if (!GlobalVar.retailFile.Contains(f)) GlobalVar.retailFile.Enqueue(f);
                    }
                }
                string file;
                while (GlobalVar.retailFile.TryDequeue(out file))
                {
                    // A file whose save returns false is removed from the queue but kept on disk,
                    // so it is retried only after the next reload puts it back.
                    if (File.Exists(file) && RetailAccess.SaveRetail(JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file))))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("UpRetail", ex.Message + ex.StackTrace);
            }
        }

        private static void UpgradeDownTables()
        {
            try
            {
                // Reads the server's list of tables; existing local rows are never overwritten, so
                // their saved maxtime survives and only new table names are added.
                DataTable dt = Info.GetList("downtables", new List<ConSetInfo>());
                if (dt == null || dt.Rows.Count == 0)
                {
                    return;
                }

                IList<DownTableInfo> ls = DataHelper.DataTableToList<DownTableInfo>(dt);
                foreach (DownTableInfo dti in ls)
                {
                    if (!new DownTablesDao().Exist(dti.tname))
                    {
                        new DownTablesDao().Add(dti);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("UpgradeDownTables", ex.Message + ex.StackTrace);
            }
        }

        private static IList<DownTableInfo> GetDownList()
        {
            // Loads every local table row and stamps the current shop and store ids on the
            // in-memory copies, so callers should fetch it after GlobalVar.mShop and mStore are
            // set.
            IList<DownTableInfo> list = new BaseDao().GetModelList<DownTableInfo>("", "");

            foreach (DownTableInfo item in list)
            {
                item.shopid = GlobalVar.mShop.shopid;
                item.storeid = GlobalVar.mStore.storeid;
            }
            return list;
        }


        public static void ReqeuestDown()
        {
            try
            {
                IList<DownTableInfo> list;
                string tname;
                if (downQueue.TryDequeue(out tname))
                {
                    list = GetDownList();
                    Log.Info("ReqeuestDown", "tname:" + tname + "\r\n");
                    // Maps a queued short name to its stored table name; for example "goods" falls
                    // through to the default and becomes "hnerp_goods", while "memcard" becomes
                    // "aspnet_members".
                    switch (tname)
                    {
                        case "dddwcols":
                            tname = "sys_dddwcols";
                            break;
                        case "ddlbcols":
                            tname = "sys_ddlbcols";
                            break;
                        case "cardgrade":
                            tname = "aspnet_membergrades";
                            break;
                        case "memcard":
                            tname = "aspnet_members";
                            break;
                        case "deletedata":
                            tname = "hnerp_deletedata";
                            // Applies server-side deletions at once; the name then goes on through
                            // the normal timestamp and fetch steps below.
                            DeleteData();
                            break;
                        case "navflow":
                            GlobalVar.InitNavList();
                            // Only reloads the navigation list; no download time is recorded and
                            // no table is fetched.
                            return;
                        default:
                            tname = "hnerp_" + tname;
                            break;
                    }

                    BlsApi.UpdateDownTime(tname);

                    if (tname == "hnerp_adjust")
                    {
                        BlsApi.UpdateDownTime("hnerp_deletedata");
                    }

                    // Names missing from the local table list are not fetched, though their
                    // download time was already recorded above.
                    DownTableInfo dt = list.FirstOrDefault(p => p.tname == tname);
                    if (dt != null)
                    {
                        long bv = Sys.GetDownData(dt);

                        // The stored maxtime moves only when the call returns a positive value, so
                        // a zero or negative result leaves the next fetch starting from the old
                        // point.
                        if (bv > 0)
                        {
                            dt.maxtime = bv;
                            new DownTablesDao().UpdateMaxtime(dt.tname, bv);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("ReqeuestDown", ex.Message + ex.StackTrace);
            }
        }

        private static void DeleteData()
        {
            // Uses the stored row for hnerp_deletedata as the fetch position; the id returned
            // through lastid is handed to DelData along with the rows to remove.
            DownTableInfo dt = new BaseDao().Get<DownTableInfo>("hnerp_deletedata");
            long lastid = 0;
            IList<DeleteDataInfo> list = Sys.DownDeleteData(dt, out lastid);
            new DeleteDataDao().DelData(list, dt, lastid);
            BlsApi.UpdateDownTime("hnerp_deletedata");
        }

        public static void UpgradeDB()
        {
            try
            {
                // Falls back to "8.0" when the local parameters hold no sqlite/dbver entry; the
                // version read decides which upgrade statements the server returns.
                string ver = "8.0";
                SysparamsInfo sys = new SysParamsDao().Get("sqlite", "dbver");
                if (sys != null)
                {
                    ver = sys.value;
                }


                JArray jarr = Sys.GetUpgradeSql(ver);
                if (jarr == null || jarr.Count == 0)
                {
                    return;
                }

                new BaseDao().UpgradeDb(jarr);
            }
            catch (Exception ex)
            {
                Log.Error("upgradedb", ex.Message + ex.StackTrace);
            }
        }
        
        public static void DownDataFromServer()
        {
            try
            {

                // The schema is upgraded first, so tables fetched afterwards meet the current
                // layout.
                UpgradeDB();
                // A null reply leaves the previous shop or store in place instead of clearing it.
                ShopInfo shop = Info.GetShop(GlobalVar.mShop.shopno);
                if (shop != null)
                {
                    GlobalVar.mShop = shop;
                }

                StoreInfo store = Info.GetModelById<StoreInfo>("stores", GlobalVar.mStore.storeid);
                if (store != null)
                {
                    GlobalVar.mStore = store;
                }
                IList<DownTableInfo> list = GetDownList();

                // Deletions are applied before the table loop, which skips hnerp_deletedata and
                // v_pos_dmdata.
                DeleteData();
                foreach (DownTableInfo dt in list)
                {
                    if (dt.tname != "hnerp_deletedata" && dt.tname != "v_pos_dmdata")
                    {
                        GlobalVar.ServerLog("正在下载" + dt.disp + "...");
                        // Each table has its own try, so one failed table is logged and the rest
                        // still download.
                        try
                        {
                            long bv = Sys.GetDownData(dt);

                            if (bv > 0)
                            {
                                dt.maxtime = bv;
                                new DownTablesDao().UpdateMaxtime(dt.tname, bv);
                            }
                            BlsApi.UpdateDownTime(dt.tname);
                        }
                        catch (Exception ex)
                        {
                            GlobalVar.ServerLog("下载" + dt.disp + "失败！" + ex.Message);
                            Log.Error("downdatafromserver", dt.tname + "\r\n" + ex.Message + ex.StackTrace);
                        }
                    }
                }
                // Saves the refreshed shop and store as JSON before the database copy below.
                DownInitData();
                GlobalVar.ServerLog("所有数据下载完成!");


                //拷贝下载的数据库

                string src = CurConfig.StartupPath + "\\data\\zaldalin.db";
                string dest = CurConfig.StartupPath + "\\data\\pos.db";
                // Overwrites pos.db with a full copy of the freshly updated zaldalin.db.
                System.IO.File.Copy(src, dest, true);

                //删除非当天下载的数据
                string dpath = CurConfig.StartupPath + "\\downdata";
                // GetFiles throws if the downdata folder is missing; that case ends in the outer
                // catch after the copy is already done.
                string[] fls = Directory.GetFiles(dpath);
                if (fls.Length > 0)
                {
                    foreach (string s in fls)
                    {
                        // Files whose path contains "hnerp_" are always kept; others survive only
                        // when their path contains today's date stamp in yyMMdd_ form.
                        if (s.IndexOf("hnerp_") < 0)
                        {
                            if (s.IndexOf(DateTime.Now.ToString("yyMMdd_")) < 0)
                                File.Delete(s);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalVar.ServerLog("下载错误:" + ex.Message);
                Log.Error("DownDataFromServer", ex.Message + ex.StackTrace);
            }
        }


        private static void DownInitData()
        {
            SysDataInfo ds = new SysDataInfo() { dataname = "shopinfo", datatype = "json" };
            ds.content = JsonConvert.SerializeObject(GlobalVar.mShop);
            new SysDataDao().Save(ds);
            SysDataInfo ds1 = new SysDataInfo() { dataname = "storeinfo", datatype = "json" };
            ds1.content = JsonConvert.SerializeObject(GlobalVar.mStore);
            new SysDataDao().Save(ds1);
        }

        public static void StartDownTask()
        {
            // When isonlyonline is "1" no polling task starts, so downQueue stays empty and only
            // the periodic full download runs.
            string onlyonline = CurConfig.GetAppSettingValue("isonlyonline");
            if (onlyonline == "1")
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    if (!GlobalVar.isOnLine)
                    {
                        Thread.Sleep(1000); continue;
                    }
                    // Asks the server which tables need fetching for the current store; while
                    // offline the loop instead checks again every second.
                    IList<string> list = Sys.GetNDDS(GlobalVar.mStore.storeid);
                    if (list != null && list.Count > 0)
                    {
                        foreach (string s in list)
                        {
                            downQueue.Enqueue(s);
                        }
                    }
                    Thread.Sleep(60 * 1000);
                }
            });
        }


    }
}
