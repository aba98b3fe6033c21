/*
 * Client-side calls to a shop system's server API. Each static method builds a parameter
 * dictionary and sends it through the inherited GetData, GetData_Card, GetUpgradeData or PostSave
 * helpers to SysUrl, SysCardUrl, UpdateUrl or a configured host. The returned JObject becomes an
 * entity, DataTable, byte array, string or boolean. Most failures give null, an empty value, false
 * or 0, and many copy the server's "msg" into the shared ErrMsg field; successful writes pass a
 * data key to LocalServer.GoToDown. GetDownData is the sync entry point: it sends each table name
 * to a paged or single download, stores the rows through DAO classes, and returns the server's
 * maxtime.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.Members;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZaldaLin.DataAccess
{
    public class Sys : ServerHttp
    {
        /// <summary>
        /// Shared by DownLoad&lt;T&gt; only: null JSON values are skipped, and JSON properties with
        /// no matching entity member are ignored instead of failing deserialization.
        /// </summary>
        static JsonSerializerSettings settings = new JsonSerializerSettings  
            { NullValueHandling = NullValueHandling.Ignore, 
                MissingMemberHandling = MissingMemberHandling.Ignore };

        /// <summary>
        /// Reachability check in two stages: a raw TCP connect to ShopHost's host and port, then,
        /// if that fails, an HTTP GetServerTime call against ShopHost. Any exception, including a
        /// bad port number, makes it return false.
        /// </summary>
        public static bool ConnectCheck()
        {
            try
            {
                // IsConnectedNet is checked first, so without a network no host parsing or request
                // is attempted.
                if (!IsConnectedNet()) return false;

                string tmpstr = ShopHost;
                if (tmpstr.StartsWith("http://"))
                {
                     tmpstr = tmpstr.Substring(7);
                }
                else if (tmpstr.StartsWith("https://"))
                {
                     tmpstr = tmpstr.Substring(8);
                }
                int sindex = tmpstr.IndexOf("/");
                if (sindex >= 0) tmpstr = tmpstr.Substring(0, sindex);
                // The default port comes from the scheme on the unmodified ShopHost, because
                // tmpstr no longer carries it: 443 for https, 80 otherwise (including a host with
                // no scheme).
                int port = ShopHost.StartsWith("https://") ? 443 : 80;
                int pindex = tmpstr.IndexOf(":");
                // pindex > 0, not >= 0, so a string that starts with ':' keeps the default port.
                // int.Parse throws on a non-numeric port, and the outer catch turns that into
                // false.
                if (pindex > 0)
                {
                    port = int.Parse(tmpstr.Substring(pindex + 1));
                    tmpstr = tmpstr.Substring(0, pindex);
                }
                
                // The HTTP fallback below runs only when the TCP test fails, so a host that
                // refuses TCP on that port but still answers over HTTP counts as connected.
                if (Net.TcpTest(tmpstr, port))
                {
                    return true;
                }
                else
                {
                    string url = ShopHost + "/api/syshandler.ashx?action=GetServerTime";
                    string jsonstr = HTTP.Get(url);
                    if (!string.IsNullOrEmpty(jsonstr))
                    {
                        var ja = JObject.Parse(jsonstr);
                        // Only a status of exactly 1 counts as connected. An empty body or any
                        // other status gives false, and a body that is not JSON throws into the
                        // catch.
                        if (ja["status"].ToInt() == 1)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches a list of strings for one store of the current shop (mShop.shopid). Returns null
        /// when the server reports status 0, when the response cannot be parsed, or on any
        /// exception.
        /// </summary>
        public static IList<string> GetNDDS(int storeid)
        {
            try
            {
                // Unlike most methods here, the query string is built by hand and sent with
                // GetResponse instead of the GetData helper.
                string url = SysUrl + "?action=GetNDDS&shopid=" + mShop.shopid + "&storeid=" + storeid;
                string jsonstr = GetResponse(url);
                JObject ja = JObject.Parse(jsonstr);
                if (ja["status"].ToInt() == 0) return null;
                // The "Data" field is itself a JSON string that holds the array, so it is
                // deserialized a second time.
                return JsonConvert.DeserializeObject<List<string>>(ja["Data"].ToNullString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Asks SysUrl for the server clock. DateTime.MinValue means failure: an empty or non-JSON
        /// reply, a status other than 1, or a "servertime" value that DateTime.Parse cannot read.
        /// </summary>
        public static DateTime GetServerTime()
        {
            try
            {
                string url = SysUrl + "?action=GetServerTime";
                string jsonstr = HTTP.Get(url);
                JObject ja = JObject.Parse(jsonstr);
                if (ja["status"].ToInt() == 1)
                {
                    return DateTime.Parse(ja["servertime"].ToNullString());
                }
                return DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue; 
            }
        }

        /// <summary>
        /// Asks the server to build the report for the given month. True needs both a successful
        /// request and status 1; otherwise ErrMsg is overwritten with the reply's "msg".
        /// </summary>
        public static bool CreateMonthReport(string month)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("month", month);
            if (GetData(paras, "CreateMonthReport", SysUrl, out ja) && ja["status"].ToInt() == 1) return true;
            ErrMsg = ja["msg"].ToNullString();
            return false;
            
        }

        /// <summary>
        /// Defaults to "registered". It returns false only when the request succeeds, status is 1
        /// and "isregister" is exactly the string "false"; a failed request or any other value
        /// returns true.
        /// </summary>
        public static bool IsPosRegistered(string posname)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("posname", posname);
            if (GetData(paras, "isPosRegistered", SysUrl, out ja) == false) return true;
            if (ja["status"].ToInt() == 1 && ja["isregister"].ToNullString() == "false") return false;
            return true;
        }

        /// <summary>
        /// Loads the card settings from the server, then overwrites the reader baud rate, port and
        /// type with local config values. Those three fields therefore always reflect this
        /// machine's config, not the server copy. Returns null if the request fails.
        /// </summary>
        public static CardSetInfo GetCardSet()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "cardset");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return null;
            CardSetInfo m =  JsonConvert.DeserializeObject<CardSetInfo>(ja["Data"].ToString());
            if (m != null)
            {
                m.baud = ConfigHelper.GetConfigString("icbaud");
                m.readerport = ConfigHelper.GetConfigString("icport");
                m.readertype = ConfigHelper.GetConfigString("icreadertype");
            }
            return m;
        }

        /// <summary>
        /// Raw form of the GetSet call. It returns the "Data" token as JSON text for any settings
        /// type, or "" when the request fails.
        /// </summary>
        public static string GetSet(string busitype)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", busitype);
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return "";
            return ja["Data"].ToString();
        }

        /// <summary>
        /// Returns null if the request fails; otherwise the "sysset" payload deserialized into
        /// SysSetInfo.
        /// </summary>
        public static SysSetInfo GetSysSet()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "sysset");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return null;
            SysSetInfo m = JsonConvert.DeserializeObject<SysSetInfo>(ja["Data"].ToString());
            return m;
        }

        /// <summary>
        /// Same pattern as GetSysSet, for the "goodsset" type.
        /// </summary>
        public static GoodsSetInfo GetGoodsSet()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "goodsset");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return null;
            GoodsSetInfo m = JsonConvert.DeserializeObject<GoodsSetInfo>(ja["Data"].ToString());
            return m;
        }

        /// <summary>
        /// Unlike the sibling getters, a failed request returns a default SiteSettings instance
        /// rather than null, so callers get an object in either case.
        /// </summary>
        public static SiteSettings GetSiteSetting()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "sitesetting");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return new SiteSettings();
            SiteSettings m = JsonConvert.DeserializeObject<SiteSettings>(ja["Data"].ToString());
            return m;
        }

        /// <summary>
        /// Same pattern as GetSysSet, for the "retailset" type; null on failure.
        /// </summary>
        public static RetailSetInfo GetRetailSet()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "retailset");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return null;
            RetailSetInfo m = JsonConvert.DeserializeObject<RetailSetInfo>(ja["Data"].ToString());
            return m;
        }

        /// <summary>
        /// Same pattern as GetSysSet, for the "receiptset" type; null on failure.
        /// </summary>
        public static ReceiptSetInfo GetReceiptSet()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "receiptset");
            if (GetData(paras, "GetSet", SysUrl, out ja) == false) return null;
            ReceiptSetInfo m = JsonConvert.DeserializeObject<ReceiptSetInfo>(ja["Data"].ToString());
            return m;
        }

        /// <summary>
        /// Saves one settings type on the server with its JSON body passed through unchanged. On
        /// status 1 it passes "systemset" to LocalServer.GoToDown whatever settype was; on any
        /// other status it copies "msg" into ErrMsg.
        /// </summary>
        public static bool UpdateSet(string settype, string json)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("settype", settype);
            paras.Add("Data", json);
            JObject ja = PostSave(paras, "UpdateSet");

            if (ja["status"].ToInt() == 1)
            {   // 修改成功 
                LocalServer.GoToDown("systemset");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// The whole SysparamsInfo is serialized to a JSON string before posting, so the server
        /// gets it as a string field named "Data".
        /// </summary>
        public static bool UpdateSysparams(SysparamsInfo m)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("Data", JsonConvert.SerializeObject(m));
            JObject ja = PostSave(paras, "UpdateSysparams");

            if (ja["status"].ToInt() == 1)
            {   // 修改成功 
                LocalServer.GoToDown("sysparams");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Deletes one parameter, identified by section and name. On success it passes the same
        /// "sysparams" key to GoToDown as UpdateSysparams.
        /// </summary>
        public static bool DeleteSysparams(string section, string name)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("section", section);
            paras.Add("name", name);
            JObject ja = PostSave(paras, "DeleteSysparams");
            if (ja["status"].ToInt() == 1)
            {   // 修改成功 
                LocalServer.GoToDown("sysparams");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// The isall flag is posted as a boolean, not a string. On success the infotype value
        /// itself is the key passed to LocalServer.GoToDown.
        /// </summary>
        public static bool UpdateRemNo(string infotype, bool isall)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("infotype", infotype);
            paras.Add("isall", isall);
            JObject ja = PostSave(paras, "UpdateRemNo");

            if (ja["status"].ToInt() == 1)
            {   
                LocalServer.GoToDown(infotype); 
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Asks the server to delete history for one business type and date. No local follow-up
        /// happens on success; on failure only ErrMsg is set.
        /// </summary>
        public static bool HisBatchDelete(string busitype, string date)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("busitype", busitype);
            paras.Add("date", date);
            JObject ja = PostSave(paras, "HisBatchDelete");
            if (ja["status"].ToInt() == 1)
            {   // 修改成功 
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Posts the log entity object as "Data" without serializing it here; any conversion is
        /// left to PostSave. There is no local GoToDown step.
        /// </summary>
        public static bool PosLog(PosLogInfo m)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("Data", m);
            JObject ja = PostSave(paras, "SavePosLog");
            if (ja["status"].ToInt() == 1)
            {   
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Same flow as PosLog, using the "SaveOperatorLog" action.
        /// </summary>
        public static bool OperatorLog(OperatorLogInfo m)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("Data", m);
            JObject ja = PostSave(paras, "SaveOperatorLog");
            if (ja["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }


        /// <summary>
        /// The password is passed through DESEncrypt.Encrypt with the current shop's shopkey before
        /// it is posted. On success the "operator" key is passed to GoToDown.
        /// </summary>
        public static bool ChangePass(string opid, string pwd)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("opid", opid);
            paras.Add("pwd", FenveRex.Core.DEncrypt.DESEncrypt.Encrypt(pwd, mShop.shopkey));
            JObject ja = PostSave(paras, "ChangePass");
            if (ja["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("operator");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// True only when the request succeeds and "has" equals "yes", compared without case; any
        /// other value or a failed request gives false.
        /// </summary>
        public static bool isHasStoreRights(int opid, string storeno)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("opid", opid.ToString());
            paras.Add("storeno", storeno);
            if (GetData(paras, "isHasStoreRights", SysUrl, out ja) == false) return false;
            return ja["has"].ToNullString().ToLower() == "yes";
        }


        /// <summary>
        /// Runs a named server query one page at a time. iscard picks the card helper over the
        /// regular one; both use SysUrl. The result arrives as a serialized DataTable in "Data".
        /// </summary>
        public static bool GetDataByQuery_Page(string qname, IList<ConSetInfo> conList, int opid, int pageindex, out DataTable dt, out int pagecount, bool iscard = false)
        {
            JObject ja = new JObject();
            pagecount = 0;
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qname", qname);
            paras.Add("opid", opid.ToString());
            paras.Add("conlist", JsonConvert.SerializeObject(conList));
            paras.Add("pageindex", pageindex.ToString());
            dt = null;
            bool res = false;
            if (iscard)
            {
                res = GetData_Card(paras, "GetDataByQueryByPage", SysUrl, out ja);
            }
            else
            {
                res = GetData(paras, "GetDataByQueryByPage", SysUrl, out ja);
            }
            if (res)
            {
                dt = (DataTable)DeserializeO(ja["Data"].ToString());
                int recorder = ja["totalrecord"].ToInt();
                // The page count is computed only when pageindex is 1, with pages of 1000 rows
                // rounded up; on later pages it stays 0, so callers should keep the first page's
                // value. For example 2500 total records give (2500 + 999) / 1000 = 3 pages, and 0
                // records give 0 pages.
                if (pageindex == 1) pagecount = (recorder + 1000 - 1) / 1000;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unpaged form of GetDataByQuery_Page, with the same parameters except pageindex. dt stays
        /// null when the request fails.
        /// </summary>
        public static bool GetDataByQuery(string qname, IList<ConSetInfo> conList, int opid, out DataTable dt, bool iscard = false)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qname", qname);
            paras.Add("opid", opid.ToString());
            paras.Add("conlist", JsonConvert.SerializeObject(conList));

            dt = null;
            bool res = false;
            if (iscard)
            {
                res = GetData_Card(paras, "GetDataByQuery", SysUrl, out ja);
            }
            else
            {
                res = GetData(paras, "GetDataByQuery", SysUrl, out ja);
            }
            if (res)
            {
                dt = (DataTable)DeserializeO(ja["Data"].ToString());
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same request shape as GetDataByQuery with the "GetDataByProc" action, but it returns the
        /// table directly, with null on failure.
        /// </summary>
        public static DataTable GetDataByProc(string qname, IList<ConSetInfo> conlist, int opid, bool iscard = false)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qname", qname);
            paras.Add("conlist", JsonConvert.SerializeObject(conlist));
            paras.Add("opid", opid.ToString());
            DataTable dt = null;
            bool res = false;
            if (iscard)
            {
                res = GetData_Card(paras, "GetDataByProc", SysUrl, out ja);
            }
            else
            {
                res = GetData(paras, "GetDataByProc", SysUrl, out ja);
            }
            if (res)
            {
                dt = (DataTable)DeserializeO(ja["Data"].ToString());
                return dt;
            }
            return null;
        }


        /// <summary>
        /// The caller's dictionary is modified: "opid" is added from the inherited opid field, not
        /// from a parameter. Passing a dictionary that already has "opid" makes Dictionary.Add
        /// throw.
        /// </summary>
        public static DataSet GetDashboardData(Dictionary<string, string> paras)
        {
            JObject ja = new JObject();
            paras.Add("opid", opid.ToString());
            DataSet ds = null;
            if (GetData(paras, "GetDashboardData", SysUrl, out ja))
            {
                // The payload is cast to DataSet, so the server is expected to return several
                // tables here rather than one.
                ds = (DataSet)DeserializeO(ja["Data"].ToString());
                return ds;
            }
            return null;
        }

        /// <summary>
        /// Same flow as GetDashboardData, including adding "opid" to the caller's dictionary, but
        /// the payload is cast to a single DataTable.
        /// </summary>
        public static DataTable GetFixReportData(Dictionary<string, string> paras)
        {
            JObject ja = new JObject();
            paras.Add("opid", opid.ToString());
            DataTable dt = null;
            if (GetData(paras, "GetFixReportData", SysUrl, out ja))
            {
                dt = (DataTable)DeserializeO(ja["Data"].ToString());
                return dt;
            }
            return null;
        }


        /// <summary>
        /// qtype is passed through unchanged to pick which kind of abnormal-goods list the server
        /// returns; dt stays null when the request fails.
        /// </summary>
        public static bool GetAbnormalGoods(int qtype, int opid, out DataTable dt)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qtype", qtype.ToString());
            paras.Add("opid", opid.ToString());

            dt = null;

            if (GetData(paras, "GetAbnormalGoods", SysUrl, out ja))
            {
                dt = (DataTable)DeserializeO(ja["Data"].ToString());
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The method name, action name and "wherestr" key differ in spelling from GetDdlbData's
        /// "strwhere", so each must match what the server expects. Returns null on failure.
        /// </summary>
        public static DataTable GetDdddwData(string colname, string strWhere)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("colname", colname);
            paras.Add("wherestr", strWhere);
            if (GetData(paras, "GetDddwData", SysUrl, out ja))
            {
                return (DataTable)DeserializeO(ja["Data"].ToString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null on failure, otherwise the deserialized DataTable for the given table,
        /// column and filter.
        /// </summary>
        public static DataTable GetDdlbData(string tname, string colname, string strwhere)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("colname", colname);
            paras.Add("tname", tname);
            paras.Add("strwhere", strwhere);
            if (GetData(paras, "GetDdlbData", SysUrl, out ja))
            {
                return (DataTable)DeserializeO(ja["Data"].ToString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null means the request failed; otherwise the "Data" payload becomes a RightsInfo.
        /// </summary>
        public static RightsInfo GetOperatorRights(int opid)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("opid", opid.ToString());

            if (GetData(paras, "GetOperatorRights", SysUrl, out ja))
            {
                return JsonConvert.DeserializeObject<RightsInfo>(ja["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Posts the source and target operator ids as strings; on success the "rights" key is
        /// passed to GoToDown.
        /// </summary>
        public static bool RightsCopy(string s_opid, string d_opid)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("sourceopid", s_opid);
            paras.Add("destopid", d_opid);
            JObject ja = PostSave(paras, "RightsCopy");
            if (ja["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("rights");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Saves one rights detail entity for the given operator; on success, like RightsCopy, it
        /// passes "rights" to GoToDown.
        /// </summary>
        public static bool SaveOperatorRights(RightsDetailInfo m, int opid)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("Data", m);
            paras.Add("opid", opid.ToString());
            JObject ja = PostSave(paras, "SaveOperatorRights");

            if (ja["status"].ToInt() == 1)
            {   // 修改成功 
                 LocalServer.GoToDown("rights");
                return true;
            }
            else
            {   // 修改失败
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Paged member download from SysCardUrl. It asks GetPageCount first, then fetches pages 1
        /// through pagecount, and stores each page as MemberInfo rows. Pages that fail are skipped
        /// without retry.
        /// </summary>
        public static long DownCard(DownTableInfo m)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("tname", m.tname);
            paras.Add("maxtime", m.maxtime.ToString());
            paras.Add("storeid", mStore.storeid.ToString());

            // Starts from the caller's maxtime, so if no page succeeds the same value comes back
            // unchanged.
            long maxtime = m.maxtime;
            if (GetData_Card(paras, "GetPageCount", SysCardUrl, out ja))
            {
                ja["tname"] = m.tname;
                int pagecount = ja["pagecount"].ToInt();
                if (pagecount > 0)
                {
                    
                    for (int i = 1; i <= pagecount; i++)
                    {
                        paras.Clear();
                        paras.Add("tname", m.tname);
                        // Every page request sends the original m.maxtime, not the running
                        // maximum, so all pages come from one snapshot of the server's change
                        // list.
                        paras.Add("maxtime", m.maxtime.ToString());
                        paras.Add("storeid", mStore.storeid.ToString());
                        paras.Add("pageindex", i.ToString());
                        if (GetData_Card(paras, "GetDownData", SysCardUrl, out ja))
                        {
                            ja["tname"] = m.tname;
                            DownLoad<MemberInfo>(ja["Data"].ToNullString());
                            // Keeps the largest maxtime seen on any page. For example, with an
                            // input of 100 and pages reporting 150 and 120, the result is 150.
                            if (ja["maxtime"].ToLong() > maxtime) maxtime = ja["maxtime"].ToLong();
                        }
                    }
                    
                }
            }
            return maxtime;
        }

        /// <summary>
        /// Goods version of DownCard, against SysUrl with the regular GetData helper. It also
        /// writes the page-count reply (index 0) and each page reply (index i) to disk through
        /// SaveDownTxt.
        /// </summary>
        public static long DownGoods(DownTableInfo m)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("tname", m.tname);
            paras.Add("maxtime", m.maxtime.ToString());
            paras.Add("storeid", mStore.storeid.ToString());

            long maxtime = m.maxtime;
            if (GetData(paras, "GetPageCount", SysUrl, out ja))
            {
                ja["tname"] = m.tname;
                SaveDownTxt("goods", ja, 0);
                int pagecount = ja["pagecount"].ToInt();
                if (pagecount > 0)
                {
                    for (int i = 1; i <= pagecount; i++)
                    {
                        paras.Clear();
                        paras.Add("tname", m.tname);
                        paras.Add("maxtime", m.maxtime.ToString());
                        paras.Add("storeid", mStore.storeid.ToString());
                        paras.Add("pageindex", i.ToString());
                        if (GetData(paras, "GetDownData", SysUrl, out ja))
                        {
                            ja["tname"] = m.tname;
                            SaveDownTxt("goods", ja, i);
                            DownLoad<GoodsInfo>(ja["Data"].ToNullString());
                            if (ja["maxtime"].ToLong() > maxtime) maxtime = ja["maxtime"].ToLong();
                        }
                    }
                }
            }
            return maxtime;
        }

        /// <summary>
        /// 保存下载数据，用以问题追查
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="jo"></param>
        /// <param name="k"></param>
        private static void SaveDownTxt(string tname, Newtonsoft.Json.Linq.JObject jo, int k = 0)
        {
            string path = CurConfig.StartupPath + "\\downdata";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            string filename = path + "\\" + DateTime.Now.ToString("yyMMdd_HHmmss") + "_" + k + ".txt";
            if (tname == "hnerp_adjust" || tname == "hnerp_adjustdetail") filename = path + "\\" + tname + ".txt";
            // Replies whose "Data" text is 5 characters or shorter are not written, so an empty
            // array "[]" leaves no file.
            if (jo["Data"].ToNullString().Length > 5)
            {
                File.WriteAllText(filename, jo.ToNullString());
            }
        }

        /// <summary>
        /// Sync entry point for one table. Goods and members, matched without case, go to the paged
        /// downloads. Every other supported table is fetched in one request and stored through the
        /// matching DAO. The return value is the server's maxtime for the table, or 0 when the
        /// request fails or the table is unsupported.
        /// </summary>
        public static long GetDownData(DownTableInfo m)
        {

            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();

            if (m.tname.ToLower() == "hnerp_goods")
            {   // 商品

                return DownGoods(m);
            }

            if (m.tname.ToLower() == "aspnet_members")
            {   // 会员
                return DownCard(m);
            }

            paras.Add("tname", m.tname);
            paras.Add("maxtime", m.maxtime.ToString());
            paras.Add("storeid",mStore.storeid.ToString() );

            string httpurl = SysUrl;
            bool res = false;
            // This comparison is exact, unlike the case-insensitive checks above: only the
            // lower-case name "aspnet_membergrades" goes through the card helper and SysCardUrl.
            if (m.tname == "aspnet_membergrades")
            {
                httpurl = SysCardUrl;
                res = GetData_Card(paras, "GetDownData", httpurl, out ja);
            }
            else
            {
                res = GetData(paras, "GetDownData", httpurl, out ja);
            }
            if (res)
            {
                ja["tname"] = m.tname;
                // The maxtime is read before storing, but it is returned only after the switch
                // completes; an unsupported table returns 0 instead, even though the request
                // succeeded.
                long maxtimetemp = ja["maxtime"].ToLong();
                switch (m.tname.ToLower())
                {
                    case "hnerp_category":
                        DownLoad<CatInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_vendor":
                        DownLoad<VendorInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_cust":
                        DownLoad<CustInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_systemset":
                        DownLoad<SystemSetInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_area":
                        DownLoad<AreaInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_dept":
                        DownLoad<DeptInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_operator":
                        DownLoad<OperatorInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_rights":
                        DownLoad<RightsInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_brand":
                        DownLoad<BrandInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_barcodes":
                        DownLoad<BarcodeInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_stores":
                        DownLoad<StoreInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_retailpaymode":
                        DownLoad<RetailPayModeInfo>(ja["Data"].ToNullString());
                        break;
                    case "sys_ddlbcols":
                        DownLoad<DdlbColsInfo>(ja["Data"].ToNullString());
                        break;
                    case "sys_dddwcols":
                        DownLoad<DddwColsInfo>(ja["Data"].ToNullString());
                        break;
                    // Adjust headers and details do not use the generic DownLoad<T>; their
                    // handlers also maintain the "dmnos" list and the row numbers.
                    case "hnerp_adjust":
                        DownAdjust(ja["Data"].ToNullString());
                        break;
                    case "hnerp_adjustdetail":
                        DownAdjustDetail(ja["Data"].ToNullString());
                        break;
                    case "aspnet_membergrades":
                        DownLoad<MemberGradeInfo>(ja["Data"].ToNullString());
                        break;
                    case "hnerp_exps":
                        DownLoad<ExpInfo>(ja["Data"].ToNullString());
                        break;
                    case "aspnet_members":
                        DownLoadMember(ja["Data"].ToNullString());
                        break;
                    case "sys_funcs":
                        DownLoadFuncs(ja["Data"].ToNullString());
                        break;
                    case "sys_gridset":
                        DownLoadGridSet(ja["Data"].ToNullString());
                        break;
                    case "sys_query":
                        DownLoadQuery(ja["Data"].ToNullString());
                        break;
                    case "sys_querycols":
                        DownLoadQuerycols(ja["Data"].ToNullString());
                        break;
                    case "hnerp_navcompany":
                        DownLoad<FenveRex.Entities.NAV.NavCompanyInfo>(ja["Data"].ToNullString());
                        break;
                    case "sys_conset":
                        DownLoadConSet(ja["Data"].ToNullString());
                        break;
                    default:
                        // An unknown table name is logged at info level rather than as an error,
                        // and 0 is returned.
                        Log.Info("GetdownData", m.tname + "不支持下载");
                        return 0;
                }
                
                return maxtimetemp;
            }
            else
            {
                // The logged text is whatever ErrMsg holds at this point; the failing helper may
                // or may not have set it.
                Log.Error("GetdownData", m.tname + "返回错误:" + ErrMsg);
                return 0;
            }
        }

        /// <summary>
        /// Generic store step: deserializes a JSON array with the shared lenient settings and
        /// passes the list to BaseDao.BatchUpdate.
        /// </summary>
        public static void DownLoad<T>(string jsonstr)
        {
            IList<T> ls = JsonConvert.DeserializeObject<List<T>>(jsonstr, settings);
            BaseDao dao = new BaseDao();
            dao.BatchUpdate(ls);
        }

        /// <summary>
        /// Same as DownLoad&lt;MemberInfo&gt; except that it uses Json.NET's default settings
        /// rather than the shared ones.
        /// </summary>
        public static void DownLoadMember(string jsonstr)
        {
            IList<MemberInfo> ls = JsonConvert.DeserializeObject<List<MemberInfo>>(jsonstr);
            BaseDao dao = new BaseDao();
            dao.BatchUpdate(ls);
        }

        /// <summary>
        /// Grid settings are stored through GridSetDao.DownLoad rather than BaseDao.BatchUpdate.
        /// </summary>
        public static void DownLoadGridSet(string jsonstr)
        {
            IList<GridSetInfo> ls = JsonConvert.DeserializeObject<List<GridSetInfo>>(jsonstr);
            var dao = new GridSetDao();
            dao.DownLoad(ls);
        }

        /// <summary>
        /// Query definitions are stored through QueryDao's DownLoadd method (spelled that way).
        /// </summary>
        public static void DownLoadQuery(string jsonstr)
        {
            IList<QueryInfo> ls = JsonConvert.DeserializeObject<List<QueryInfo>>(jsonstr);

            var dao = new QueryDao();
            dao.DownLoadd(ls);
        }
        /// <summary>
        /// Query columns are stored through QuerycolsDao.DownLoad.
        /// </summary>
        public static void DownLoadQuerycols(string jsonstr)
        {
            IList<QueryColsInfo> ls = JsonConvert.DeserializeObject<List<QueryColsInfo>>(jsonstr);
            var dao = new QuerycolsDao();
            dao.DownLoad(ls);
        }

        /// <summary>
        /// Condition settings are stored through ConSetDao.DownLoad.
        /// </summary>
        public static void DownLoadConSet(string jsonstr)
        {
            IList<ConSetInfo> ls = JsonConvert.DeserializeObject<List<ConSetInfo>>(jsonstr);
            var dao = new ConSetDao();
            dao.DownLoad(ls);
        }

        /// <summary>
        /// Upserts each function row by its name: Exists decides between Update and Add, one row at
        /// a time, instead of a batch update.
        /// </summary>
        public static void DownLoadFuncs(string jsonstr)
        {
            IList<FuncsInfo> ls = JsonConvert.DeserializeObject<List<FuncsInfo>>(jsonstr);
            BaseDao dao = new BaseDao();
            foreach (var item in ls)
            {
                if (dao.Exists<FuncsInfo>(item.name))
                {
                    dao.Update(item);
                }
                else
                {
                    dao.Add(item);
                }
            }
        }

        /// <summary>
        /// Stores adjust headers and refreshes the "dmnos" list held in the local SysData table.
        /// That list holds each adjust number with its end date.
        /// </summary>
        public static void DownAdjust(string jsonstr)
        {
            IList<AdjustInfo> ls = JsonConvert.DeserializeObject<List<AdjustInfo>>(jsonstr);
            IList<DmNoInfo> nolist = null;
            var m = new SysDataDao().Get("dmnos");
            if (m != null && m.content != null)
            {
                nolist = JsonConvert.DeserializeObject<List<DmNoInfo>>(m.content);
            }
            if (nolist == null) nolist = new List<DmNoInfo>();
            // Drops expired entries by comparing the enddate strings with today's date written as
            // yyyy-MM-dd. This ordering matches date order only when enddate uses the same format;
            // an entry ending today compares equal and is kept.
            nolist = nolist.Where(p => p.enddate.CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) >= 0).ToList();

            foreach (var item in ls)
            {
                // Only adjust numbers not already in the list are added, so an existing entry
                // keeps its old enddate even if the downloaded row has a new one.
                if (nolist.FirstOrDefault(p => p.no == item.adjustno) == null)
                {
                    nolist.Add(new DmNoInfo { no = item.adjustno, enddate = item.enddate });
                }
            }
            // A new SysDataInfo replaces the loaded one. The rows are batch-updated first and the
            // "dmnos" record is saved after, so if the batch update throws, the list is not saved.
            m = new SysDataInfo() { dataname = "dmnos", datatype = "dmnos", content = JsonConvert.SerializeObject(nolist) };

            AdjustDao dao = new AdjustDao();
            dao.BatchUpdate(ls);
            new SysDataDao().Save(m);
        }

        /// <summary>
        /// Numbers rows 1, 2, 3… in the order they arrive, across the whole download rather than
        /// per adjust, before the batch update.
        /// </summary>
        public static void DownAdjustDetail(string jsonstr)
        {
            IList<AdjustDetailInfo> ls = JsonConvert.DeserializeObject<List<AdjustDetailInfo>>(jsonstr);
            int i = 1;
            foreach (var item in ls)
            {
                item.rowno = i++;
            }
            AdjustDetailDao dao = new AdjustDetailDao();
            dao.BatchUpdate(ls);
        }

        /// <summary>
        /// Batch-stores DmDataInfo rows through DMDataDao.
        /// </summary>
        public static void DownDmData(string jsonstr)
        {
            IList<DmDataInfo> ls = JsonConvert.DeserializeObject<List<DmDataInfo>>(jsonstr);

            DMDataDao dao = new DMDataDao();
            dao.BatchUpdate(ls);
        }

        /// <summary>
        /// Fetches the deleted-row records for one table in a single request. It never returns
        /// null: a failed request or a null payload gives an empty list, and maxtime is then 0.
        /// </summary>
        public static IList<DeleteDataInfo> DownDeleteData(DownTableInfo m, out long maxtime)
        {
            JObject ja = new JObject();
            IList<DeleteDataInfo> ls = null;
            maxtime = 0;
            if (GetData(new Dictionary<string, string>(){ {"tname", m.tname}, {"maxtime", m.maxtime.ToString()}, {"storeid", mStore.storeid.ToString()}},
                "GetDownData", SysUrl, out ja))
            {
                ja["tname"] = m.tname;
                ls = JsonConvert.DeserializeObject<List<DeleteDataInfo>>(ja["Data"].ToNullString());
                maxtime = ja["maxtime"].ToLong();
            }
            if (ls == null) return new List<DeleteDataInfo>();
            return ls;
        }

        public static string GetStoreAdminQrCode(int storeid, string userno)
        {
            string url = WXHost + "/wechatboss/bossapi.ashx?action=GetStoreAdminQR&shopid=" + mShop.shopid + "&storeid=" + storeid + "&username=" + userno;

            url = url.Replace("http://", "https://");
            //先请求微信获取场景值和地址
            string json = HTTP.Get(url);
            if (string.IsNullOrEmpty(json)) return "";
            JObject ja = JObject.Parse(json);
            string qrcode = ja["filename"].ToNullString();
            return qrcode;
        }

        /// <summary>
        /// Upgrade calls use GetUpgradeData, which takes the URL before the action name, the
        /// reverse of GetData's order. This one returns the "Data" array as a JArray, or null on
        /// failure.
        /// </summary>
        public static Newtonsoft.Json.Linq.JArray GetUpgradeSql(string ver)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string> { { "ver", ver } }, UpdateUrl, "GetUpgradeSQL", out ja))
            {
                return JArray.Parse(ja["Data"].ToNullString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the "files" field, not "Data", parsed as a JArray; null on failure.
        /// </summary>
        public static Newtonsoft.Json.Linq.JArray GetLabelDemoFiles(string labeltype)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string> { { "labeltype", labeltype } }, UpdateUrl, "GetLabelDemoFiles", out ja))
            {
                return JArray.Parse(ja["files"].ToNullString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uploads at most one local error log per call: the first file that matches ERROR*.log
        /// under StartupPath\log. Every exception is swallowed, so callers get no result or error
        /// either way.
        /// </summary>
        public static void UpErrLog()
        {
            try
            {
                StringBuilder strb = new StringBuilder();
                
                string[] files = Directory.GetFiles(CurConfig.StartupPath + "\\log", "ERROR*.log");

                if (files.Length > 0)
                {
                    string filename = files[0];
                    FileInfo fi = new FileInfo(filename);
                    
                    // A log larger than 1 MB is deleted without being uploaded.
                    if (fi.Length > 1 * 1024 * 1024)
                    {
                        File.Delete(filename);
                        return;
                    }
                    strb.Append(File.ReadAllText(filename));
                  
                    JObject ja = new JObject();
                    // The whole file text is sent as the "log" parameter, and the file is deleted
                    // only after the upload call reports success, so a failed upload is retried on
                    // the next call.
                    if (GetData(new Dictionary<string, string>() { { "log", strb.ToString() } }, "UpLog", SysUrl, out ja))
                    {
                        File.Delete(filename);
                    }
                }
            }
            catch(Exception)
            {
            }
        }



        /// <summary>
        /// Lists the setting files for one settings type from UpdateUrl; null on failure, with
        /// ErrMsg set from the reply.
        /// </summary>
        public static IList<SetFilesInfo> GetSetFileList(string settype)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "settype", settype } }, UpdateUrl, "GetSetFileList", out ja))
            {
                return JsonConvert.DeserializeObject<List<SetFilesInfo>>(ja["Data"].ToNullString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Downloads one settings file identified by filename and subdir.
        /// </summary>
        public static bool GetSetFile(SetFilesInfo setfile, out byte[] b)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "filename", setfile.filename }, { "subdir", setfile.subdir } }, UpdateUrl, "GetSetFile", out ja))
            {
                b = (byte[])DeserializeO(ja["Data"].ToString());
                return true;
            }
            else
            {
                // On failure b is a 1024-byte zero-filled buffer rather than null, so only the
                // return value shows whether the download succeeded.
                b = new byte[1024];
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Returns the update file list for one update type as a DataTable. This method and
        /// GetUpdateFile use the "_ORACLE" server actions.
        /// </summary>
        public static DataTable GetUpdateFileList(string updatetype)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "updatetype", updatetype } }, UpdateUrl, "GetUpdateFileList_ORACLE", out ja))
            {
                return (DataTable)DeserializeO(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Returns one update file's bytes, deserialized through DeserializeO from the "Data"
        /// field; null on failure.
        /// </summary>
        public static byte[] GetUpdateFile(string type, string filename)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "updatetype", type }, { "filename", filename } }, UpdateUrl, "GetUpdateFile_ORACLE", out ja))
            {
                return (byte[])DeserializeO(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Same as GetUpdateFileList but against the "_85" server action.
        /// </summary>
        public static DataTable GetUpdateFileList_85(string updatetype)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "updatetype", updatetype } }, UpdateUrl, "GetUpdateFileList_85", out ja))
            {
                return (DataTable)DeserializeO(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Same as GetUpdateFile but against the "_85" server action.
        /// </summary>
        public static byte[] GetUpdateFile_85(string type, string filename)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "updatetype", type }, { "filename", filename } }, UpdateUrl, "GetUpdateFile_85", out ja))
            {
                return (byte[])DeserializeO(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Sends an empty parameter set; returns the picture names from "Data", or null with ErrMsg
        /// set.
        /// </summary>
        public static IList<string> GetPicList()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
           
            if (GetUpgradeData(paras, UpdateUrl, "GetPicFileList", out ja))
            {
                return JsonConvert.DeserializeObject<List<string>>(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Fetches one picture by name as bytes; null on failure.
        /// </summary>
        public static byte[] GetPicByName(string filename)
        {
            JObject ja = new JObject();
            if (GetUpgradeData(new Dictionary<string, string>() { { "name", filename } }, UpdateUrl, "GetPicByName", out ja))
            {
                return (byte[])DeserializeO(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Unlike the SysUrl calls, this one reads the "serverhost" app setting through AppSet,
        /// with a built-in fallback host, and appends the handler path. True only when the request
        /// succeeds.
        /// </summary>
        public static bool DeleteData(string deltype, string goodsno)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("deltype", deltype);
            paras.Add("goodsno", goodsno);
            string url = AppSet("serverhost", "https://server.example") + "/api/syshandler.ashx";
            if (GetData(paras, "DeleteData", url, out ja))
            {
                return true;
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Uses the same configured-host URL as DeleteData to send an import number and its new
        /// date.
        /// </summary>
        public static bool UpdateImportDate(string importno,string date)
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("importno", importno);
            paras.Add("date", date);
            string url = AppSet("serverhost", "https://server.example") + "/api/syshandler.ashx";
            if (GetData(paras, "UpdateImportDate", url, out ja))
            {
                return true;
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return false;
            }
        }


        /// <summary>
        /// Uses the same "GetBatchTasks" action as GetBatchTaskList; passing an id makes the
        /// reply's "Data" a single object rather than a list.
        /// </summary>
        public static BatchTaskInfo GetBatchTask(string id)
        {
            JObject ja = new JObject();
            if (GetData(new Dictionary<string, string>() { { "id", id } }, "GetBatchTasks", SysUrl, out ja))
            {
                return JsonConvert.DeserializeObject<BatchTaskInfo>(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// The empty parameter set requests all batch tasks; the reply is deserialized as a list.
        /// </summary>
        public static IList<BatchTaskInfo> GetBatchTaskList()
        {
            JObject ja = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (GetData(paras, "GetBatchTasks", SysUrl, out ja))
            {
                return JsonConvert.DeserializeObject<IList<BatchTaskInfo>>(ja["Data"].ToString());
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return null;
            }
        }

        /// <summary>
        /// Returns the server's "count" for the given status. A failed request also returns 0, so
        /// only ErrMsg tells it apart from a real zero.
        /// </summary>
        public static int GetTaskCount(string status)
        {
            JObject ja = new JObject();
            if (GetData(new Dictionary<string, string>() { { "status", status } }, "GetTaskCount", SysUrl, out ja))
            {
                return ja["count"].ToInt();
            }
            else
            {
                ErrMsg = ja["msg"].ToString();
                return 0;
            }
        }

    }
}
