/*
 * Holds process-wide static state of the store server: the online flag, the company, card-company
 * and store records, setting objects, online registers, today's navigation tour numbers and the
 * queue of retail files to upload. It also builds the local database from schema.sql, reads its
 * version, and reloads today's navigation records and the navigation company table. Logs are
 * written to two text boxes on the UI thread. Those boxes are assigned from outside; while unset
 * or disposed, server messages go to the file log and client messages are dropped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.NAV;
using FenveRex.SQLiteDao;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 服务程序全局变量：企业、会员企业、分店、各项设置、在线POS、导航团号，以及建库和服务端日志
    /// </summary>
    public class GlobalVar
    {
        public static string Ver = "8.0.0";

        //总部是否联通
        public static bool isOnLine = true;

        //显示客户端请求日志
        public static bool isShowClientRequest = false;

        public static ShopInfo mShop;
        public static ShopInfo mCardShop;
        /// <summary>
        /// Must be set before InitNavList, which reads storeid from it.
        /// </summary>
        public static StoreInfo mStore;

        public static SysSetInfo mSysSet;
        public static CardSetInfo mCardSet;
        public static RetailSetInfo mRetailSet;
        public static GoodsSetInfo mGoodsSet;
        public static BelneDorInfo mBelneDorInfo;

        //在线POS
        public static List<PosRegisterInfo> onLinePos = new List<PosRegisterInfo>();

        //当天导航团号
        public static List<NavFlowInfo> iListNav = new List<NavFlowInfo>();

        //待上传的零售单文件(topost\)
        public static ConcurrentQueue<string> retailFile = new ConcurrentQueue<string>();

        //客户端日志、服务端日志
        public static TextBox tLines;
        public static TextBox tServerLines;

        /// <summary>
        /// 建库：执行程序目录下schema.sql中的建表语句(CREATE TABLE IF NOT EXISTS)
        /// </summary>
        public static void CreateDb()
        {
            try
            {
                string file = CurConfig.StartupPath + "\\schema.sql";
                if (!File.Exists(file))
                {
                    return;
                }
                List<string> sqls = new List<string>();
                // Statements are split purely on ';' with no parsing of quotes, and blank pieces,
                // such as the text after the last ';', are dropped.
                foreach (string s in File.ReadAllText(file).Split(';'))
                {
                    if (s.Trim() != "")
                    {
                        sqls.Add(s.Trim());
                    }
                }
                DbHelper.ExecuteSqlTran(sqls);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so startup goes on without the schema.
                Log.Error("createdb", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 本地库版本(sysparams sqlite/dbver)，无则8.0
        /// </summary>
        public static string GetDbVer()
        {
            SysparamsInfo sysinfo = new SysParamsDao().Get("sqlite", "dbver");
            return sysinfo == null ? "8.0" : sysinfo.value;
        }

        /// <summary>
        /// 取本店当天的导航团号
        /// </summary>
        public static void InitNavList()
        {
            try
            {
                IList<ConSetInfo> con = new List<ConSetInfo>();
                con.Add(new ConSetInfo("storeid", "=", mStore.storeid.ToString(), "int"));
                // Selects rows dated today or later; the date is passed as a "yyyy-MM-dd" string
                // tagged as a date.
                con.Add(new ConSetInfo("indate", ">=", DateTime.Today.ToString("yyyy-MM-dd"), "date"));
                IList<NavFlowInfo> list = Info.GetModelList<NavFlowInfo>("navflow", con);
                // On a null result the previous list stays; otherwise a new list replaces the
                // field, so code still holding the old list keeps it unchanged.
                if (list != null)
                {
                    iListNav = new List<NavFlowInfo>(list);
                }
            }
            catch (Exception ex)
            {
                Log.Error("initnavlist", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 重新下载导航公司表
        /// </summary>
        public static void InitNavCompany()
        {
            try
            {
                DownTableInfo dt = new BaseDao().Get<DownTableInfo>("hnerp_navcompany");
                if (dt == null)
                {
                    return;
                }
                // The table is emptied and maxtime set to 0 so the download starts from time 0
                // rather than from the last stored time.
                DbHelper.ExecuteSql("delete from hnerp_navcompany");
                dt.maxtime = 0;
                long bv = Sys.GetDownData(dt);
                // Only a positive result is stored as the new maxtime; zero or less leaves the
                // stored value.
                if (bv > 0)
                {
                    new DownTablesDao().UpdateMaxtime(dt.tname, bv);
                }
            }
            catch (Exception ex)
            {
                Log.Error("initnavcompany", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 服务端日志
        /// </summary>
        public static void ServerLog(string msg)
        {
            // Copies the field to a local so the null/disposed check and the closure use the same
            // box even if the field is reassigned.
            TextBox t = tServerLines;
            if (t == null || t.IsDisposed)
            {
                Log.Info("server", msg);
                return;
            }
            // BeginInvoke posts the append to the box's UI thread without waiting, since callers
            // may be listener threads.
            t.BeginInvoke(new Action(() => t.AppendText(msg + "\r\n")));
        }

        /// <summary>
        /// 客户端请求日志
        /// </summary>
        public static void ClientLog(string msg)
        {
            TextBox t = tLines;
            // Client logging stays off unless isShowClientRequest is set.
            if (!isShowClientRequest || t == null || t.IsDisposed)
            {
                return;
            }
            t.BeginInvoke(new Action(() => t.AppendText(DateTime.Now.ToString("HH:mm:ss ") + msg + "\r\n")));
        }
    }
}
