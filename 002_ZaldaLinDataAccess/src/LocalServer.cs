/*
 * Wraps HTTP calls to a local store server: most public static methods put request fields and an
 * action name into a dictionary, send them through Get (a request to the server root) or Post
 * (JSON sent to /PostData), and turn the reply's JSON fields into entities, DataTables, DataSets,
 * strings or bools. A reply counts as a success only when its status field converts to 1. Most
 * failures come back as null, an empty or default value, or false rather than as an exception, and
 * ErrMsg holds the latest error text. Payloads are decoded in three ways: Newtonsoft JSON, Base64
 * bytes through FenveRex.Core.SerializeObject.DeserializeO, or the inherited DeserializeO that
 * takes a string. The shared static serverip and port build every URL, and DownFile and GoToDown
 * call the server directly instead of going through Get or Post.
 */
using System;
using System.Collections.Generic;
using FenveRex.Core;
using Newtonsoft.Json.Linq;
using FenveRex.Entities.Members;
using FenveRex.Entities;
using System.Data;
using Newtonsoft.Json;
using System.Net;
using System.IO;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// LocalServer inherits from ServerHttp and uses several of its members: GetResponse,
    /// PostbyJson, PostSave, GetData, IsConnectedNet, SerializeO, DeserializeO, ErrMsg and mShop.
    /// </summary>
    public class LocalServer : ZaldaLin.DataAccess.ServerHttp
    {

        /// <summary>
        /// Read once from configuration when the type is initialised and shared by every method in
        /// the process; ConnectCheck reloads a value from configuration if it has become an empty
        /// string.
        /// </summary>
        public static String serverip = ConfigHelper.GetConfigString("server");
        public static String port = ConfigHelper.GetConfigString("port");


        /// <summary>
        /// 获取电子抵用券金额
        /// </summary>
        /// <param name="qrcode">电子抵用券码</param>
        /// <param name="goodsnos">适用商品，如0000000000000,1111111111111</param>
        /// <param name="code"></param>
        /// <param name="issku"></param>
        /// <param name="couponsku"></param>
        /// <returns></returns>
        public static decimal GetDyCouponAmt(string qrcode,string goodsnos,out string code,out bool issku,out string couponsku)
        {            
            // The out values are set before the call, so a failed request leaves amount 0, an
            // empty code, issku false and an empty couponsku.
            code = "";
            issku = false;
            couponsku = "";
            JObject rejo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qrcode", qrcode);
            // The list of goods numbers is sent under the key sku, not goodsnos.
            paras.Add("sku", goodsnos);

            bool isok = LocalServer.Get(paras, "GetDyCouponAmt", out rejo);
            if (isok)
            {
                // On success the amount comes from the amt field, and the other out values come
                // from code, issku and sku in the same reply.
                decimal amt = rejo["amt"].ToDecimal();
                code = rejo["code"].ToNullString();
                // Only an issku value that converts to 1 gives true; for example 1 gives true,
                // while 0 or 2 give false.
                issku = rejo["issku"].ToInt() == 1 ? true : false;
                couponsku = rejo["sku"].ToNullString();
                return amt;
            }
            else
            {
                // A failed call returns 0 just like a coupon worth nothing, so the return value
                // alone cannot tell the two apart; code stays empty on failure.
                return 0;
            }
        }

        #region 负一购导购业务

        /// <summary>
        /// 获取负一购业务信息
        /// </summary>
        /// <param name="navno"></param>
        /// <returns></returns>
        public static FenveRex.Entities.NAV.NavFlowInfo GetNav(string navno)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("navno", navno);
            // The navigation number is the only parameter besides the action name that Get adds.
            bool isok = LocalServer.Get(paras, "GetNavFlow", out jo);
            if (isok)
            {
                // Reads the lowercase key data; JObject keys are matched case-sensitively, so this
                // reply shape differs from the many methods below that read Data.
                FenveRex.Entities.NAV.NavFlowInfo info = JsonConvert.DeserializeObject<FenveRex.Entities.NAV.NavFlowInfo>(jo["data"].ToNullString());
                return info;
            }
            return null;
        }

        #endregion


        #region 小票机 

        /// <summary>
        /// 获取在线POS 列表
        /// </summary>
        /// <returns></returns>
        public static IList<PosRegisterInfo> GetPosOnline()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();            
            // The dictionary is empty, so the request carries only the action name.
            bool isok = LocalServer.Get(paras, "GetPosOnLine", out jo);
            if (isok)
            {
                string json = jo["data"].ToNullString();
                // An empty data field is treated the same as a failed call and returns null, so
                // the caller never gets an empty list from this path.
                if (json.Length > 0)
                {
                    IList<PosRegisterInfo> list = JsonConvert.DeserializeObject<List<PosRegisterInfo>>(json);
                    return list;
                }
            }
            return null;
        }

        /// <summary>
        /// POS上线
        /// </summary>
        /// <param name="posno"></param>
        /// <param name="posname"></param>
        /// <param name="ip"></param>
        /// <param name="isai"></param>
        public static bool PosOnline(string posno, string posname, string ip, string isai,out string msg)
        {
            // msg stays empty on success, so a caller only needs it when the method returns false.
            msg = "";
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("posno", posno);
            paras.Add("posname", posname);
            paras.Add("ip", ip);
            // isai is passed through as a string, exactly as the caller gives it.
            paras.Add("isai", isai);
            bool isok = LocalServer.Get(paras, "PosOnline", out jo);
            if (isok)
            {
                return true;
            }
            else
            {
                // On an empty reply Get has already put its network-failure text into msg, so that
                // text reaches the caller here.
                msg = jo["msg"].ToNullString();
                return false;
            }
        }

        /// <summary>
        /// POS 下线
        /// </summary>
        /// <param name="posno"></param>
        public static void PosOffline(string posno)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("posno", posno);
            // The result of Get is ignored, so the caller cannot tell whether the server recorded
            // the POS as offline.
            bool isok = LocalServer.Get(paras, "PosOffline", out jo);
        }

        #endregion


        #region Base

        /// <summary>
        /// 本地服务器,连接服务器测试
        /// </summary>
        /// <returns></returns>
        public static bool ConnectCheck()
        {    
            // The check runs in two stages: an inherited network test first, then a TCP connection
            // to the configured server and port.
            bool isok;
            //取系统网络连接状态
            System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            //测试是否能PING 同 服务器
            isok = LocalServer.IsConnectedNet();
            // If the network test fails, the method returns false without trying the TCP
            // connection.
            if (!isok)
            {
                return false;
            }
            //判断IP设置
            if (serverip == "")
            {
                // Only an empty value is reloaded; a non-empty but wrong address stays as it is.
                serverip = FenveRex.Core.ConfigHelper.GetConfigString("server");
            }
            if (port == "")
            {
                port = FenveRex.Core.ConfigHelper.GetConfigString("port");
            }           
            // The port string is converted to an integer before the TCP test, and the result of
            // that test is the method's answer.
            isok = FenveRex.Core.Net.TcpTest(serverip, port.ToInt());

            if (isok)
            {                
                return true;
            }
            return false;
        }

        /// <summary>
        /// 本地服务器Get
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="action"></param>
        /// <param name="jo"></param>
        /// <returns></returns>
        public static bool Get(Dictionary<string, string> paras, string action,out JObject jo)
        {
            string json = "";
            // jo is assigned before the try so that the out parameter has a value on every path;
            // if parsing throws, the caller gets this empty object.
            jo = new JObject();
            try
            {
                // The URL has no path: the action travels in the parameters, not in the address.
                string Url = "http://" + serverip + ":" + port;
                // This changes the caller's dictionary. If it already has an action key, Add
                // throws ArgumentException, which the catch below turns into a false result.
                paras.Add("action", action);
                string s = JsonConvert.SerializeObject(paras);
                Log.Debug("PosAccess Get", " params:" + s);
                json = ServerHttp.GetResponse(Url, paras,"");
                // A null or empty reply becomes a made-up object with status 0 and a
                // network-failure message, so callers reading status or msg still find values;
                // ErrMsg is not changed on this path.
                if (string.IsNullOrEmpty(json))
                {
                    jo["status"] = "0";
                    jo["msg"] = "网络故障";
                    return false;
                }
                // JObject.Parse throws on text that is not a JSON object, and the catch handles
                // that as a failure.
                jo = JObject.Parse(json);
                // Only a status that converts to 1 means success; on success the parsed reply is
                // left in jo for the caller to read.
                if (jo["status"].ToInt() == 1)
                {
                    return true;
                }
                else
                {
                    // ErrMsg takes the server's msg whenever the status is not 1, overwriting any
                    // earlier message.
                    ErrMsg = jo["msg"].ToNullString();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The log includes the action and all parameters, including the action key added
                // above, to help find which call failed.
                Log.Error(
                    "LocalServer Get",
                    "action:" + action + "\r\n" +                    
                    "paras:" + Newtonsoft.Json.JsonConvert.SerializeObject(paras) + "\r\n" +
                    ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 本机是否服务器
        /// </summary>
        /// <returns></returns>
        public static bool IsLocalProxy()
        {

            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "IsLocalProxy", out jo);
            if (isok)
            {
                // The answer comes from the Data field converted to a bool; any failed call gives
                // false.
                return jo["Data"].ToBool();
            }
            return false;
        }

        /// <summary>
        /// 上传同步
        /// </summary>
        /// <param name="ToPostData"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static JObject UpReport(Dictionary<string,object> ToPostData, string action)
        {
            // Works the same way as Post below; callers pick one of the two by name.
            string Url = "";
            string postdata = "";
            string json = "";
            JObject jo;
            try
            {
                // POST requests go to the /PostData path, unlike Get, which uses the server root.
                Url = "http://" + serverip + ":" + port + "/PostData";
                // A shop id is added only if the caller did not supply one and a shop has been
                // loaded into mShop; otherwise the request goes out without it.
                if (!ToPostData.ContainsKey("shopid") && LocalServer.mShop != null)
                {
                    ToPostData.Add("shopid", LocalServer.mShop.shopid.ToString());
                }
                // The caller's dictionary is changed here too; a dictionary that already has an
                // action key throws and ends in the catch.
                ToPostData.Add("action", action);                
                postdata = JsonConvert.SerializeObject(ToPostData);
                json = LocalServer.PostbyJson(Url, postdata);

                Log.Debug(" local post  rtn json:\r\n",json + "\r\n");

                if (String.IsNullOrEmpty(json))
                {
                    // An empty reply is replaced with a status-0 JSON text, so the parse below
                    // always has input and callers always find a status field.
                    json = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }
                jo = JObject.Parse(json);               
            }
            catch (Exception ex)
            {
                Log.Error("Local Post",
                    "action:" + action + "\r\n" +
                    "post data:" + Newtonsoft.Json.JsonConvert.SerializeObject(ToPostData) + "\r\n" +
                    ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                // On any exception the method builds its own status-0 object with the exception
                // message, so the method never returns null.
                jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = ex.Message;
            }
            return jo;
        }

        /// <summary>
        /// 本地服务器POST
        /// </summary>
        /// <param name="ToPostData"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static JObject Post(Dictionary<string, object> ToPostData, string action)
        {
            string Url = "";
            string postdata = "";
            string json = "";
            JObject jo;            
            try
            {
                // Same target as UpReport: the configured server and port with the /PostData path.
                Url = "http://" + serverip + ":" + port + "/PostData";
                // mShop.shopid is sent as a string; a shopid already set by the caller always
                // takes priority.
                if (!ToPostData.ContainsKey("shopid") && LocalServer.mShop != null)
                {
                    ToPostData.Add("shopid", LocalServer.mShop.shopid.ToString());
                }
                // action is added last, after shopid, and both end up inside the same JSON body.
                ToPostData.Add("action", action);
                postdata = JsonConvert.SerializeObject(ToPostData);
                json = LocalServer.PostbyJson(Url, postdata);

                Log.Debug(" local post  rtn json:\r\n", json + "\r\n");

                if (String.IsNullOrEmpty(json))
                {
                    // With this replacement every empty reply reads as status 0, which the Save
                    // methods below report as false.
                    json = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }
                // If the reply is not valid JSON, the parse throws and the catch builds a status-0
                // object with the exception text.
                jo = JObject.Parse(json);               
            }
            catch (Exception ex)
            {
                Log.Error(
                    "Local Post",
                    "action:" + action + "\r\n" +
                    "post data:" + Newtonsoft.Json.JsonConvert.SerializeObject(ToPostData) + "\r\n" +
                    ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                // ErrMsg and the returned msg carry the same exception message, so callers can
                // read either one.
                jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = ex.Message;

            }
            return jo;
        }

        #endregion        

        public static FenveRex.Entities.Members.MemberInfo GetCard(string cardno)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("cardno", cardno);
            // The card number is the only lookup key; a failed call returns null.
            bool isok = LocalServer.Get(paras, "GetCard", out jo);
            if (isok)
            {
                // The member comes from the Data field of the reply, read as JSON text and
                // deserialised with Newtonsoft.
                FenveRex.Entities.Members.MemberInfo memberInfo = JsonConvert.DeserializeObject<FenveRex.Entities.Members.MemberInfo>(jo["Data"].ToNullString());
                return memberInfo;
            }           
            return null;
        }

        /// <summary>
        /// 获取POS权限
        /// </summary>
        /// <param name="opid"></param>
        /// <returns></returns>
        public static FenveRex.Entities.RightsInfo GetPosRights(int opid)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // The operator id is sent as a decimal string, for example 12 becomes "12".
            paras.Add("opid", opid.ToString());
            bool isok = LocalServer.Get(paras, "GetPosRights", out jo);
            if (isok)
            {                
                FenveRex.Entities.RightsInfo m = JsonConvert.DeserializeObject<FenveRex.Entities.RightsInfo>(jo["Data"].ToNullString());
                return m;
            }
            return null;
        }

        public static JArray GetPicFileList()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetPicFileList", out jo);
            if (isok)
            {
                // JArray.Parse runs outside Get's try, so a Data value that is not a JSON array
                // throws to the caller instead of returning null.
                return JArray.Parse(jo["Data"].ToNullString());
            }
            return null;
        }

        

        public static DateTime GetSeverTime()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetServerTime", out jo);
            if (isok)
            {
                // DateTime.Parse uses the current culture and throws if the Data text is not a
                // date; that exception is not caught here.
                return DateTime.Parse(jo["Data"].ToNullString());
            }
            else
            {
                // DateTime.MinValue marks a failed call; callers should compare against it, not
                // against null.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 获取服务器服务程序版本
        /// </summary>
        /// <returns></returns>
        public static string GetSeverVer()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetServerVer", out jo);
            if (isok)
            {
                // The version comes from a top-level Ver field, not from Data.
                return jo["Ver"].ToNullString();
            }
            else
            {
                // A failed call returns this fixed string instead of an empty one, so callers
                // cannot tell failure from a server that reports this value.
                return "820001";
            }
        }

        /// <summary>
        /// 返回门店信息
        /// </summary>
        /// <returns></returns>
        public static FenveRex.Entities.ShopInfo GetShop()
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            JObject jo = new JObject();
            bool isok = LocalServer.Get(paras, "GetShop", out jo);
            if (isok)
            {
                FenveRex.Entities.ShopInfo shopInfo = null;
                // Deserialised from the Data field's JSON text; a failed call returns null.
                shopInfo = JsonConvert.DeserializeObject<FenveRex.Entities.ShopInfo>(jo["Data"].ToNullString());
                return shopInfo;
                
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回门店信息
        /// </summary>
        /// <returns></returns>
        public static FenveRex.Entities.StoreInfo GetStore()
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            JObject jo = new JObject();
            bool isok = LocalServer.Get(paras, "GetStore", out jo);
            if (isok)
            {
                FenveRex.Entities.StoreInfo mStore = null;
                // The same pattern as GetShop, but using the GetStore action and the StoreInfo
                // type.
                mStore = JsonConvert.DeserializeObject<FenveRex.Entities.StoreInfo>(jo["Data"].ToNullString());
                return mStore;

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 动态下拉列表绑定
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="colname"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public static DataTable GetDddlbData(string tname, string colname, string strwhere)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("tname", tname);
            paras.Add("colname", colname);
            paras.Add("strwhere", strwhere);
            JObject jo = new JObject();
            // The action sent is GetDdlbData, which is spelled differently from this method's
            // name; the server matches on the action string.
            bool isok = LocalServer.Get(paras, "GetDdlbData", out jo);
            if (isok)
            {
                // Data is Base64 text. It is decoded to bytes and then binary-deserialised into a
                // DataSet; invalid Base64 throws FormatException, and this method does not catch
                // it.
                DataSet ds = (DataSet)FenveRex.Core.SerializeObject.DeserializeO(Convert.FromBase64String(jo["Data"].ToNullString()));
                if (ds != null)
                {
                    // Only the first table is returned; any other tables in the DataSet are
                    // dropped.
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 单据状态转换
        /// </summary>
        /// <param name="type"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetStatusDisp(string type,string status)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("type", type);
            paras.Add("status", status);
            JObject jo = new JObject();
            // This goes through the inherited GetData to ServerHttp.InfoUrl, so unlike the other
            // lookups it does not use serverip and port.
            bool isok = GetData(paras, "GetStatusDisp", ServerHttp.InfoUrl, out jo);
            if (isok)
            {                                
                // JToken.ToString is used instead of ToNullString, so the text comes straight from
                // the StatusDisp token.
                return jo["StatusDisp"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        ///  POS取得促销方案列表
        /// </summary>
        /// <param name="pricetype"></param>
        /// <param name="gradeid"></param>
        /// <param name="listDetail"></param>
        public static IList<AdjustInfo> GetTranDisList(string pricetype, int gradeid, out IList<AdjustDetailInfo> listDetail)
        {
            // listDetail starts as null and stays null unless the main list deserialises to a
            // non-null value.
            listDetail = null;
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("pricetype", pricetype);
            paras.Add("gradeid", gradeid.ToString());
            // Sends the same action and parameters as GetTranDis below; the two methods differ
            // only in which reply fields they read.
            bool isok = LocalServer.Get(paras, "GetTranDis", out jo);
            if (isok)
            {
                // The list of plans comes from the DataList field.
                IList<AdjustInfo> list = JsonConvert.DeserializeObject<IList<AdjustInfo>>(jo["DataList"].ToNullString());               
                if (list != null)
                {
                    // The details are read from DetailData only after the list comes back
                    // non-null.
                    listDetail = JsonConvert.DeserializeObject<IList<AdjustDetailInfo>>(jo["DetailData"].ToNullString());
                }
                return list;
                
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  POS取得促销方案详情
        /// </summary>
        /// <param name="pricetype"></param>
        /// <param name="gradeid"></param>
        /// <param name="listDetail"></param>
        public static AdjustInfo GetTranDis(string pricetype, int gradeid, out IList<AdjustDetailInfo> listDetail)
        {
            listDetail = null;
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("pricetype", pricetype);
            paras.Add("gradeid", gradeid.ToString());
            // The same request as GetTranDisList; this method reads the single-object Data field
            // instead of DataList.
            bool isok = LocalServer.Get(paras, "GetTranDis", out jo);
            if (isok)
            {
                AdjustInfo info = JsonConvert.DeserializeObject<AdjustInfo>(jo["Data"].ToNullString());
                if (info!=null)
                {
                    // Details are filled only when the plan itself deserialised; otherwise
                    // listDetail stays null.
                    listDetail = JsonConvert.DeserializeObject<IList<AdjustDetailInfo>>(jo["DetailData"].ToNullString());
                }
                return info;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 单品折扣是否除外
        /// </summary>
        /// <param name="adjustid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static bool IsExclude(int adjustid, int gid)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("adjustid", adjustid.ToString());
            paras.Add("gid", gid.ToString());
            // No reply field is read: the answer is simply whether the call succeeded.
            bool isok = LocalServer.Get(paras, "IsExclude", out jo);
            if (isok)
            {
                // A status of 1 means the goods id is excluded; any failure, including a network
                // failure, reads as not excluded.
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// 获取当前日在促销期间的促销单
        /// </summary>
        /// <param name="pricetype"></param>
        /// <param name="gid"></param>
        /// <param name="gradeid"></param>
        /// <returns></returns>
        public static IList<DmDataInfo> GetDMList(string pricetype, int gid, int gradeid)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("pricetype", pricetype);
            paras.Add("gid", gid.ToString());
            paras.Add("gradeid", gradeid.ToString());
            // The goods id and grade id go as decimal strings alongside the price type.
            bool isok = LocalServer.Get(paras, "GetDMList", out jo);
            if (isok)
            {
                // Returns null on failure; on success the list is whatever the Data JSON holds.
                IList<DmDataInfo> info = JsonConvert.DeserializeObject<IList<DmDataInfo>>(jo["Data"].ToNullString());
                return info;
            }
            else
            {
                return null;
            }
        }

        public static T GetModelById<T>(string infotype, int id)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("infotype", infotype);
            paras.Add("id", id.ToString());
            // infotype tells the server which kind of record to load; T must match the JSON shape
            // the server returns for that type.
            bool isok = LocalServer.Get(paras, "GetModelById", out jo);
            if (isok)
            {
                T info = JsonConvert.DeserializeObject<T>(jo["Data"].ToNullString());
                return info;

            }
            else
            {
                // default(T) is null for reference types and zero or empty for value types, so a
                // value-type T hides the failure.
                return default(T);
            }
        }

        /// <summary>
        /// 根据infotype 和编码返回单一实体
        /// </summary>
        /// <param name="infotype"></param>
        /// <param name="nos"></param>
        /// <returns></returns>
        public static T GetModelByNo<T>(string infotype, string nos)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("infotype", infotype);
            // nos is passed through unchanged; this method does not split or check it.
            paras.Add("nos", nos);
            bool isok = LocalServer.Get(paras, "GetModelByNo", out jo);
            if (isok)
            {
                T info = JsonConvert.DeserializeObject<T>(jo["Data"].ToNullString());
                return info;

            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 根据 infotype，strwhere 返回列表
        /// </summary>
        /// <param name="infotype"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public static IList<T> GetModelList<T>(string infotype, string strwhere)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("infotype", infotype);
            // The filter is sent under the key wherestr, as in the other list queries, even though
            // the parameter is named strwhere.
            paras.Add("wherestr", strwhere);
            bool isok = LocalServer.Get(paras, "GetModelList", out jo);
            if (isok)
            {
                IList<T> list = JsonConvert.DeserializeObject<IList<T>>(jo["Data"].ToNullString());                
                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// GoodsSelect
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetGoods(string strWhere)
        {
            System.Data.DataTable TempTable;
            int TempCount;
            // Page 1 is loaded first; its out value is used as the last page number to fetch.
            DataSet ds = LocalServer.GetListByPage("goods", strWhere, 1, out TempCount);
            if (ds == null)
            {
                return null;
            }
            DataTable dt = ds.Tables[0];
            // Copy makes TempTable independent of the first page's DataSet, so later pages can be
            // merged into it.
            TempTable = dt.Copy();
            if (TempCount > 1)
            {
                // Example: a pagecount of 3 loads pages 2 and 3 here after page 1 above; a
                // pagecount of 0 or 1 skips the loop.
                for (int i = 2; i <= TempCount; i++)
                {
                    dt = null;
                    // TempCount is overwritten by each call, so the loop bound follows the latest
                    // value the server reports.
                    ds = LocalServer.GetListByPage("goods", strWhere, i, out TempCount);
                    if (ds == null)
                    {
                        // If any later page fails, the rows already gathered are dropped and the
                        // whole call returns null.
                        return null;
                    }
                    dt = ds.Tables[0];
                    // Merge appends each page's rows; if the table has a primary key, rows with
                    // the same key are combined instead of added twice.
                    TempTable.Merge(dt);
                }
            }
            return TempTable;
        }

        /// <summary>
        /// 返回打印标签需要的数据 POS GoodsQuery 有用到
        /// </summary>
        /// <returns></returns>
        public static DataTable GetLabelData(string strWhere,string pricedate)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("wherestr", strWhere);
            paras.Add("pricedate", pricedate);
            // pricedate is passed as text together with the filter; neither value is checked here.
            bool isok = LocalServer.Get(paras, "GetLabelData", out jo);
            if (isok)
            {
                // This uses the inherited DeserializeO, which takes the Data string directly,
                // unlike the Base64 path used by GetDddlbData.
                DataTable mdt = (DataTable)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return mdt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取完整称重商品信息，保存时有用到。
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static DataSet GetWeightGoodsList(string strWhere)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("wherestr", strWhere);
            bool isok = LocalServer.Get(paras, "GetWeightGoodsList", out jo);
            if (isok)
            {
                // Decoded the same way as GetLabelData, but cast to DataSet.
                DataSet weightgoods = (DataSet)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return weightgoods;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取完整称重商品信息，保存时有用到。
        /// </summary>
        /// <param name="goodsno"></param>
        /// <param name="CreateNoMethod"></param>
        /// <returns></returns>
        public static DataSet GetWeightGoods(string goodsno,string CreateNoMethod)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("goodsno", goodsno);
            paras.Add("createnomethod", CreateNoMethod);
            // The goods number and the number-creation method are both sent as given.
            bool isok = LocalServer.Get(paras, "GetWeightGoods", out jo);
            if (isok)
            {
                DataSet weightgoods = (DataSet)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return weightgoods;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// POS 客显查询商品
        /// </summary>
        /// <param name="goodsno"></param>
        /// <param name="CreateNoMethod"></param>
        /// <returns></returns>
        public static DataSet PosGetGoodsByInput(string goodsno,string CreateNoMethod)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("goodsno", goodsno);
            paras.Add("createnomethod", CreateNoMethod);
            bool isok = LocalServer.Get(paras, "PosGetGoodsByInput", out jo);
            if (isok)
            {
                // Same request shape as GetGoodsByInput, but with the PosGetGoodsByInput action.
                DataSet ds = (DataSet)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return ds;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="goodsno"></param>
        /// <param name="CreateNoMethod"></param>
        /// <returns></returns>
        public static DataSet GetGoodsByInput(string goodsno, string CreateNoMethod)
        {
            JObject jo = new JObject();
            Dictionary<string,string> paras = new Dictionary<string,string>();
            paras.Add("goodsno",goodsno);
            paras.Add("createnomethod", CreateNoMethod);
            bool isok = LocalServer.Get(paras, "GetGoodsByInput", out jo);
            if (isok)
            {
                // The cast to DataSet throws InvalidCastException if the decoded object is a
                // different type.
                DataSet ds =(DataSet)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return ds;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据条码获取商品
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static GoodsInfo GetGoodsByBacode(string barcode)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("barcode", barcode);
            // isjson set to "1" goes with reading Data as JSON text just below, unlike
            // GetGoodsByPlu, which decodes a serialised object.
            paras.Add("isjson", "1");
            bool isok = LocalServer.Get(paras, "GetGoodsByBarcode", out jo);
            if (isok)
            {
                GoodsInfo goodsinfo = JsonConvert.DeserializeObject<GoodsInfo>(jo["Data"].ToNullString());
                return goodsinfo;
            }
            else
            {
                return null;
            }
        }

        public static GoodsInfo GetGoodsByPlu(string plu)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("plu", plu);
            bool isok = LocalServer.Get(paras, "GetGoodsByPlu", out jo);
            if (isok)
            {
                // The goods record here is decoded through the inherited DeserializeO and cast,
                // not through Newtonsoft JSON.
                GoodsInfo goodsinfo = (GoodsInfo)LocalServer.DeserializeO(jo["Data"].ToNullString());
                return goodsinfo;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 取得进销存统计数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetRetailData(IList<ConSetInfo> list)
        {
            JObject jo = new JObject();
            // The table starts empty, so a failed call returns an empty DataTable instead of null.
            DataTable dtData = new DataTable();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // The condition list is turned into JSON and sent as the value of a single string
            // parameter.
            paras.Add("conlist", JsonConvert.SerializeObject(list));
            bool isok = LocalServer.Get(paras, "GetRetailData", out jo);
            if (isok)
            {
                // Decoded from Base64 and binary-deserialised, as in GetDddlbData.
                dtData = (DataTable)FenveRex.Core.SerializeObject.DeserializeO(Convert.FromBase64String(jo["Data"].ToNullString()));
            }
            return dtData;
        }

        /// <summary>
        /// 获取盘点数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPDData(string strWhere)
        {
            JObject jo = new JObject();
            // Unlike GetRetailData, this starts as null, so a failed call returns null.
            DataTable dtData = null;
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("wherestr", strWhere);
            bool isok = LocalServer.Get(paras, "GetPDData", out jo);
            if (isok)
            {
                dtData = (DataTable)FenveRex.Core.SerializeObject.DeserializeO(Convert.FromBase64String(jo["Data"].ToNullString()));
            }
            return dtData;
        }

        /// <summary>
        /// 动态下拉列表绑定
        /// </summary>
        /// <param name="colname"></param>
        /// <param name="wherestr"></param>
        /// <returns></returns>
        public static DataTable GetDddwData(string colname, string wherestr)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("colname", colname);
            paras.Add("wherestr", wherestr);
            JObject jo = new JObject();
            // The action name GetDddwData matches this method's name; the request sends only the
            // column and filter.
            bool isok = LocalServer.Get(paras, "GetDddwData", out jo);
            if (isok)
            {
                // A null DataSet after decoding returns null; otherwise only the first table is
                // returned.
                DataSet ds = (DataSet)FenveRex.Core.SerializeObject.DeserializeO(Convert.FromBase64String(jo["Data"].ToNullString()));
                if (ds != null)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回指定断单小票返回详单及支付方式。
        /// </summary>
        /// <param name="retailno"></param>
        /// <returns></returns>
        public static DataSet GetTempRetail(string retailno)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("retailno", retailno);
            bool isok = LocalServer.Get(paras, "GetTempRetail", out jo);
            if (isok)
            {
                // The DataSet is rebuilt from JSON by Newtonsoft, not from a binary form.
                DataSet ds = JsonConvert.DeserializeObject<DataSet>(jo["Data"].ToNullString());
                return ds;
            }
            else
            {
                return null;
            }
        }

        public static DataSet GetTempSumData(string posno)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("posno", posno);
            JObject jo = new JObject();
            bool isok = LocalServer.Get(paras, "GetTempSumData", out jo);
            if (isok)
            {
                // Same JSON DataSet decoding as GetTempRetail, keyed by POS number.
                DataSet ds = JsonConvert.DeserializeObject<DataSet>(jo["Data"].ToNullString());
                return ds;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 分页获取表记录
        /// </summary>
        /// <param name="infotype"></param>
        /// <param name="strWhere"></param>
        /// <param name="pageindex"></param>
        /// <param name="pagecount">总记录数</param>
        /// <returns></returns>
        public static DataSet GetListByPage(string infotype, string strWhere, int pageindex,out int pagecount)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // pagecount is set to 0 first, so a failed call reports zero pages.
            pagecount = 0;
            paras.Add("infotype", infotype);
            paras.Add("wherestr", strWhere);
            paras.Add("pageindex",pageindex.ToString());
            JObject jo = new JObject();
            bool isok = LocalServer.Get(paras, "GetListByPage", out jo);
            if (isok)
            {
                DataSet ds = (DataSet)DeserializeO(jo["Data"].ToNullString());
                // On success pagecount comes from the reply's top-level pagecount field; GetGoods
                // uses it as the last page index.
                pagecount = jo["pagecount"].ToInt();
                return ds;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 获取表记录
        /// </summary>
        /// <param name="infotype"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static DataSet GetList(string infotype, string strWhere)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("infotype", infotype);
            paras.Add("wherestr", strWhere);
            JObject jo = new JObject();
            bool isok = LocalServer.Get(paras, "GetList", out jo);
            if (isok)
            {
                // Decoded with the inherited DeserializeO, like GetListByPage, but with no paging.
                DataSet ds =(DataSet)DeserializeO(jo["Data"].ToNullString());
                return ds;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取门店信息参数配置
        /// </summary>
        /// <returns></returns>
        public static IList<FenveRex.Entities.ExportSet> GetGoodsExportSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetGoodsExportSet", out jo);
            // This checks the status field directly instead of using isok; both express the same
            // status-equals-1 test.
            if (jo["status"].ToInt() == 1)
            {
                return JsonConvert.DeserializeObject<List<FenveRex.Entities.ExportSet>>(jo["Data"].ToNullString());
            }
            else
            {
                // Returns an empty list instead of null, so callers can loop over the result
                // without a null check.
                return new List<FenveRex.Entities.ExportSet>();
            }
        }

        public static JObject GetPosSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetPosSet", out jo);
            // The raw reply is returned whether or not the call succeeded; the caller must check
            // its status field.
            return jo;
        }

        public static JObject GetSelfPosSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetSelfPosSet", out jo);
            // Like GetPosSet, the caller gets the reply as it is and must check status.
            return jo;
        }

        public static JObject GetKeySet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetKeySet", out jo);
            // Returns the unchecked reply, which may be the empty object Get leaves after an
            // exception.
            return jo;
        }
        
        public static SysSetInfo GetSysSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // All settings loaders below share the GetSet action and differ only in the settype
            // value and the target type.
            paras.Add("settype", "sysset");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                SysSetInfo info = JsonConvert.DeserializeObject<SysSetInfo>(jo["Data"].ToNullString());
                return info;
            }
            // A failed call gives a new default instance instead of null.
            return new SysSetInfo();
        }
        
        public static GoodsSetInfo GetGoodsSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "goodsset");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                GoodsSetInfo info = JsonConvert.DeserializeObject<GoodsSetInfo>(jo["Data"].ToNullString());
                return info;
            }
            // A new default instance on failure, the same rule as GetSysSet.
            return new GoodsSetInfo();
        }

        public static ReceiptSetInfo GetReceiptSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "receiptset");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                ReceiptSetInfo info = JsonConvert.DeserializeObject<ReceiptSetInfo>(jo["Data"].ToNullString());
                return info;
            }
            // Failure gives a default ReceiptSetInfo, so callers always get an object from this
            // path.
            return new ReceiptSetInfo();
        }

        public static RetailSetInfo GetRetailSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "retailset");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                RetailSetInfo info = JsonConvert.DeserializeObject<RetailSetInfo>(jo["Data"].ToNullString());
                return info;
            }
            // Falls back to a default RetailSetInfo when the call fails.
            return new RetailSetInfo();
        }

        public static CardSetInfo GetCardSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "cardset");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                CardSetInfo info = JsonConvert.DeserializeObject<CardSetInfo>(jo["Data"].ToNullString());
                return info;
            }
            // Falls back to a default CardSetInfo when the call fails.
            return new CardSetInfo();
        }

        public static BelneDorInfo GetBelneDorSet()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("settype", "belnedor");
            bool isok = LocalServer.Get(paras, "GetSet", out jo);
            if (isok)
            {
                // Unlike the other settings loaders, a deserialisation error is caught here and
                // turned into null.
                try
                {
                    BelneDorInfo info = JsonConvert.DeserializeObject<BelneDorInfo>(jo["Data"].ToNullString());
                    return info;
                }
                catch 
                {

                    return null;
                }
            }
            else
            {
                // Failure returns null here, not a default instance, unlike the other settings
                // loaders.
                return null;
            }
        }      

        public static Dictionary<string, RetailPayModeInfo> GetPayModeList()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("infotype", "retailpaymode");
            // Reuses the generic GetModelList action with infotype retailpaymode.
            bool isok = LocalServer.Get(paras, "GetModelList", out jo);
            if (isok)
            {
                IList<RetailPayModeInfo> list = JsonConvert.DeserializeObject<IList<RetailPayModeInfo>>(jo["Data"].ToNullString());
                Dictionary<string, RetailPayModeInfo> dict = new Dictionary<string, RetailPayModeInfo>();
                if (list != null && list.Count > 0)
                {
                    foreach (RetailPayModeInfo m in list)
                    {
                        // Dictionary.Add throws ArgumentException if two entries share a paymode,
                        // and that exception leaves this method uncaught.
                        dict.Add(m.paymode, m);
                    }
                }
                // A successful call with no entries gives an empty dictionary; only a failed call
                // gives null.
                return dict;
            }
            return null;
        }

       

        public static bool SaveKeySet(string set)
        {
            // Post always returns an object with a status field on its failure paths, so the
            // status check below can read it directly.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"keyset",set}                
            }, "SaveKeySet");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool SaveSelfPosSet(string set)
        {
            // The settings text is sent as it is under selfposset; a status of 1 in the reply
            // means it was saved.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"selfposset",set}                
            }, "SaveSelfPosSet");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool SavePosSet(string set)
        {
            // Same pattern as SaveKeySet, under the key posset.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"posset",set}                
            }, "SavePosSet");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool SavePDData(IList<ReceiptDetailInfo> list)
        {
            // The detail list is put into the dictionary as an object, so Post turns it into
            // nested JSON inside the body.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"pddata",list}                
            }, "SavePDData");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool SaveRetail(Dictionary<string, object> ToPostData)
        {
            // The caller's dictionary is sent directly, so Post adds shopid and action to it; it
            // must not already contain action.
            JObject jo = LocalServer.Post(ToPostData, "SaveRetail");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        public static bool SaveTempRetail(IList<TempRetailInfo> list)
        {
            // The temporary sales rows are sent under retaildata.
            JObject jo = LocalServer.Post(new Dictionary<string, object>()
            {
                {"retaildata",list}
            }, "SaveTempRetail");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool DeleteTempRetail(string retailno)
        {
            // Only the sales number is sent; a status of 1 means the server removed the temporary
            // record.
            JObject jo = LocalServer.Post(new Dictionary<string, object>()
            {
                {"retailno",retailno}
            }, "DeleteTempRetail");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool Delete(string infotype, int id)
        {
            // The id is turned into a string before posting, matching the string form that Get
            // uses for ids.
            JObject jo = LocalServer.Post(new Dictionary<string, object>()
            {
                {"infotype",infotype},
                {"id",id.ToString()}
            }, "Delete");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool BatchdDelGoods(string gids)
        {
            // The goods ids go as one string exactly as the caller gives them; nothing is split
            // here.
            JObject jo = LocalServer.Post(new Dictionary<string, object>()
            {
                {"gids",gids}
            }, "BatchdDelGoods");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        

        /// <summary>
        /// 微支付
        /// </summary>
        /// <param name="mpay"></param>
        /// <returns></returns>
        public static JObject Wzf(WzfDataInfo mpay)
        {
            Dictionary<string, object> paras;
            JObject jo;
            try
            {
                paras = new Dictionary<string, object>();
                // The payment object goes into the body as nested JSON under wzfdata, with the
                // action WzfPay.
                paras.Add("wzfdata", mpay);
                jo = LocalServer.Post(paras, "WzfPay");
                return jo;
            }
            catch (Exception ex)
            {
                Log.Error("Wzf", ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                // If an exception reaches this point, the caller still gets a status-0 object
                // carrying the message, never null.
                jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = ex.Message;
                return jo;
            }
        }

        /// <summary>
        /// 微支付查询
        /// </summary>
        /// <param name="mpay"></param>
        /// <returns></returns>
        public static JObject WzfQuery(WzfDataInfo mpay)
        {
            Dictionary<string, object> paras;
            JObject jo;
            try
            {
                paras = new Dictionary<string, object>();
                paras.Add("wzfdata", mpay);
                // Same request shape as Wzf, but with the WzfQuery action.
                jo = LocalServer.Post(paras, "WzfQuery");
                return jo;
            }
            catch (Exception ex)
            {
                Log.Error("WzfQuery", ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = ex.Message;
                return jo;
            }
            
        }

        /// <summary>
        /// 上传报表
        /// </summary>
        /// <param name="reporttype"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool UploadReport(string reporttype,string filename)
        {
            try
            {
                // The file is read from a folder named after the report type under the startup
                // path.
                filename = CurConfig.StartupPath + "\\" + reporttype + "\\" + filename;
                // File.ReadAllBytes throws if the file is missing; the catch turns that into false
                // with ErrMsg set.
                byte[] content = File.ReadAllBytes(filename);
                Dictionary<string, object> paras = new Dictionary<string, object>();

                // The bytes are serialised with the inherited SerializeO before being placed in
                // the body.
                paras.Add("filedata", LocalServer.SerializeO(content, false));
                // Only the text after the last backslash is sent; for example, a filename of
                // sub\r.xls sends r.xls.
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
                paras.Add("filename", filename);
                paras.Add("reporttype", reporttype);
                JObject jo = LocalServer.Post(paras, "SaveReport");
                if (jo["status"].ToInt() == 1)
                {
                    return true;
                }
                else
                {
                    // The server's msg goes into ErrMsg so the caller can show why the upload was
                    // refused.
                    ErrMsg = jo["msg"].ToNullString();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error("UploadReport",ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                return false;
            }
        }



        /// <summary>
        /// 进入下载进度
        /// </summary>
        /// <param name="infotype"></param>
        public static void GoToDown(string infotype)
        {
            try
            {
                // infotype is added to the query string as it is, and the reply is not read.
                string url = "http://" + serverip + ":" + port + "?action=RequestDownData&infotype=" + infotype;
                // The response is discarded; this call only asks the server to start preparing the
                // download.
                ServerHttp.GetResponse(url);

            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no result either way.
                Log.Error("GotoDown", ex.Message + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// 下载报表
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="reporttype"></param>
        /// <returns></returns>
        public static Byte[] GetReportFile(string filename, string reporttype)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("reporttype", reporttype);
            paras.Add("filename", filename);
            bool isok = LocalServer.Get(paras, "GetReportFile", out jo);
            if (isok)
            {
                // The report bytes come from the filedata field, the same key UploadReport uses
                // when sending.
                byte[] bt = (byte[])LocalServer.DeserializeO(jo["filedata"].ToNullString());
                return bt;
            }
            else
            {
                return null;
            }
        }


        public static JArray GetReportFileList(string reporttype)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("reporttype", reporttype);
            bool isok = LocalServer.Get(paras, "GetReportFileList", out jo);
            if (isok)
            {
                // The file list is read from the files field and parsed as a JSON array; bad JSON
                // throws to the caller.
                JArray files = JArray.Parse(jo["files"].ToNullString());
                return files;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取更新文件列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetUpdateFileList(string filetype)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // The file type is sent under updatetype, the same key GetDownDataFileList uses with
            // the value data.
            paras.Add("updatetype", filetype);
            bool isok = LocalServer.Get(paras, "GetUpdateList", out jo);
            if (isok)
            {                                
                // Newtonsoft builds the DataTable directly from the Data JSON.
                DataTable  list =JsonConvert.DeserializeObject<DataTable>(jo["Data"].ToNullString());
                return list;
            }
            else
            {
                return null;
            }
        }
      
        /// <summary>
        /// 保存商品导入 excel 模板设置项 
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool SaveGoodsExportSet(IList<FenveRex.Entities.ExportSet> list)
        {
            // The settings list is sent as nested JSON under exportset.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"exportset",list}                
            }, "SaveGoodsExportSet");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存商品列表可编辑列设置
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool SaveGoodsEditCols(IList<ColEdit> list)
        {
            // The editable-column list is sent as nested JSON under listcols.
            JObject jo = LocalServer.Post(new Dictionary<string, object>() {
                {"listcols",list}                
            }, "SaveGoodsEditCols");
            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存DataGridView 设置
        /// </summary>
        /// <returns></returns>
        public static bool SaveGridSet(DataTable dt)
        {
            Dictionary<string, object> PostData = new Dictionary<string, object>();
            PostData.Add("Data", SerializeO(dt, false));
            // This uses the inherited PostSave instead of Post, so no shopid is added and the URL
            // does not come from serverip and port.
            JObject jo = ServerHttp.PostSave(PostData, "SaveGridSet", "");

            if (jo["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                // JToken.ToString is used here, and its text is stored in ErrMsg before returning
                // false.
                ErrMsg = jo["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// 获取商品表格需要编辑的列的列表
        /// </summary>
        /// <returns></returns>
        public static IList<ColEdit> GetGoodsEditCols()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            bool isok = LocalServer.Get(paras, "GetGoodsEditCols", out jo);
            if (isok)
            {
                // The column list comes from the Data field's JSON.
                IList<ColEdit> list = JsonConvert.DeserializeObject<IList<ColEdit>>(jo["Data"].ToNullString());
                return list;
            }
            else
            {
                return null;
            }
        }

        public static IList<string> GetDownDataFileList()
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("updatetype", "data");
            // Same action as GetUpdateFileList, but Data is read as a list of strings instead of a
            // DataTable.
            bool isok = LocalServer.Get(paras, "GetUpdateList", out jo);
            if (isok)
            {
                IList<string> list =JsonConvert.DeserializeObject<IList<string>>(jo["Data"].ToNullString());
                return list;
            }
            else
            {
                return null;
            }
        }

        public static string GetDownDataFile(string filename)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("filename", filename);
            bool isok = LocalServer.Get(paras, "GetDownDataFile", out jo);
            if (isok)
            {
                // The whole reply is returned as JSON text, not only its Data field.
                return jo.ToString();
            }
            else
            {
                return "";
            }
        }

       

        public static QueryInfo GetQuery(string qname)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qname", qname);
            // The query definition is looked up by name.
            bool isok = LocalServer.Get(paras, "GetQuery", out jo);
            if (isok)
            {
                QueryInfo info = JsonConvert.DeserializeObject<QueryInfo>(jo["Data"].ToNullString());
                return info;

            }
            else
            {
                return null;
            }
        }

        public static IList<QueryColsInfo> GetQuerycols(string qname)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("qname", qname);
            // The action is GetQueryCols, with the same name parameter as GetQuery.
            bool isok = LocalServer.Get(paras, "GetQueryCols", out jo);
            if (isok)
            {
                IList<QueryColsInfo> list = JsonConvert.DeserializeObject<List<QueryColsInfo>>(jo["Data"].ToNullString());
                return list;

            }
            else
            {
                return null;
            }
        }

        public static IList<ConSetInfo> GetConList(string conname)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("conname", conname);
            // The action is GetConSet, and the name goes under conname.
            bool isok = LocalServer.Get(paras, "GetConSet", out jo);
            if (isok)
            {
                IList<ConSetInfo> list = JsonConvert.DeserializeObject<List<ConSetInfo>>(jo["Data"].ToNullString());
                return list;
            }
            else
            {
                return null;
            }
        }

        public static string GetSetFile(string filename)
        {
            JObject jo = new JObject();
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("filename", filename);
            bool isok = LocalServer.Get(paras, "GetSetFile", out jo);
            if (isok)
            {
                // The file content comes back as text from the Data field; failure gives an empty
                // string.
                return jo["Data"].ToNullString();
            }
            return "";
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="updatetype"></param>
        /// <returns></returns>
        public static bool DownFile(string filename,string updatetype)
        {
            WebResponse response = null;
            Stream stmResponse1 = null;
            Stream stmLocal = null;
            long getLength;
            bool res = false;
            try
            {
                string targetFilename = filename;
                // The folder part is removed only when a backslash appears after position 0; a
                // name whose only backslash is its first character is kept as it is.
                if (targetFilename.LastIndexOf("\\") > 0)
                {
                    targetFilename = targetFilename.Substring(targetFilename.LastIndexOf("\\") + 1);
                }
                // The download goes to the temp folder under the startup path first; if that
                // folder is missing, FileStream throws and the method returns false.
                targetFilename = CurConfig.StartupPath + "\\temp\\" + targetFilename;

                // filename and updatetype are added to the query string as given; the full
                // relative filename is sent, not the shortened one.
                string url = "http://" + serverip + ":" + port + "/DownFile?filename=" + filename + "&filetype=" + updatetype;
                WebRequest request = WebRequest.Create(url);
                request.Method = "GET";  
                response = request.GetResponse();

                long contentLength = response.ContentLength;
                // getLength adds up the bytes actually written.
                getLength = 0; //已经下载的长度

                stmResponse1 = response.GetResponseStream();
                stmLocal = new FileStream(targetFilename, FileMode.Create);
                // The buffer is 10 KB, 1024 times 10, which is 10240 bytes read per step.
                byte[] bytes = new byte[1024 * 10];
                int localLength = stmResponse1.Read(bytes, 0, bytes.Length);
                // Reading stops when Read returns 0, which marks the end of the response stream.
                while (localLength > 0)
                {
                    getLength = localLength + getLength;
                    stmLocal.Write(bytes, 0, localLength);
                    localLength = stmResponse1.Read(bytes, 0, bytes.Length);
                }

                // The local stream is closed before File.Copy so the data is written out and the
                // file is not locked.
                stmLocal.Close();
                stmResponse1.Close();
                stmLocal.Dispose();                

                // The copy overwrites StartupPath plus the original filename, so a name with a
                // subfolder needs that folder to exist already.
                File.Copy(targetFilename,CurConfig.StartupPath+"\\"+filename,true);
                // The temporary copy is deleted only after a successful copy; if the copy throws,
                // the temp file is left behind.
                File.Delete(targetFilename);

                res = true;
            }
            catch (Exception ex)
            {
                Log.Error("DownFile", ex.Message + ex.StackTrace);
                res = false;
            }
            finally
            {
                // The streams may already be closed by the success path; calling Close again on a
                // closed stream is allowed and does nothing.
                if (stmLocal != null)
                {
                    stmLocal.Close();
                }
                if (stmResponse1 != null)
                {
                    stmResponse1.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            // true only when the download, copy and delete all finished without an exception.
            return res;
        }       

    }
}
