/*
 * Static request handlers for an HTTP listener. Each one reads its parameters from the request
 * query string and looks data up in one of three places: the local database through DAO classes,
 * files under CurConfig.StartupPath, or shared GlobalVar state. It returns a JSON object rendered
 * as a string, usually with "status" set to "1" for success or "0" for failure, plus "Data",
 * "data" or "msg"; PosDownData instead returns a file's text as is, and RequestDownData returns
 * nothing. PosOnline, PosOffline and GetPosOnLine share the GlobalVar.onLinePos registry of
 * connected POS terminals. Lookups that come back empty can push a table name onto
 * DownData.downQueue, the same queue RequestDownData feeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using FenveRex.Core;
using FenveRex.SQLiteDao;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using FenveRex.Entities;
using FenveRex.Entities.Members;
using FenveRex.Entities.NAV;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// Holds only static methods and no fields of its own; every piece of shared state it touches
    /// lives in GlobalVar, DownData, CurConfig or ServerHttp.
    /// </summary>
    public class GetProcess
    {
       /// <summary>
       /// Reports the database version stored as sysparam section "sqlite", name "dbver". When that
       /// row is absent the reply still has status "1", carrying the fallback "8.0", so a caller
       /// cannot tell a stored value from the default.
       /// </summary>
       public static string  GetDbVer()
       {
           JObject ret = new JObject();
           string dbver = "8.0";
           SysparamsInfo sysinfo = new SysParamsDao().Get("sqlite", "dbver");
           if (sysinfo != null)
           {
               dbver = sysinfo.value;
           }
           ret["status"] = "1";
           ret["dbver"] = dbver;
           return ret.ToString();

       }
        /// <summary>
        /// Returns the function records named in an operator's recent-functions setting. The
        /// setting is a JSON array of RecentFuncInfo stored under the key "recentfuncs_" plus opid;
        /// a missing opid concatenates as empty, giving the key "recentfuncs_". Status stays "0"
        /// with an empty msg when the setting or its list is absent or empty. On success the
        /// payload sits under lowercase "data", not "Data".
        /// </summary>
        public static string GetRecentFuncs(HttpListenerContext context)
        {
                JObject ret = new JObject();
                ret["status"] = "0";
                ret["msg"] = "";
                string opid = context.Request.QueryString["opid"];
                SystemSetInfo setinfo = new SystemSetDao().Get("recentfuncs_" + opid);
                if (setinfo != null)
                {
                    // Content holding the JSON text null deserializes to a null list, which the
                    // next check treats the same as an empty one.
                    IList<RecentFuncInfo> rlist = JsonConvert.DeserializeObject<List<RecentFuncInfo>>(setinfo.content);
                    if (rlist != null && rlist.Count > 0)
                    {
                        // Builds a quoted, comma-separated list with a trailing comma: names a and
                        // O'b give 'a','O''b',. The Count check above guarantees at least one
                        // entry, so the Remove below always has a comma to drop, producing "name
                        // in ( 'a','O''b')".
                        string nameslist = "";
                        foreach (var fname in rlist)
                        {
                            nameslist = nameslist + "'" + SqlStr(fname.fname) + "',";
                        }
                        nameslist = "name in ( " + nameslist.Remove(nameslist.Length - 1) + ")";
                        IList<FuncsInfo> flist = new BaseDao().GetModelList<FuncsInfo>(nameslist, "");
                        // The FuncsInfo objects returned by the query carry the recent-list data
                        // back. id is overwritten with the entry's ord and funcdetail with its
                        // ftype. If two list entries share an fname, FirstOrDefault applies only
                        // the first one's values.
                        foreach (var f in flist)
                        {
                            RecentFuncInfo ri = rlist.FirstOrDefault(p => p.fname == f.name);
                            if (ri != null)
                            {
                                f.id = ri.ord;
                                f.funcdetail = ri.ftype;
                            }
                        }
                        ret["status"] = "1";
                        ret["data"] = JsonConvert.SerializeObject(flist);
                    }
                }
                return ret.ToString();
         
           
        }
       
        /// <summary>
        /// Finds a NavFlowInfo by number, first in the in-memory GlobalVar.iListNav and then
        /// through Info.GetModelByNo with "navflow" as its first argument. Either hit is returned
        /// under lowercase "data"; a miss in both gives status "0" with a message.
        /// </summary>
        public static string GetNavFlow(HttpListenerContext context)
        {
            JObject ret = new JObject();
         
            string navno=context.Request.QueryString["navno"];
            // A three-character number is taken as a short form and expanded with the server's
            // local date in yyMMdd form plus a hyphen. So "012" becomes six date digits, a hyphen,
            // then 012. Numbers of any other length are used as given.
            if (navno.Length == 3)
            {
                navno = DateTime.Now.ToString("yyMMdd-") +navno;
            }
            // Only a miss in the in-memory list costs a database lookup; both paths produce the
            // same reply shape.
            NavFlowInfo nf = GlobalVar.iListNav.FirstOrDefault(p => p.navno == navno);
            if (nf != null)
            {
                ret["status"] = "1";
                ret["data"] = JsonConvert.SerializeObject(nf);
            }
            else
            {
                NavFlowInfo navinfo = Info.GetModelByNo<NavFlowInfo>("navflow", navno);
                if (navinfo != null)
                {
                    ret["status"] = "1";
                    ret["data"] = JsonConvert.SerializeObject(navinfo);
                    return ret.ToString();
                }
                ret["status"] = "0";
                ret["msg"] = "没有该团号";
               
            }
            return ret.ToString();
          
        }
       
        /// <summary>
        /// Returns the whole GlobalVar.onLinePos registry, as filled by PosOnline and pruned by
        /// PosOffline, serialized as JSON text under lowercase "data".
        /// </summary>
        public static string GetPosOnLine(HttpListenerContext context)
        {
                JObject ret = new JObject();

                ret["status"] = "1";
                ret["data"] = JsonConvert.SerializeObject(GlobalVar.onLinePos);
                return ret.ToString();

           
        }

        /// <summary>
        /// Registers a POS terminal in GlobalVar.onLinePos, keyed by posno. An unknown posno is
        /// added with the current time as lastdate and the given name, ip and isai.
        /// </summary>
        public static string PosOnline(HttpListenerContext context)
        {
           
            string posno = context.Request.QueryString["posno"];
            string posname = context.Request.QueryString["posname"];
            string ip = context.Request.QueryString["ip"];
            string isai = context.Request.QueryString["isai"];
            JObject ret = new JObject();
              //先判断posno是否已经登记
            PosRegisterInfo pp=GlobalVar.onLinePos.FirstOrDefault(p=>p.posno==posno);
            if (pp == null)
            {
                pp=new PosRegisterInfo()
                {
                  posname=posname,posno=posno,ip=ip,lastdate=DateTime.Now,isai=isai
                };
                GlobalVar.onLinePos.Add(pp);
            }
            else
            {
                // For a posno already in the registry, posname decides the outcome. The same name
                // is accepted again with status "1" and the stored entry left as it is. A
                // different name fails with status "0" and a message naming the machine that holds
                // the number, so one posno never maps to two names in the registry.
                if(posname!=pp.posname)
                 {
                     
                     ret["status"] = "0";
                     ret["msg"] = "POS机号与机器" + pp.posname + "重复！";
                     return ret.ToString();
               
                 }
            }
            ret["status"] = "1";
            ret["msg"] = ""; 
            return ret.ToString();

           
        }
        /// <summary>
        /// Removes the first registry entry with the given posno. The reply is status "1" whether
        /// or not an entry was found, so a repeated offline call gets the same answer as the first.
        /// </summary>
        public static string PosOffline(HttpListenerContext context)
        {

            string posno = context.Request.QueryString["posno"];
            JObject ret = new JObject();
            PosRegisterInfo pp = GlobalVar.onLinePos.FirstOrDefault(p => p.posno == posno);
            if (pp != null)
            {
                GlobalVar.onLinePos.Remove(pp);
            }
            ret["status"] = "1";
            ret["msg"] = "";
            return ret.ToString();


        }

        /// <summary>
        /// Returns the cached GlobalVar.mShop object as JSON text under "Data"; nothing is read
        /// from the database, so the reply shows whatever GlobalVar held when the call arrived.
        /// </summary>
        public static string GetShop(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            ret["Data"] = JsonConvert.SerializeObject(GlobalVar.mShop);
            return ret.ToString();
        }

        /// <summary>
        /// Same as GetShop but for GlobalVar.mStore, whose storeid also scopes GetTempRetail and
        /// GetTempSumData further down.
        /// </summary>
        public static string GetStore(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            ret["Data"] = JsonConvert.SerializeObject(GlobalVar.mStore);
            return ret.ToString();
        }

        /// <summary>
        /// HttpListenerRequest.IsLocal is true when the request came from the same machine. It is
        /// sent as a JSON boolean, not as the "1"/"0" text the status field uses.
        /// </summary>
        public static string IsLocalProxy(HttpListenerContext context)
        {
            JObject ret = new JObject();
            //请求是否来自本机
            ret["status"] = "1";
            ret["Data"] = context.Request.IsLocal;
            return ret.ToString();
        }

        /// <summary>
        /// Sends the server's local clock as text in yyyy-MM-dd HH:mm:ss form with a 24-hour clock,
        /// so a quarter past two in the afternoon reads 14:15:00.
        /// </summary>
        public static string GetServerTime()
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            ret["Data"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return ret.ToString();
        }

        /// <summary>
        /// Returns GlobalVar.Ver under "Ver" rather than the usual "Data" key.
        /// </summary>
        public static string GetServerVer()
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            ret["Ver"] = GlobalVar.Ver;
            return ret.ToString();
        }

     
        /// <summary>
        /// Asks DMDataDao whether goods gid is excluded from the adjustment m.adjustid. GetGoodsDis
        /// uses this to drop category and vendor matches; a new DAO is created on each call.
        /// </summary>
        private static bool IsExclude(DmDataInfo m,int gid)
        {
            DMDataDao dmdao = new DMDataDao();
          
            return dmdao.IsExcluded(m.adjustid, gid);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal: O'Brien
        /// becomes O''Brien. Null stays null, and concatenating null into a string adds nothing, so
        /// a missing parameter ends up as the empty literal ''.
        /// </summary>
        private static string SqlStr(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds the one promotion record that applies to goods gid for member grade gradeid. The
        /// lookup order is fixed and the first hit wins: "MM" (only when gradeid is not negative),
        /// then "DM", "OM", "TM" and "QM" by goods id, then "CM" by category number, then "VM" by
        /// vendor. Status stays "0" with no message when nothing matches.
        /// </summary>
        public static string GetGoodsDis(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "0";
            int gid = context.Request.QueryString["gid"].ToInt();
            int gradeid = context.Request.QueryString["gradeid"].ToInt();
            IList<DmDataInfo> dmlist = new List<DmDataInfo>();
            DmDataInfo dm = null;
            if (gradeid >= 0)
            {
                dm = new DMDataDao().Get("MM", gid, gradeid);
            }
            if (dm == null)
            {
                dm = new DMDataDao().Get("DM", gid, gradeid);
            }
            if (dm == null)
            {
                dm = new DMDataDao().Get("OM", gid, gradeid);
            }
            if (dm == null)
            {
                dm = new DMDataDao().Get("TM", gid, gradeid);
            }
            if (dm == null)
            {
                dm = new DMDataDao().Get("QM", gid, gradeid);
            }
            // The goods record is loaded only after the five id-based lookups. A goods with isdis
            // "0" then returns status "0" even if one of those lookups matched, so such goods
            // never receive a record from this method.
            GoodsInfo goods = ((BaseDao)new GoodsDao()).Get<GoodsInfo>(gid);
            if (goods.isdis == "0")
            {
                return ret.ToString();
            }
            // Category rules are fetched for the grade at the current time. The exact trimmed
            // catno match is taken first and cleared if gid is excluded from its adjustment. The
            // loop then runs regardless and replaces it with the first rule, in list order, whose
            // trimmed goodsno is a prefix of catno and does not exclude gid. An exact match is
            // itself a prefix, so list order decides: for catno "010203" with rules "01" then
            // "0102", "01" wins.
            if (dm == null)
            {
                dmlist = new DMDataDao().GetModelList("CM", gradeid, DateTime.Now);
                dm = dmlist.FirstOrDefault(p => p.goodsno.Trim() == goods.catno.Trim());
                if (dm != null && IsExclude(dm, gid))
                {
                    dm = null;
                }
                foreach (DmDataInfo d in dmlist)
                {
                    if (goods.catno.StartsWith(d.goodsno.Trim()) && !IsExclude(d, gid))
                    {
                        dm = d;
                        break;
                    }
                }
            }
            // Vendor rules are tried last, keyed by goods.vendorid instead of gid, and are dropped
            // when gid is excluded from that adjustment. The five id-based lookups at the top get
            // no exclusion check.
            if (dm == null)
            {
                dm = new DMDataDao().Get("VM", goods.vendorid, gradeid);
                if (dm != null && IsExclude(dm, gid))
                {
                    dm = null;
                }
            }
            if (dm != null)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(dm);
            }
           return ret.ToString();
        }

        /// <summary>
        /// Lists the bare file names, without folder, of the files directly in the pic folder under
        /// the startup path; subfolders are not searched. The name array is sent as JSON text under
        /// "Data".
        /// </summary>
        public static string GetPicFileList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
           
            string[] fileslist = Directory.GetFiles(CurConfig.StartupPath + "\\pic");
            for (int i = 0; i < fileslist.Length; i++)
            {
                fileslist[i] = Path.GetFileName(fileslist[i]);
            }
            ret["Data"] = JsonConvert.SerializeObject(fileslist);
            return ret.ToString();


        }
        
        /// <summary>
        /// Describes what a client can update, chosen by updatetype. "main" and "pos" both read
        /// update\main\UpdateList.xml; "data" lists the file names in the downdata folder; any
        /// other value reads update\&lt;updatetype&gt;\UpdateList.xml. A missing list file or an
        /// empty folder gives status "0". Any exception, such as a missing downdata folder, is
        /// logged and its message returned with status "0".
        /// </summary>
        public static string GetUpdateList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            //main, pos,data
            ret["status"] = "1";
            try
            {
                string updatetype = context.Request.QueryString["updatetype"];
                DataTable dtfile = new DataTable();
                string dtxmlpath="";
                switch (updatetype)
                {
                    case "main":
                    case "pos":
                        dtxmlpath = CurConfig.StartupPath + "\\update\\main\\UpdateList.xml";
                        if (File.Exists(dtxmlpath))
                        {
                            // DataTable.ReadXml needs the file to carry a schema it can read, and
                            // throws otherwise; that exception lands in the catch below. TableName
                            // is then set to the update type so the serialized table is labelled
                            // by it.
                            dtfile.ReadXml(dtxmlpath);
                            dtfile.TableName = "main";
                            ret["Data"] = JsonConvert.SerializeObject(dtfile);
                        }
                        else
                        {
                            ret["status"] = "0";
                            ret["msg"] = "没有升级文件";
                        }
                        break;
                    // Only file names are sent here; a client fetches each file's contents
                    // separately through GetDownDataFile.
                    case "data":
                        string[] fileslist = Directory.GetFiles(CurConfig.StartupPath + "\\downdata");
                        if (fileslist.Length > 0)
                        {
                            for (int i = 0; i < fileslist.Length; i++)
                            {
                                fileslist[i] = Path.GetFileName(fileslist[i]);
                            }
                            ret["Data"] = JsonConvert.SerializeObject(fileslist);
                        }
                        else
                        {
                            ret["status"] = "0";
                            ret["msg"] = "没有数据文件";
                        }
                        break;
                    // The folder name comes straight from updatetype, so each new update channel
                    // only needs its own update\<name>\UpdateList.xml and no code change.
                    default:
                        dtxmlpath = CurConfig.StartupPath + "\\update\\"+updatetype+"\\UpdateList.xml";
                        if (File.Exists(dtxmlpath))
                        {
                            dtfile.ReadXml(dtxmlpath);
                            dtfile.TableName = updatetype;
                            ret["Data"] = JsonConvert.SerializeObject(dtfile);
                        }
                        else
                        {
                            ret["status"] = "0";
                            ret["msg"] = "没有升级文件";
                        }
                        break;
                            
                }
              
                
     
                
            }
            catch (Exception ex)
            {
                Log.Error("GetUpdateList", ex.Message + ex.StackTrace);
                ret["status"] = "0";
                ret["msg"] = ex.Message;
            }
          
            return ret.ToString();


        }
           
        /// <summary>
        /// Returns a file from the downdata folder as the entire reply. Its text is parsed as a
        /// JSON object and replaces ret, so status and every other key come from the file itself,
        /// and the "1" set above is discarded. Path.GetFileName keeps only the last path segment,
        /// so "sub\x.txt" reads downdata\x.txt. Text that is not a JSON object makes JObject.Parse
        /// throw out of this method.
        /// </summary>
        public static string GetDownDataFile(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string filepath = CurConfig.StartupPath + "\\downdata\\" + Path.GetFileName(context.Request.QueryString["filename"]);
            if (File.Exists(filepath))
            {
                string a=File.ReadAllText(filepath);
                ret = JObject.Parse(a);
               
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "文件" + Path.GetFileName(filepath) + "不存在";
            }
            return ret.ToString();
        }

        /// <summary>
        /// Lists report file names in the folder named by reporttype under the startup path. The
        /// search pattern defaults to *.repx, and busitype, when given, is put in front of it, so
        /// busitype "sale" searches for "sale*.repx". Names go under "files", not "Data";
        /// exceptions return their message with status "0".
        /// </summary>
        public static string GetReportFileList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {
                string reporttype = context.Request.QueryString["reporttype"];
                string filetype = context.Request.QueryString["filetype"];
                if (string.IsNullOrEmpty(filetype))
                {
                    filetype = "*.repx";
                }
                string reportpath = CurConfig.StartupPath + "\\" + reporttype;
                string busitype = context.Request.QueryString["busitype"];
                if (!string.IsNullOrEmpty(busitype))
                {
                    filetype = busitype + filetype;
                }
                // The failure reply is set up front, so a missing folder and a folder with no
                // matching files both fall through to it; only a non-empty match switches status
                // to "1" and clears msg.
                ret["status"] = "0";
                ret["msg"] = "没有格式报表文件可以下载";
                if (Directory.Exists(reportpath))
                {
                    string[] fileslist = Directory.GetFiles(reportpath, filetype);
                    if (fileslist.Length > 0)
                    {
                        for (int i = 0; i < fileslist.Length; i++)
                        {
                            fileslist[i] = Path.GetFileName(fileslist[i]);
                        }
                        ret["status"] = "1";
                        ret["msg"] = "";
                        ret["files"] = JsonConvert.SerializeObject(fileslist);
                    }
                }
                return ret.ToString();
            }
            catch (Exception ex)
            {
                ret["status"] = "0";
                ret["msg"] = ex.Message;
            }
            return ret.ToString();
        }

        /// <summary>
        /// Sends one report file's bytes, serialized by ServerHttp.SerializeO, under "filedata". A
        /// reporttype containing ".." is refused, and filename is cut to its last segment. A
        /// refusal or a missing file gives status "0", with the full built path in the message.
        /// </summary>
        public static string GetReportFile(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string reporttype = context.Request.QueryString["reporttype"];
            string filepath = CurConfig.StartupPath + "\\" + reporttype+"\\" + Path.GetFileName(context.Request.QueryString["filename"]);
            if (!(reporttype ?? "").Contains("..") && File.Exists(filepath))
            {
                //转化成二进制再传
                byte[] reportfile = File.ReadAllBytes(filepath);
                ret["status"] = "1";
                ret["filedata"] = ServerHttp.SerializeO(reportfile);

            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "文件" + filepath + "不存在";
            }
            return ret.ToString();
        }
     
        //取数据时可以根据条码，plu,简码查询
        public static string GetWeightGoods(HttpListenerContext context)
        {
            // Looks up weighed goods with a fallback. GoodsDao.GetWeightGoods is tried first. Only
            // when it returns no set, or an empty first table, is GetGoodsByInput tried with the
            // same number and method. createnomethod defaults to "1", and the reply is status "1"
            // even when both lookups come back empty.
            JObject ret = new JObject();
            ret["status"] = "1";
            string goodsno = context.Request.QueryString["goodsno"];
            string createnomethod = context.Request.QueryString["createnomethod"];
            if (string.IsNullOrEmpty(createnomethod))
            {
                createnomethod = "1";
            }
            DataSet ds = new GoodsDao().GetWeightGoods(goodsno, createnomethod);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                // A non-empty fallback table replaces the first table of the original set, or goes
                // into a new set when there was none. Copy is needed because a DataTable that
                // already belongs to one DataSet cannot be added to another. An empty fallback
                // leaves the original set, or null, to be serialized.
                DataTable goodsinfo = new GoodsDao().GetGoodsByInput(goodsno, createnomethod).Tables[0];
                if (goodsinfo != null && goodsinfo.Rows.Count > 0)
                {
                    if (ds == null)
                    {
                        ds = new DataSet();
                    }
                    else
                    {
                        ds.Tables.RemoveAt(0);
                    }
                    ds.Tables.Add(goodsinfo.Copy());
                }
            }
         
            ret["Data"] = ServerHttp.SerializeO(ds);
            return ret.ToString();


        }
        /// <summary>
        /// Passes wherestr unchanged to GoodsDao.GetWeightGoodsList and sends the resulting set
        /// through ServerHttp.SerializeO with status "1".
        /// </summary>
        public static string GetWeightGoodsList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string wherestr = context.Request.QueryString["wherestr"];
            DataSet ds = new GoodsDao().GetWeightGoodsList(wherestr);
            ret["Data"] = ServerHttp.SerializeO(ds);
            return ret.ToString();


        }
        /// <summary>
        /// POS variant of the goods lookup. It takes the same parameters and "1" default as
        /// GetGoodsByInput but calls GoodsDao.PosGetGoodsByInput, has no empty-result handling and
        /// no isjson choice.
        /// </summary>
        public static string PosGetGoodsByInput(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string goodsno = context.Request.QueryString["goodsno"];
            string createnomethod = context.Request.QueryString["createnomethod"];
            if (string.IsNullOrEmpty(createnomethod))
            {
                createnomethod = "1";
            }
            DataSet ds = new GoodsDao().PosGetGoodsByInput(goodsno, createnomethod);
        
            ret["Data"] = ServerHttp.SerializeO(ds);
            return ret.ToString();


        }
        /// <summary>
        /// Looks goods up by typed input, with createnomethod defaulting to "1". isjson is passed
        /// to ServerHttp.SerializeO to pick the output form.
        /// </summary>
        public static string GetGoodsByInput(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string goodsno = context.Request.QueryString["goodsno"];
            string createnomethod = context.Request.QueryString["createnomethod"];
            bool isjson = context.Request.QueryString["isjson"].ToBool();
            if (string.IsNullOrEmpty(createnomethod))
            {
                createnomethod = "1";
            }
            DataSet ds = new GoodsDao().GetGoodsByInput(goodsno, createnomethod);
            // An empty first table queues "goods" on DownData.downQueue so goods data is
            // downloaded again. The empty result is still returned with status "1", so a caller
            // sees any new data only on a later request.
            if (ds.Tables[0].IsNullOrEmpty())
            {
                DownData.downQueue.Enqueue("goods");
            }
           

            ret["Data"] =ServerHttp.SerializeO(ds,isjson);
            return ret.ToString();


        }
        /// <summary>
        /// Returns one GoodsInfo for a barcode. isjson "1" sends it as JSON text; any other value
        /// uses ServerHttp.SerializeO. A miss gives status "0" with a message that names the
        /// barcode.
        /// </summary>
        public static string GetGoodsByBarcode(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string barcode = context.Request.QueryString["barcode"];
            string isjson = context.Request.QueryString["isjson"].ToNullString();
            GoodsInfo gi = new GoodsDao().GetGoodsByBarcode(barcode);
            if (gi != null)
            {
                if (isjson == "1")
                {
                    ret["Data"] = JsonConvert.SerializeObject(gi);
                }
                else
                {
                    ret["Data"] = ServerHttp.SerializeO(gi);
                }
             
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "代码或条码" + barcode + "不存在！";
            }
            return ret.ToString();


        }
        /// <summary>
        /// Same flow as GetGoodsByBarcode, keyed by PLU through GoodsDao.GetGoodsByPlu; the
        /// not-found message uses the same wording as the barcode lookup.
        /// </summary>
        public static string GetGoodsByPlu(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string plu = context.Request.QueryString["plu"];
            string isjson = context.Request.QueryString["isjson"].ToNullString();
            GoodsInfo gi = new GoodsDao().GetGoodsByPlu(plu);
            if (gi != null)
            {
                if (isjson == "1")
                {
                    ret["Data"] = JsonConvert.SerializeObject(gi);
                }
                else
                {
                    ret["Data"] = ServerHttp.SerializeO(gi);
                }
                
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "代码或条码" + plu + "不存在！";
            }
            return ret.ToString();


        }

        /// <summary>
        /// Fetches one record by numeric id for the entity type named in infotype and returns it as
        /// JSON text under "Data". Every case except "rights" goes through BaseDao.Get&lt;T&gt;;
        /// "rights" uses RightsDao.
        /// </summary>
        public static string GetModelById(HttpListenerContext context)
        {
            string infotype = context.Request.QueryString["infotype"];
            int id = context.Request.QueryString["id"].ToInt();
            int storeid = context.Request.QueryString["storeid"].ToInt();
            JObject ret = new JObject();
            ret["status"] = "1";
            string ModelInfo = "";
           switch(infotype)
            {       
                case "area":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<AreaInfo>(id));
                    break;
                case "goods":
                   ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<GoodsInfo>(id));
                    break;
                case "category":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<CatInfo>(id));
                    break;
                case "dept":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<DeptInfo>(id));
                    break;
               
                case "brand":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<BrandInfo>(id));
                    break;
                case "operator":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<OperatorInfo>(id));
                    break;
                case "vendor":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<VendorInfo>(id));
                    break;
                case "cust":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<CustInfo>(id));
                    break;
                case "barcodes":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<BarcodeInfo>(id));
                    break;
                case "stores":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<StoreInfo>(id));
                    break;
				case "retailpaymode":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<RetailPayModeInfo>(id));
                    break;
                case "cardgrade":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<MemberGradeInfo>(id));
                    break;
                case "rights":
                    ModelInfo = JsonConvert.SerializeObject(new RightsDao().Get(id));
                    break;
                default:
                   // Unlike GetModelList, an unsupported infotype is thrown as an exception rather
                   // than answered with status "0".
                   throw new Exception("GetModelById不支持:" + infotype);
                  
                     
            }
           // JsonConvert.SerializeObject(null) produces the text "null", so this comparison is how
           // a missing record is detected; a found object serializes to {...} and never to that
           // text.
           if (ModelInfo == "null")
           {
               ret["status"] = "0";
               ret["msg"] = infotype+"没有查到ID" + id.ToString();
           }
           else
           {
               ret["Data"] = ModelInfo;
           }
            return ret.ToString();
        }
        /// <summary>
        /// Same pattern as GetModelById but keyed by the text nos. "goods" goes through GoodsDao,
        /// "funcs" calls BaseDao.Get with the string itself, and "ddlbcols" splits nos into parts;
        /// an unsupported infotype throws.
        /// </summary>
        public static string GetModelByNo(HttpListenerContext context)
        {
            string infotype = context.Request.QueryString["infotype"];
            string nos = context.Request.QueryString["nos"];
            JObject ret = new JObject();
            ret["status"] = "1";
            string ModelInfo = "";
            switch (infotype)
            {
                case "area":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<AreaInfo>(nos));
                    break;
                case "goods":
                   ModelInfo =JsonConvert.SerializeObject(new GoodsDao().GetByNo<GoodsInfo>(nos));
                    break;
                case "category":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<CatInfo>(nos));
                    break;
                case "dept":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<DeptInfo>(nos));
                    break;

                case "brand":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<BrandInfo>(nos));
                    break;
                case "operator":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<OperatorInfo>(nos));
                    break;
                case "vendor":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<VendorInfo>(nos));
                    break;
                case "cust":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<CustInfo>(nos));
                    break;
                case "barcodes":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<BarcodeInfo>(nos));
                    break;
                case "stores":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<StoreInfo>(nos));
                    break;
				case "retailpaymode":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<RetailPayModeInfo>(nos));
                    break;
                case "dddwcols":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().GetByNo<DddwColsInfo>(nos));
                    break;
                case "ddlbcols":
                    // For "ddlbcols", nos must hold at least three comma-separated parts, passed
                    // in order to DdlbColsDao.Get: "goods,status,1" calls
                    // Get("goods","status","1"). Fewer parts set the "null" marker so the reply
                    // reports not found; parts after the third are ignored.
                    string[] arr = nos.Split(',');
                    if (arr.Length < 3)
                    {
                        ModelInfo = "null";
                        break;
                    }
                    ModelInfo = JsonConvert.SerializeObject(new DdlbColsDao().Get(arr[0],arr[1],arr[2]));
                    break;
                case "funcs":
                    ModelInfo = JsonConvert.SerializeObject(new BaseDao().Get<FuncsInfo>(nos));
                    break;
                default:
                    throw new Exception("GetModel不支持:" + infotype);


            }
            if (ModelInfo == "null")
            {
                ret["status"] = "0";
                ret["msg"] = infotype + "没有查到NOS" + nos;
            }
            else
            {
                ret["Data"] = ModelInfo;
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns label data for wherestr priced at pricedate. The first table is sent either as
        /// JSON text or as SerializeObject.SerializeO output, chosen by isjson.
        /// </summary>
        public static string GetLabelData(HttpListenerContext context)
        {
            //根据POS本地时间查库
            string wherestr = context.Request.QueryString["wherestr"].ToNullString();
            string pricedate = context.Request.QueryString["pricedate"].ToNullString();
            bool isjson = context.Request.QueryString["isjson"].ToBool();
            DataTable dt = new GoodsDao().GetLabelData(wherestr,pricedate).Tables[0];
            JObject ret=new JObject ();
            ret["status"] = "1";
            if (isjson)
            {
                ret["Data"] = JsonConvert.SerializeObject(dt);
            }
            else
            {
                ret["Data"] = SerializeObject.SerializeO(dt);
            }
            return ret.ToString();
            
        }
        /// <summary>
        /// Returns a typed list for infotype as JSON text. wherestr is passed on as given, with
        /// null turned into an empty filter. The second GetModelList argument names a column, such
        /// as catno for categories, or is empty. Unknown types give status "0"; exceptions are
        /// logged and their message returned.
        /// </summary>
        public static string GetModelList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {
                string infotype = context.Request.QueryString["infotype"];
                string wherestr = context.Request.QueryString["wherestr"];
                if (string.IsNullOrEmpty(wherestr))
                {
                    wherestr = "";
                }
                ret["status"] = "1";
                switch (infotype)
                {
                    case "category":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<CatInfo>(wherestr, "catno"));
                        break;
                    case "vendor":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<VendorInfo>(wherestr, "vendorno"));
                        break;

                    case "operator":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<OperatorInfo>(wherestr, "operatorno"));
                        break;
                    case "brand":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<BrandInfo>(wherestr, "brandno"));
                        break;
                    case "barcodes":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<BarcodeInfo>(wherestr, ""));
                        break;
                    case "area":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<AreaInfo>(wherestr, "codeno"));
                        break;
                    case "dept":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<DeptInfo>(wherestr, "deptno"));
                        break;
                    case "ddlbcols":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<DdlbColsInfo>(wherestr, ""));
                        break;
                    case "cust":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<CustInfo>(wherestr, "custno"));
                        break;
                    case "retailpaymode":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<RetailPayModeInfo>(wherestr, "paymode"));
                        break;
                    case "rights":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<RightsInfo>(wherestr, ""));
                        break;
                    case "cardgrade":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<MemberGradeInfo>(wherestr, ""));
                        break;
                    case "memcard":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<MemberInfo>(wherestr, ""));
                        break;
                    case "goods":
                        ret["Data"] = JsonConvert.SerializeObject(new GoodsDao().GetModelList<GoodsInfo>(wherestr, "goodsno"));
                        break;
                    case "dddwcols":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<DddwColsInfo>(wherestr, ""));
                        break;
                    case "funcs":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<FuncsInfo>(wherestr, ""));
                        break;
                    case "deletedata":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<DeleteDataInfo>(wherestr, ""));
                        break;
                     case "adjust":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<AdjustInfo>(wherestr, ""));
                        break;
                    case "adjustdetail":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<AdjustDetailInfo>(wherestr, ""));
                        break;
                    case "sysset":
                        ret["Data"] = JsonConvert.SerializeObject(new BaseDao().GetModelList<SystemSetInfo>(wherestr, ""));
                        break;
                    default:
                        ret["status"] = "0";
                        ret["msg"] = "GetModelList不支持" + infotype ;
                        break;

                }


            }
            catch (Exception ex)
            {
                Log.Error("GetModelList", ex.Message + ex.StackTrace);
                ret["status"] = "0";
                ret["msg"] = ex.Message;
            }
           
            return ret.ToString();


        }
        /// <summary>
        /// Resolves a drop-down column definition by colname and lists the rows of its table
        /// through GetList(string, string). An empty wherestr becomes " 1=1 ", a filter every row
        /// passes.
        /// </summary>
        public static string GetDddwData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string colname = context.Request.QueryString["colname"];
            string wherestr = context.Request.QueryString["wherestr"];
            
            if (wherestr.Length == 0)
            {
                wherestr += " 1=1 ";
            }
            // The definition's tname is adjusted to match a GetList case. A leading "hnerp_" (six
            // characters) is removed, so "hnerp_vendor" becomes "vendor". "aspnet_membergrades",
            // in any letter case, becomes "cardgrade".
            DddwColsInfo di = new BaseDao().GetByNo<DddwColsInfo>(colname);
            if (di.tname.StartsWith("hnerp_"))
            {
                di.tname = di.tname.Substring(6);
            }
            if (di.tname.ToLower() == "aspnet_membergrades")
            {
                di.tname = "cardgrade";
            }
            return GetList(di.tname, wherestr);
        }
        /// <summary>
        /// Reads infotype, wherestr and isjson from the query string and passes them to
        /// GetList(string, string, bool).
        /// </summary>
        public static string GetList(HttpListenerContext context)
        {
            string infotype = context.Request.QueryString["infotype"];
  
           
            string wherestr = context.Request.QueryString["wherestr"];
            bool isjson = context.Request.QueryString["isjson"].ToBool();

           
           
            return GetList(infotype, wherestr,isjson);
        }
        /// <summary>
        /// Returns one page of goods or member cards. For goods, both the page and the page count
        /// come from GoodsDao.GetListByPage. Member cards use a fixed page size of 5000 and, when
        /// orderby is empty, userid asc. An empty wherestr becomes "1=1 ".
        /// </summary>
        public static  string GetListByPage(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {
                string infotype = context.Request.QueryString["infotype"];


                string wherestr = context.Request.QueryString["wherestr"];
                int pageindex = context.Request.QueryString["pageindex"].ToInt();
                string orderby = context.Request.QueryString["orderby"];

                bool isjson = context.Request.QueryString["isjson"].ToBool();

                ret["status"] = "1";
               
                if (string.IsNullOrEmpty(wherestr))
                {
                    wherestr = "1=1 ";
                }
                DataSet ds = null;
                int totalpagecount = 0;
                switch (infotype)
                {
                    case "goods":
                        ds = new GoodsDao().GetListByPage(wherestr, orderby, pageindex, out totalpagecount);
                        break;
                    case "memcard":
                        int pagesize = 5000;
                        //COUNT(1) 会有很大影响
                        if (pageindex == 1)
                        {
                            int totalcount = new BaseDao().GetCount("aspnet_members", wherestr);

                            // Ceiling division: 12001 members give (12001 + 4999) / 5000 = 3
                            // pages, and exactly 10000 give 2. The count is taken only for page 1,
                            // so later member pages report pagecount 0 and the client has to keep
                            // the first page's value.
                            totalpagecount = (totalcount + pagesize - 1) / pagesize;
                        }
                        if (string.IsNullOrEmpty(orderby))
                        {
                            orderby = "userid asc";
                        }
                        ds = new BaseDao().GetListByPage<MemberInfo>(wherestr,pageindex,pagesize,orderby);
                        break;
                    default:
                        ret["status"] = "0";
                        ret["msg"] = "GetList不支持" + infotype;
                        break;

                }
                
               
                // pagecount and Data are written on every path that does not throw, including an
                // unknown infotype, where pagecount is 0 and the serialized set is null.
                ret["pagecount"] = totalpagecount;
                if (isjson)
                {
                    ret["Data"] = JsonConvert.SerializeObject(ds);
                }
                else
                {
                    ret["Data"] = SerializeObject.SerializeO(ds);
                }

                



            }
            catch (Exception ex)
            {
                Log.Error("GetListByPage", ex.Message + ex.StackTrace);
                ret["status"] = "0";
                ret["msg"] = ex.Message;
            }
          
            return ret.ToString();
        }

        /// <summary>
        /// Core list lookup shared by GetList(context) and GetDddwData. An empty filter becomes
        /// "1=1 ". The second argument here is a full clause such as "order by catno", unlike
        /// GetModelList, which takes a bare column. With isjson the set goes out as JSON text,
        /// otherwise through SerializeObject.SerializeO. Unknown types set status "0" but still
        /// reach that serialization with a null set.
        /// </summary>
        public static string GetList(string infotype, string strWhere,bool isjson=false)
        {
            JObject ret = new JObject();
            try
            {

                ret["status"] = "1";
               
                if (string.IsNullOrEmpty(strWhere))
                {
                    strWhere = "1=1 ";
                }
                DataSet ds = null;
                switch (infotype)
                {
                    case "goods":
                        ds = new GoodsDao().GetList(strWhere, "");
                        break;
                    case "category":
                        ds = new BaseDao().GetList<CatInfo>(strWhere, " order by catno");
                        break;
                    case "brand":
                        ds = new BaseDao().GetList<BrandInfo>(strWhere, "order by brandno");
                        break;
                    case "area":
                        ds = new BaseDao().GetList<AreaInfo>(strWhere, "order by codeno");
                        break;
                    case "vendor":
                        ds = new BaseDao().GetList<VendorInfo>(strWhere, " order by vendorno");
                        break;
                    case "cust":
                        ds = new BaseDao().GetList<CustInfo>(strWhere, " order by custno");
                        break;
                    case "operator":
                        ds = new BaseDao().GetList<OperatorInfo>(strWhere, "order by operatorno");
                        break;
                    case "barcodes":
                        ds = new BaseDao().GetList<BarcodeInfo>(strWhere, "");
                        break;
                    case "vendorprice":
                        ds = new BaseDao().GetList<VendorPriceInfo>(strWhere, "");
                        break;
                    case "funcs":
                        ds = new BaseDao().GetList<FuncsInfo>(strWhere, "");
                        break;
                    case "dddwcols":
                        ds = new BaseDao().GetList<DddwColsInfo>(strWhere, "");
                        break;
                    case "ddlbcols":
                        ds = new BaseDao().GetList<DdlbColsInfo>(strWhere, "");
                        break;
                    case "dept":
                        ds = new BaseDao().GetList<DeptInfo>(strWhere, "order by deptno");
                        break;
                    case "exps":
                        ds = new BaseDao().GetList<ExpInfo>(strWhere, "order by expno");
                        break;
                    case "custprice":
                        ds = new BaseDao().GetList<CustPriceInfo>(strWhere, "");
                        break;
                    case "stores":
                        ds = new BaseDao().GetList<StoreInfo>(strWhere, "order by storeno");
                        break;
                    case "retailpaymode":
                        ds = new BaseDao().GetList<RetailPayModeInfo>(strWhere, "order by paymode");
                        break;
                    case "sysparams":
                        ds = new BaseDao().GetList<SysparamsInfo>(strWhere, "");
                        break;
                    case "rights":
                        ds = new BaseDao().GetList<RightsInfo>(strWhere, "");
                        break;
                    case "cardgrade":
                        ds = new BaseDao().GetList<MemberGradeInfo>(strWhere, "");
                        break;
                    case "navcompany":
                        ds = new BaseDao().GetList<NavCompanyInfo>(strWhere, "");
                        break;
                    case "adjust":
                        ds = new BaseDao().GetList<AdjustInfo>(strWhere, "");
                        break;
      
                    case "adjustdetail":
                        ds = new BaseDao().GetList<AdjustDetailInfo>(strWhere, "");
                        break;
                    case "memcard":
                        ds = new BaseDao().GetList<MemberInfo>(strWhere, "");
                        break;
                    default:
                        ret["status"] = "0";
                        ret["msg"] = "GetList不支持" + infotype;
                        break;

                }
                if (isjson)
                {
                    ret["Data"] = JsonConvert.SerializeObject(ds);
                }
                else
                {
                    ret["Data"] = SerializeObject.SerializeO(ds);
                }


            }
            catch (Exception ex)
            {
                Log.Error("GetList", ex.Message + ex.StackTrace);
                ret["status"] = "0";
                ret["msg"] = ex.Message;
            }
           
            return ret.ToString();


        }


        /// <summary>
        /// Looks up one system parameter by section and name, for example section "sqlite" and name
        /// "dbver" as GetDbVer does, and returns the whole record as JSON text; a miss names both
        /// keys in the message.
        /// </summary>
        public static string GetSysparams(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string section = context.Request.QueryString["section"];
            string name = context.Request.QueryString["name"];
            SysparamsInfo sinfo = new SysParamsDao().Get(section, name);
            if (sinfo != null)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(sinfo);
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "参数[" + section + "][" + name + "]没有设置!";
            }
            return ret.ToString();

        }

        /// <summary>
        /// Returns drop-down entries for one table and column. tname and colname are quoted into
        /// the base filter through SqlStr, and strwhere from the query, when present, is appended
        /// after " and ". The list goes out as Base64 text of the bytes from
        /// SerializeObject.SerializeO. A missing colname makes ToString throw, which the catch
        /// turns into status "0".
        /// </summary>
        public static string GetDdlbData(HttpListenerContext context)
        {
            JObject result = new JObject();
            try
            {
                string colname = context.Request.QueryString["colname"].ToString();
                string tname = context.Request.QueryString["tname"].ToNullString();
                string strWhere = context.Request.QueryString["strwhere"];
                // Two variables differ only in case: strWhere is the raw query value, strwhere the
                // filter built here. For tname goods and colname status the filter starts as
                // tname='goods' and colname='status'.
                string strwhere = "tname='" + SqlStr(tname) + "' and colname='" + SqlStr(colname) + "'";
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strwhere = strwhere + " and " + strWhere;
                }
                result["status"] = "1";
                result["Data"] = Convert.ToBase64String(SerializeObject.SerializeO(new DdlbColsDao().GetList<DdlbColsInfo>(strwhere, "")));
            }
            catch (Exception ex)
            {
                result["status"] = "0";
                result["msg"] = ex.Message;
                Log.Error("GetDdlbData", ex.Message + ex.StackTrace);
            }
            return result.ToString();
        }
        /// <summary>
        /// Turns a status value into its display text using the drop-down definitions, with the
        /// column fixed to "status". tname "goods" with colvalue "1" calls
        /// DdlbColsDao.Get("goods","status","1") and returns its coldisp. A miss or an exception
        /// gives status "0" with an empty message, and exceptions are also logged.
        /// </summary>
        public static string GetStatusDisp(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {
                string tname = context.Request.QueryString["tname"];
                string colvalue = context.Request.QueryString["colvalue"];
                DdlbColsInfo  di =new DdlbColsDao().Get(tname,"status",colvalue);
                if (di != null)
                {
                    ret["status"] = "1";
                    ret["StatusDisp"] = di.coldisp;
                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "";
                }
         
            }
            catch(Exception ex)
            {
           
                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetStatusDisp", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the raw text of set\keyset.txt. This reader and the ones that follow share one
        /// shape: status "1" with the file text under "Data"; status "0" naming the missing path;
        /// or status "0" with an empty msg plus a log entry when reading throws.
        /// </summary>
        public static string GetKeySet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {
              
                ret["status"] = "1";
                string setfilepath = CurConfig.StartupPath + "\\set\\keyset.txt" ;
                if (File.Exists(setfilepath))
                {
                    ret["Data"] = File.ReadAllText(setfilepath);
                    
                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "不存在设置文件" + setfilepath ;
                }
            }
            catch (Exception ex)
            {

                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetKeySet", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Same settings reader, for set\posset.txt.
        /// </summary>
        public static string GetPosSet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {

                ret["status"] = "1";
                string setfilepath = CurConfig.StartupPath + "\\set\\posset.txt";
                if (File.Exists(setfilepath))
                {
                    ret["Data"] = File.ReadAllText(setfilepath);

                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "不存在设置文件" + setfilepath;
                }
            }
            catch (Exception ex)
            {

                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetPosSet", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }

        /// <summary>
        /// Same settings reader, for set\selfposset.txt.
        /// </summary>
        public static string GetSelfPosSet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            try
            {

                ret["status"] = "1";
                string setfilepath = CurConfig.StartupPath + "\\set\\selfposset.txt";
                if (File.Exists(setfilepath))
                {
                    ret["Data"] = File.ReadAllText(setfilepath);

                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "不存在设置文件" + setfilepath;
                }
            }
            catch (Exception ex)
            {

                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetSelfPosSet", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Same settings reader, for set\exportset.txt.
        /// </summary>
        public static string GetGoodsExportSet(HttpListenerContext context)
        {
            JObject  ret = new JObject();
            try
            {

                ret["status"] = "1";
                string setfilepath = CurConfig.StartupPath + "\\set\\exportset.txt";
                if (File.Exists(setfilepath))
                {
                    ret["Data"] = File.ReadAllText(setfilepath);

                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "不存在设置文件" + setfilepath;
                }
            }
            catch (Exception ex)
            {

                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetGoodsExportSet", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the stored content of the system setting keyed by settype, the same store
        /// GetRecentFuncs reads with a "recentfuncs_" key. The content is sent as stored, not
        /// re-serialized.
        /// </summary>
        public static string GetSet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string settype = context.Request.QueryString["settype"];
            try
            {
            ret["status"] = "1";
            SystemSetInfo setinfo = new SystemSetDao().Get(settype);
            if(setinfo!=null)
            {
                ret["Data"] = setinfo.content;
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "can not find settype " + settype;
            }
           }
            catch(Exception ex)
            {
                ret["status"] = "0";
                ret["msg"] = "设置信息" + settype + "没找到";
                Log.Error("getet", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Reads a file from the set folder by name and returns its text. Path.GetFileName drops
        /// directory parts, so a name such as "sub\a.txt" reads set\a.txt.
        /// </summary>
        public static string GetSetFile(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string filename = context.Request.QueryString["filename"];
            //读取指定文件返回
            try
            {
                ret["status"] = "1";
               
               
                    string filepath = CurConfig.StartupPath + "\\set\\" +Path.GetFileName(filename);
                    if (File.Exists(filepath))
                    {
                       string a=File.ReadAllText(filepath);
                        ret["Data"] = a;
                    }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "can not find  setfile " + filename;
                }
                
            }
            catch (Exception ex)
            {
                ret["status"] = "0";
                ret["msg"] = "设置信息" + filename + "没找到";
                Log.Error("getetfile", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Same settings reader, for set\goodsedit.txt; it takes no request argument.
        /// </summary>
        public static string GetGoodsEditCols()
        {
            JObject ret = new JObject();
            try
            {

                ret["status"] = "1";
                string setfilepath = CurConfig.StartupPath + "\\set\\goodsedit.txt";
                if (File.Exists(setfilepath))
                {
                    ret["Data"] = File.ReadAllText(setfilepath);

                }
                else
                {
                    ret["status"] = "0";
                    ret["msg"] = "不存在设置文件" + setfilepath;
                }
            }
            catch (Exception ex)
            {

                ret["status"] = "0";
                ret["msg"] = "";
                Log.Error("GetGoodsEditCols", ex.Message + ex.StackTrace);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the QueryInfo whose number is qname as JSON text; GetQueryCols supplies that
        /// query's columns.
        /// </summary>
        public static string GetQuery(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string qname = context.Request.QueryString["qname"];
            QueryInfo qi = new BaseDao().GetByNo<QueryInfo>(qname);
            if (qi != null)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(qi);
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = qname + "没有找到！";
            }
            return ret.ToString();
        }

        /// <summary>
        /// Returns the columns of query qname ordered by ord. An empty list counts as not found
        /// here, unlike GetConSet and GetGridSet, which check only for null.
        /// </summary>
        public static string GetQueryCols(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string qname = context.Request.QueryString["qname"];
            IList<QueryColsInfo> qcl = new BaseDao().GetModelList<QueryColsInfo>("qname='" + SqlStr(qname) + "'", " ord");
            if (qcl != null && qcl.Count>0)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(qcl);
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = qname + "没有找到！";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Finds a member by card number or cellphone, then by username if neither matched, and
        /// returns the first row found.
        /// </summary>
        public static string GetCard(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
        
            string cardno=context.Request.QueryString["cardno"].ToString();
            // The single cardno parameter is the search value for all three columns, so input
            // "12345" matches a member whose cellphone is 12345 even if that member's cardno
            // differs.
            IList<MemberInfo> mi = new BaseDao().GetModelList<MemberInfo>(" cardno='" + SqlStr(cardno) + "' or  cellphone='" + SqlStr(cardno) + "'","");
            if(mi==null||mi.Count==0)
            {
                mi = new BaseDao().GetModelList<MemberInfo>("username='" + SqlStr(cardno) + "'", "");
            }
            if (mi != null && mi.Count>0)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(mi[0]);
            }
            else
            {
                // A miss queues "memcard" on DownData.downQueue for a member-data download and
                // returns status "0" with an empty message.
                DownData.downQueue.Enqueue("memcard");
                ret["status"] = "0";
                ret["msg"] = "";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns every ConSetInfo row for conname. A list that is not null is returned with
        /// status "1" even when it is empty, so the not-found branch runs only if the DAO returns
        /// null.
        /// </summary>
        public static string GetConSet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string conname = context.Request.QueryString["conname"];
            IList<ConSetInfo> conlist = new BaseDao().GetModelList<ConSetInfo>("conname='" + SqlStr(conname) + "'", "");
            if (conlist != null)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(conlist);
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = conname + "没有找到！";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Grid settings are selected on the formname column using the gridname parameter and
        /// ordered by ord; as with GetConSet, an empty list still reports status "1".
        /// </summary>
        public static string GetGridSet(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string gridname = context.Request.QueryString["gridname"];
            IList<GridSetInfo> gridset = new BaseDao().GetModelList<GridSetInfo>("formname='" + SqlStr(gridname) + "'", " ord");
            if (gridset != null)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(gridset);
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = gridname + "没有找到！";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the text of set\dyet.txt, or status "0" when the file is absent; unlike the
        /// other settings readers it has no exception handler.
        /// </summary>
        public static string GetDYSet()
        {
            JObject ret = new JObject();
            string setfilepath=CurConfig.StartupPath +"\\set\\dyet.txt";
            if(File.Exists(setfilepath))
            {
                string a=File.ReadAllText(setfilepath);
                ret["status"] = "1";
                ret["Data"] = a;
            }
            else
            {
                ret["status"] = "0";
                ret["msg"] ="没有抖音设置！";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Passes qrcode to Dy.GetCouponData, parses the data object of its JSON reply as
        /// CouponInfo, and reports the first certificate's amount, encrypted code and third-party
        /// SKU. An empty reply gives status "0". A reply without a data object or without
        /// certificates makes this parsing line throw out of the method.
        /// </summary>
        public static string GetDyCouponAmt(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string qrcode = context.Request.QueryString["qrcode"];
            //适用商品，如0000000000000,1111111111111
            string goodsnos = "," + context.Request.QueryString["sku"].ToNullString() + ",";
            string strret = Dy.GetCouponData(qrcode);
            if (string.IsNullOrEmpty(strret))
            {
                ret["status"] = "0";
                ret["msg"] = "抖音券" + qrcode + "查询失败！";
                return ret.ToString();
            }
            FenveRex.Entities.dy.CertificatesInfo cert = JsonConvert.DeserializeObject<FenveRex.Entities.dy.CouponInfo>(JObject.Parse(strret)["data"].ToString()).certificates[0];
            ret["status"] = "1";
            //券面额（分）
            ret["amt"] = cert.amount.original_amount / 100;
            ret["code"] = cert.encrypted_code;
            ret["sku"] = cert.sku.third_sku_id;
            // goodsnos wraps the sku list in commas, so the test matches whole entries only: sku
            // "111,222" becomes ",111,222,", which contains ",222," but not ",22,". issku is 1 for
            // a listed SKU and 0 otherwise.
            ret["issku"] = goodsnos.Contains("," + cert.sku.third_sku_id + ",") ? 1 : 0;
            return ret.ToString();
        }
        /// <summary>
        /// Asks DownData for fresh data and writes no reply itself. "all" calls
        /// DownData.DownDataFromServer directly instead of queueing; any other infotype is only put
        /// on DownData.downQueue.
        /// </summary>
        public static void RequestDownData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string infotype = context.Request.QueryString["infotype"];
            //为了处理当时上传和触发的下载混淆问题
            if (infotype == "all")
            {
                DownData.DownDataFromServer();
                return;
            }
            DownData.downQueue.Enqueue(infotype);
          
            
        }
        /// <summary>
        /// conlist is a JSON array of ConSetInfo taken from the query string, the same condition
        /// type GetConSet returns, and it is handed to RetailAccess.GetRetailData. A null table
        /// means failure, and the message is read from ServerHttp.ErrMsg. Otherwise the table is
        /// sent as Base64 of the bytes from SerializeObject.SerializeO.
        /// </summary>
        public static string GetRetailData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            IList<ConSetInfo> conlist = JsonConvert.DeserializeObject<List<ConSetInfo>>(context.Request.QueryString["conlist"]);
            DataTable dt = RetailAccess.GetRetailData(conlist);
            if (dt != null)
            {
                ret["status"] = "1";
                ret["Data"] =Convert.ToBase64String( SerializeObject.SerializeO(dt));

            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = ServerHttp.ErrMsg;
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the temporary retail set for one retailno, scoped to the storeid in
        /// GlobalVar.mStore, as JSON text.
        /// </summary>
        public static string GetTempRetail(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string retailno = context.Request.QueryString["retailno"];
            DataSet ds = new TempRetailDao().GetTempRetail(GlobalVar.mStore.storeid, retailno);
            ret["Data"] = JsonConvert.SerializeObject(ds);
            return ret.ToString();
        }
        /// <summary>
        /// Returns the temporary retail summary for one posno, within the same store scope as
        /// GetTempRetail.
        /// </summary>
        public static string GetTempSumData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string posno = context.Request.QueryString["posno"];
            DataSet ds = new TempRetailDao().GetTempRetail_Sum(GlobalVar.mStore.storeid, posno);
            ret["Data"] = JsonConvert.SerializeObject(ds);
            return ret.ToString();
        }
        /// <summary>
        /// Returns the ReceiptDetailInfo rows that match wherestr as Base64 text of the serialized
        /// first table.
        /// </summary>
        public static string GetPDData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string wherestr = context.Request.QueryString["wherestr"].ToNullString();
            DataTable dt = new BaseDao().GetList<ReceiptDetailInfo>(wherestr, "").Tables[0];
            ret["Data"] = Convert.ToBase64String(SerializeObject.SerializeO(dt));
            return ret.ToString();
        }
        /// <summary>
        /// Finds the price adjustments of pricetype that are active today for member grade gradeid.
        /// Data holds the first match, DataList all matches, and DetailData the detail rows of
        /// every match.
        /// </summary>
        public static string GetTranDis(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            //DayOfWeek 取得值为 0-星期日 1-星期一 2-星期二 3-星期三 4-星期四 5-星期五 6-星期六
            int dayofweek = (int)DateTime.Today.DayOfWeek + 1;
            string pricetype = context.Request.QueryString["pricetype"];
            int gradeid =context.Request.QueryString["gradeid"].ToInt();
            // DayOfWeek counts from 0 but SQL substr positions start at 1, hence the + 1: on a
            // Wednesday dayofweek is 4 and the filter checks the fourth character of weekdays for
            // '1'. Today is compared as yyyy-MM-dd text against startdate and enddate.
            string adjtimestr = " substr(weekdays," + dayofweek + ",1)='1' and '" + DateTime.Today.ToString("yyyy-MM-dd") + "' between startdate and enddate    ";
            IList<AdjustInfo> filist = new AdjustDao().GetModelList<AdjustInfo>(" pricetype='" + SqlStr(pricetype) + "' and gradeid=" + gradeid + " and " + adjtimestr, "");
            // Grades fall back in order. For gradeid 3 the queries try 3, then 0, then -1. For 0
            // they try 0, then -1. For -1 only the first query runs, and so does it for any lower
            // grade. The first query goes through AdjustDao, the fallbacks through BaseDao.
            if (filist == null || filist.Count == 0)
            {
                if (gradeid > 0)
                {
                    filist = new BaseDao().GetModelList<AdjustInfo>("pricetype='" + SqlStr(pricetype) + "' and gradeid=0  and " + adjtimestr, "");
                }
            }
            if (filist == null || filist.Count == 0)
            {
                if (gradeid >= 0)
                {
                    filist = new BaseDao().GetModelList<AdjustInfo>("pricetype='" + SqlStr(pricetype) + "' and gradeid=-1  and " + adjtimestr, "");
                }
            }
            if (filist != null && filist.Count > 0)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(filist[0]);
                ret["DataList"] = JsonConvert.SerializeObject(filist);
                // adjustid values are joined into an IN list, so ids 7 and 9 give "adjustid in
                // (7,9)". This branch needs at least one adjustment, so the Remove always has a
                // trailing comma to drop.
                string filterstr = "";
                foreach (AdjustInfo fi in filist)
                {
                    filterstr = filterstr + fi.adjustid + ",";

                }

                string wherestr = " adjustid in (" + filterstr.Remove(filterstr.Length - 1) + ")";
                IList<AdjustDetailInfo> fidolist = new AdjustDetailDao().GetModelList<AdjustDetailInfo>(wherestr, "");
                ret["DetailData"] = JsonConvert.SerializeObject(fidolist);
            }
            else
            {
                 ret["status"] = "0";
                ret["msg"] = "";
            }
            return ret.ToString();
        }
      
        /// <summary>
        /// Exposes the exclusion check to clients. Here status "1" means goods gid is excluded from
        /// adjustment adjustid and "0" means it is not, so the status is the answer itself rather
        /// than a success flag.
        /// </summary>
        public static string IsExclude(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            int adjustid = context.Request.QueryString["adjustid"].ToInt();
            int gid = context.Request.QueryString["gid"].ToInt();
            DMDataDao dmdao = new DMDataDao();
            if (dmdao.IsExcluded(adjustid, gid))
            {
                ret["status"] = "1";
            }
            else
            {
                ret["status"] = "0";
            }
            return ret.ToString();

        }
        /// <summary>
        /// Lists promotion records for pricetype. "CM" returns every category rule for the grade at
        /// the current time and ignores gid; any other type returns at most the single record for
        /// gid and grade. An empty result gives status "0".
        /// </summary>
        public static string GetDMList(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            string pricetype = context.Request.QueryString["pricetype"];
            int gid = context.Request.QueryString["gid"].ToInt();
            int gradeid = context.Request.QueryString["gradeid"].ToInt();
            IList<DmDataInfo> filist = new List<DmDataInfo>();
            if (pricetype == "CM")
            {
                filist = new DMDataDao().GetModelList("CM", gradeid,DateTime.Now);
            }
            else
            {
                DmDataInfo filist1 = new DMDataDao().Get(pricetype, gid, gradeid);
                if (filist1 != null)
                {
                    filist.Add(filist1);
                }
            }
            if (filist != null && filist.Count > 0)
            {
                ret["status"] = "1";
                ret["Data"] = JsonConvert.SerializeObject(filist);

            }
            else
            {
                ret["status"] = "0";
                ret["msg"] = "";
            }
            return ret.ToString();
        }
        /// <summary>
        /// Returns the rights record for operator id opid, which is converted to an integer first.
        /// The reply is status "1" even when no record exists, in which case Data is the text
        /// "null".
        /// </summary>
        public static string GetPosRights(HttpListenerContext context)
        {
            JObject ret = new JObject();
            ret["status"] = "1";
            //员工编号
            string opid = context.Request.QueryString["opid"];
            RightsInfo ri = new RightsDao().Get(opid.ToInt());
            ret["status"] = "1";
            ret["Data"] = JsonConvert.SerializeObject(ri);
            return ret.ToString();
        }
       
        /// <summary>
        /// Returns the raw contents of data\&lt;tname&gt;.txt as the reply, without the status
        /// wrapper the other handlers use. tname loses a leading "hnerp_" as in GetDddwData,
        /// "retailpaymode" maps to the file name "paymode", and Path.GetFileName keeps only the
        /// last segment. A missing file makes ReadAllText throw out of this method.
        /// </summary>
        public static string PosDownData(HttpListenerContext context)
        {
            JObject ret = new JObject();
            string tname = context.Request.QueryString["tname"];
            if (tname.StartsWith("hnerp_"))
            {
                tname = tname.Substring(6);
            }
            if (tname == "retailpaymode")
            {
                tname = "paymode";
            }
            string filestr = File.ReadAllText(CurConfig.StartupPath + "\\data\\" + Path.GetFileName(tname) + ".txt");
            return filestr;


        }
    

        
       
    }
}
