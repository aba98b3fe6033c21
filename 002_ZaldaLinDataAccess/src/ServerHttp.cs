/*
 * Handles the HTTP traffic between the point-of-sale client and its back-end handlers. Static
 * fields hold the handler URLs and the current shop, store and operator. Each request is signed
 * with an MD5 digest of its parameters plus a shop key, and the JSON replies are parsed. SetUrl
 * must run after mShop is assigned so that the shop URLs, card-member URLs and Host header
 * overrides follow the shop's data address. Reads go through GetData, GetData_Card or
 * GetStandData, which post a signed flat dictionary; writes go through PostSave or PostSave_Card,
 * which post a PostData/sign envelope. Transport ends in PostbyJson or GetResponse, and failures
 * surface through the shared ErrMsg field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FenveRex.Core;
using FenveRex.Entities;
using System.Runtime.InteropServices;
namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// Static-only gateway: every member is static, so the URLs, shop state and ErrMsg are shared
    /// by all callers and threads in the process.
    /// </summary>
    public class ServerHttp
    {
        //手机上传订单地址
        public static string MiniShopUrl = "http://s.brandshop.example/channel/erp/";

        /// <summary>
        /// Signing key used when no shop is known yet: by GetStandData always, and by GetData only
        /// for the GetShop action.
        /// </summary>
        private static string normalkey = "YOUR_NORMAL_KEY";//标准用户key

        //查询当前系统鹅易逛门店订单
        public static string OnlineUrl = "http://online.posvendor.example:8777/api/onlinehandler.ashx";

        //标准品平台地址
        public static string GoodsUrl = "http://standgoods.brandshop.example/api/hnhandler.ashx";

        /// <summary>
        /// Static initializers run in text order, so ShopHost must stay above the URL fields built
        /// from it; if it were moved below them, those URLs would start with an empty host.
        /// </summary>
        public static string ShopHost = AppSet("shophost", "http://ora.posvendor.example:8777");
        public static string DownHost = "http://down.posvendor.example";
        
        /// <summary>
        /// These URLs are only defaults; SetUrl rebuilds them from the shop's dataurl once the shop
        /// is loaded.
        /// </summary>
        public static string PosUrl = ShopHost + "/api/PosHandler.ashx";//查询小票地址
        public static string InfoUrl = ShopHost + "/api/infohandler.ashx";
        public static string SysUrl = ShopHost + "/api/Syshandler.ashx";
        /// <summary>
        /// Starts on ShopHost but is moved to CardHost by SetUrl, so after that call member-key
        /// lookups go to the card server.
        /// </summary>
        public static string SysCardUrl = ShopHost + "/api/Syshandler.ashx";//会员id密钥查询
        public static string ReceiptUrl = ShopHost + "/api/Receipthandler.ashx";
        public static string SaveUrl = ShopHost + "/api/Savehandler.ashx";

        /// <summary>
        /// Not derived from ShopHost, so SetUrl leaves it unchanged.
        /// </summary>
        public static string YcjUrl = "http://ycj.posvendor.example:8777/api/ycjhandler.ashx";
         
        //大文件上传SERVERHANDLER
        public static string UpLoadUrl = ShopHost + "/api/UpLoadhandler.ashx";

        //会员数据平台
        public static string CardHost = "http://ora.posvendor.example:8777";
        /// <summary>
        /// Card-member endpoints; SetUrl rebuilds them from the card shop's dataurl, which may
        /// differ from the main shop's.
        /// </summary>
        public static string CardPostUrl = CardHost + "/api/CardPost.ashx";
        public static string CardUrl = CardHost + "/api/Cardhandler.ashx";
        public static string WXDataUrl = CardHost + "/wxapi/wxdatahandler.ashx";

        //微信接口平台
        public static string WXHost = AppSet("wxhost", "http://ora.posvendor.example");
        /// <summary>
        /// Built once from the wxhost setting and not touched by SetUrl.
        /// </summary>
        public static string WXUrl = WXHost + "/wxapi/wxdatahandler.ashx";
        public static string WXUpLoadUrl = WXHost + "/api/UpLoadhandler.ashx";

        //系统升级地址
        public static string UpdateUrl = AppSet("updateurl", "http://down.posvendor.example/syshandler.ashx");

        //固定地址可由appSettings中同名设置覆盖,无设置时用代码中的地址
        public static string AppSet(string key, string def)
        {
            // An empty or missing setting falls back to def, e.g. no "shophost" entry leaves the
            // built-in host.
            string v = CurConfig.GetAppSettingValue(key);
            return string.IsNullOrEmpty(v) ? def : v;
        }

        #region 防止域名转IP，导致Host丢失
        /// <summary>
        /// Host header values split off a "host@header" dataurl by SetUrl; GetHost picks one per
        /// request so a server addressed by IP still receives the expected Host.
        /// </summary>
        protected static string iisHeader = "";
        protected static string iisCard_Header = "";
        #endregion

        
        /// <summary>
        /// Current shop, store and operator context; GetData, PostSave and the others read these,
        /// so they must be assigned before those calls. opid defaults to 0 when never set.
        /// </summary>
        public static ShopInfo mShop;
        public static int shopid;
        public static StoreInfo mStore;
        public static int opid;
        /// <summary>
        /// Shop whose key and id sign member-card requests; SetUrl sets it to mShop unless the shop
        /// points to a separate card shop.
        /// </summary>
        public static ShopInfo mCardShop;

        //GetData PostSave等最近返回的错误消息
        public static string ErrMsg ="";
        
        #region 解决请求慢问题
        /// <summary>
        /// Windows API that reports whether the system has a network connection; IsConnectedNet
        /// uses it as a quick check before slow HTTP calls.
        /// </summary>
        [DllImport("wininet")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        #endregion

        /// <summary>
        /// Process-wide settings for every HttpWebRequest: no Expect: 100-continue handshake on
        /// POST, up to 200 connections per host, and server certificates accepted only when they
        /// validate without errors.
        /// </summary>
        static ServerHttp()
        {
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.ServerCertificateValidationCallback
                += new RemoteCertificateValidationCallback(RemoteCertificateValidate);
            System.Net.ServicePointManager.DefaultConnectionLimit = 200;
        }

        #region 处理域名转换成IP地址被阻断问题
        public static void SetUrl()
        {
            // The card shop is resolved before the dataurl check, so mCardShop is set even when
            // the shop has no dataurl and the URLs keep their defaults.
            if (mShop.cardshopid > 0)
                mCardShop = Info.GetShop(mShop.cardshopid);
            else
                mCardShop = mShop;

            //保证数据是最新
            if (string.IsNullOrEmpty(mShop.dataurl))
                return;
            ShopHost = mShop.dataurl;
            // Text after '@' is the Host header to send; without '@' the header stays as it was
            // and only the host changes.
            string[] ss = ShopHost.Split('@');
            if (ss.Length > 1)
            {
                ShopHost = ss[0];
                iisHeader = ss[1];
            }

            // Fills an empty cardurl with the bare host (after the '@' part is removed); the card
            // URLs below are built from mCardShop.dataurl instead.
            if (string.IsNullOrEmpty(mShop.cardurl))
                mShop.cardurl = ShopHost;

            PosUrl = ShopHost + "/api/PosHandler.ashx";
            InfoUrl = ShopHost + "/api/infohandler.ashx";
            SysUrl = ShopHost + "/api/Syshandler.ashx";
            ReceiptUrl = ShopHost + "/api/Receipthandler.ashx";
            SaveUrl = ShopHost + "/api/Savehandler.ashx";
            UpLoadUrl = ShopHost + "/api/UpLoadhandler.ashx";

            // When mCardShop is mShop this repeats the split above, so CardHost equals ShopHost
            // and iisCard_Header equals iisHeader.
            CardHost = mCardShop.dataurl;
            ss = CardHost.Split('@');
            if (ss.Length > 1)
            {
                CardHost = ss[0];
                iisCard_Header = ss[1];
            }
            CardPostUrl = CardHost + "/api/CardPost.ashx";
            CardUrl = CardHost + "/api/Cardhandler.ashx";
            WXDataUrl = CardHost + "/wxapi/wxdatahandler.ashx";
            SysCardUrl = CardHost + "/api/syshandler.ashx";
        }
        #endregion

        #region 解决请求慢问题
        /// <summary> 
        /// 判断网络连接是否已经连接 
        /// </summary> 
        /// <returns></returns> 
        public static bool IsConnectedNet()
        {
            // Tries the Windows check up to three times with a 200 ms pause after each miss, so an
            // offline result costs about 600 ms.
            int dessription = 0;
            for (int i = 0; i < 3; i++)
            {
                if (InternetGetConnectedState(out dessription, 0))
                    return true;
                System.Threading.Thread.Sleep(200);
            }
            return false;
        }
        #endregion

        #region 鹅易逛标准品接口
        /// <summary>
        /// Calls the standard-goods platform. It adds action and sign to the caller's dictionary,
        /// so the same dictionary cannot be passed twice: the second Add of "action" throws, which
        /// the catch turns into false.
        /// </summary>
        public static bool GetStandData(Dictionary<string,string> paras,string action,string url, out JObject jo)
        {
            jo = new JObject();
            try
            {
                paras.Add("action", action);
               
                // Signed with the built-in key, not a shop key, so this call works before any shop
                // is loaded.
                string sign = ServerHttp.CreateSign(paras, ServerHttp.normalkey,"utf-8");
                paras.Add("sign", sign);
                string json = JsonConvert.SerializeObject(paras);

                string rtnJson = ServerHttp.PostbyJson(url, json);
                if (String.IsNullOrEmpty(rtnJson))
                {
                    // An empty reply becomes a status-0 object, so the caller always gets a parsed
                    // jo and ErrMsg is filled from its msg.
                    rtnJson = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }
                jo = JObject.Parse(rtnJson);
                // Only a status of 1 counts as success; jo still holds the whole reply for the
                // caller in both cases.
                if (jo["status"].ToInt()==1)
                {
                    return true;
                }
                else
                {
                    ErrMsg = jo["msg"].ToString();
                    return false;
                }

            }
            catch (Exception e)
            {
                FenveRex.Core.Log.Error("GetStandData", "action:"+action + "\r\nparas:"+JsonConvert.SerializeObject(paras) +"\r\n"+ e.Message + e.StackTrace);
                ErrMsg = e.Message;
                return false;
            }
        }
        #endregion
                
        #region 从标准POS请求数据
        /// <summary>
        /// Signed request to the standard POS handlers. shopid, storeid and any isshop flag are
        /// added before signing, so they are covered by the signature; values the caller already
        /// put in paras are kept.
        /// </summary>
        public static bool GetData(Dictionary<string, string> paras, string action, string url, out JObject jo)
        {
            jo = new JObject();
            try
            {
                paras.Add("action", action);

                if (!paras.ContainsKey("shopid") && mShop != null)
                    paras.Add("shopid", mShop.shopid.ToString());

                if (!paras.ContainsKey("storeid") && mStore != null)
                    paras.Add("storeid", mStore.storeid.ToString());

                string key;
                // GetShop is how the shop itself is fetched, so it cannot use mShop's key; every
                // other action needs mShop and fails with a message when it is null.
                if (action == "GetShop")
                    key = ServerHttp.normalkey;
                else
                {
                    if (mShop != null)
                    {
                        key = mShop.shopkey ;
                    }
                    else
                    {
                        ErrMsg = "无法获取企业信息！(shopinfo)";
                        return false;
                    }
                }

                // Compared with Equals against the field's current value, so only the exact
                // OnlineUrl string adds the isshop flag.
                if (url.Equals(ServerHttp.OnlineUrl))
                    paras.Add("isshop", "1");

                string sign = ServerHttp.CreateSign(paras, key,"utf-8");
                paras.Add("sign", sign);
                string json = JsonConvert.SerializeObject(paras);
                Log.Debug("GetData ", "url:" + url + "\r\n params:" + json);

                string rtnJson = ServerHttp.PostbyJson(url, json);
                Log.Debug("GetData", "rtn json:" + rtnJson);

                // A null or empty reply fills jo with status 0 and a failure message, but ErrMsg
                // is left to whatever PostbyJson set.
                if (!String.IsNullOrEmpty(rtnJson))
                {
                    jo = JObject.Parse(rtnJson);

                    if (jo["status"].ToInt()==1)
                    {
                        return true;
                    }
                    else
                    {
                        // Replies whose msg contains that fixed text are not written to the error
                        // log, but their message still goes to ErrMsg.
                        if (jo["msg"].ToNullString().IndexOf("无此卡号") < 0)
                            Log.Error("GetData rtnjson:", rtnJson + "\r\n");
                        ErrMsg = jo["msg"].ToString();
                    }
                }
                else {
                    jo["status"]="0";
                    jo["msg"]="网络故障!";
                }
                return false;
            }
            catch (Exception e)
            {
                FenveRex.Core.Log.Error("GetData", "action:" + action + "\r\nparas:" + JsonConvert.SerializeObject(paras) + "\r\n" + e.Message + e.StackTrace);
                ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Same flow as GetData for the member-card server: the default shopid and the signing key
        /// both come from mCardShop, so SetUrl must have run. There is no GetShop exception.
        /// </summary>
        public static bool GetData_Card(Dictionary<string, string> paras, string action, string url, out JObject jo)
        {
            jo = new JObject();
            try
            {
                paras.Add("action", action);

                if (!paras.ContainsKey("shopid") && mCardShop != null)
                    paras.Add("shopid", mCardShop.shopid.ToString());

                if (!paras.ContainsKey("storeid") && mStore != null)
                    paras.Add("storeid", mStore.storeid.ToString());

                string sign = ServerHttp.CreateSign(paras, mCardShop.shopkey,"utf-8");
                paras.Add("sign", sign);
                string json = JsonConvert.SerializeObject(paras);
                Log.Info("GetData_Card ", "url:" + url + "\r\n params:" + json);

                string rtnJson = ServerHttp.PostbyJson(url, json);
                Log.Info("GetData_Card", "rtn:" + rtnJson);

                // Only null is treated as a network failure here; an empty string goes on to
                // JObject.Parse and ends in the catch block.
                if (rtnJson != null)
                {
                    jo = JObject.Parse(rtnJson);
                    if (jo["status"].ToInt()==1)
                    {
                        return true;
                    }
                    else
                    {
                        if (jo["msg"].ToNullString().IndexOf("无此卡号") < 0)
                            Log.Error("GetData rtnjson:", rtnJson + "\r\n");
                        ErrMsg = jo["msg"].ToString();
                    }
                }
                else {
                    jo["status"]="0";
                    jo["msg"]="网络故障!";
                    ErrMsg = "网络故障!";
                }
                return false;
            }
            catch (Exception e)
            {
                Log.Error("GetData_Card", "action:" + action + "\r\nparas:" + JsonConvert.SerializeObject(paras) + "\r\n" + e.Message + e.StackTrace);
                ErrMsg = e.Message;
                return false;
            }
        }
        #endregion

        #region 通用检查是否有升级的通用方法
        /// <summary>
        /// 通用获取数据方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="jo"></param>
        /// <returns></returns>
        public static bool GetUpgradeData(Dictionary<string, string> paras, string url,string action, out JObject jo)
        {
            // Builds a plain GET query with no signing or URL encoding and swallows every error. A
            // failed request returns null from GetResponse, parsing that throws, and the result is
            // false with ErrMsg unchanged.
            jo = new JObject();
            try
            {
                url = url + "?action=" + action;
                foreach (string key in paras.Keys)
                {
                    url = url + "&" + key + "=" + paras[key];
                }

                string rtnJson = ServerHttp.GetResponse(url);
                jo = JObject.Parse(rtnJson);
                if (jo["status"].ToInt()==1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion

        #region 对象序列化存储
        /// <summary>
        /// Reverses SerializeO for its default form only: the text must be Base64 of
        /// SerializeObject's bytes, and JSON output from isJsonFormat cannot be read back here.
        /// </summary>
        public static object DeserializeO(string data)
        {
            byte[] bData = Convert.FromBase64String(data);
            return SerializeObject.DeserializeO(bData);
        }

        public static string SerializeO(object obj, bool isJsonFormat = false)
        {
            if (isJsonFormat)
                return JsonConvert.SerializeObject(obj);
            byte[] bData = SerializeObject.SerializeO(obj);
            return Convert.ToBase64String(bData);
        }
        #endregion

        #region 对象Json序列化

        #region 签名

        /// <summary>
        /// Accepts a server certificate only when the platform check reports no SSL policy errors.
        /// </summary>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert,
X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }

        /// <summary>
        /// 获取服务器响应文本
        /// </summary>
        /// <param name="url"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static string GetResponse(string url, Dictionary<string, string> Params, string signkey = null)
        {
            foreach (string key in Params.Keys)
            {
                string value = HttpUtility.UrlEncode(Params[key], Encoding.GetEncoding("GB2312"));

                // The first parameter opens the query with '?' unless url already has one, e.g.
                // "x.ashx?a=1" receives "&b=2".
                if (url.IndexOf("?") < 0)
                    url = url + "?" + key + "=" + value;
                else
                    url = url + "&" + key + "=" + value;
            }

            if (mShop != null)
            {
                // signkey, when given, replaces the shop key; with mShop null no sign is added
                // even if signkey is passed.
                string sign = CreateSign(Params, signkey ?? mShop.shopkey,"utf-8");
                url = url + "&sign=" + sign;
            }
            Log.Debug("GetResponse url:", url);
            return GetResponse(url);
        }

        /// <summary>
        /// Plain GET that returns the body text, or null after any failure (already logged), so
        /// callers must handle null.
        /// </summary>
        public static string GetResponse(string url)
        {
            string rtn = null;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // Empty unless a Host override is configured and url starts with ShopHost or
                // CardHost.
                string header = GetHost(url);
                if (!string.IsNullOrEmpty(header)) req.Host = header;
                req.Method = "GET";
                req.ContentType = "application/json";
                req.Timeout = 30 * 1000; // 30秒         
                // A null proxy skips automatic proxy detection and connects directly.
                req.Proxy = null;
                req.KeepAlive = true;

                using (WebResponse wr = req.GetResponse())
                {
                    using (Stream respStream = wr.GetResponseStream())
                    {
                        // The reader uses its default encoding detection, while PostbyJson forces
                        // UTF-8.
                        using (StreamReader reader = new StreamReader(respStream))
                        {
                            rtn = reader.ReadToEnd();
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Log.Error("GetResponse", "url:" + url + "\r\n" + e.Message + e.StackTrace);
            }
            return rtn;
        }

        #endregion


        #region 提交数据公共方法
        /// <summary>
        /// 提交数据公共方法
        /// </summary>
        /// <param name="ToPostData"></param>
        /// <returns></returns>
        public static JObject PostSave(Dictionary<string, object> ToPostData, string action,string posturl="")
        {
            try
            {
                if (posturl == "")
                { 
                    posturl=SaveUrl;
                }

                if (!ToPostData.ContainsKey("shopid") && mShop != null)
                    ToPostData.Add("shopid", mShop.shopid.ToString());

                if (!ToPostData.ContainsKey("storeid") && mStore != null)
                    ToPostData.Add("storeid", mStore.storeid.ToString());

                // opid is always added when absent, using 0 if no operator was set.
                if (!ToPostData.ContainsKey("opid"))
                    ToPostData.Add("opid", opid.ToString());

                ToPostData.Add("action", action);

                JObject jo = new JObject();

                // The payload goes out as one JSON string inside PostData, and the sign covers
                // that exact string. Example: {"PostData":"{\"shopid\":\"12\",...}","sign":"<md5
                // of that string + &key=shopkey>"}.
                string postJson = JsonConvert.SerializeObject(ToPostData);
                jo["PostData"] = postJson;

                // Dereferences mShop without a null check; with no shop the exception is caught
                // and returned as a status-0 object.
                string sign = ServerHttp.CreateSign(postJson, mShop.shopkey,"utf-8");
                jo["sign"] = sign;
                string json = JsonConvert.SerializeObject(jo);
                FenveRex.Core.Log.Debug("\r\npost save data:\r\n", json);
                string rtnJson = ServerHttp.PostbyJson(posturl,json);

                if (String.IsNullOrEmpty(rtnJson))
                {
                    // Replaces an empty reply with a fixed failure object so the parse below
                    // always has input.
                    rtnJson = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }
                
                Log.Debug("post save rtn json:\r\n ","url:"+posturl +"\r\n"+ rtnJson+"\r\n");
                return JObject.Parse(rtnJson);
            }
            catch (Exception e)
            {
                Log.Error("PostSave", "action:"+action+"\r\npost data:" + JsonConvert.SerializeObject(ToPostData) + "\r\n" + e.Message + e.StackTrace);
                ErrMsg = e.Message;
                JObject jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = e.Message;
                return jo;
            }
            
        }
        #endregion

        #region 会员提交数据公共方法
        /// <summary>
        /// 提交数据公共方法
        /// </summary>
        /// <param name="ToPostData"></param>
        /// <returns></returns>
        public static JObject PostSave_Card(Dictionary<string, object> ToPostData, string action, string posturl = "")
        {
            try
            {
                if (posturl == "")
                {
                    posturl = CardPostUrl;
                }

                if (!ToPostData.ContainsKey("shopid") && mCardShop != null)
                    ToPostData.Add("shopid", mCardShop.shopid.ToString());

                if (!ToPostData.ContainsKey("storeid") && mStore != null)
                    ToPostData.Add("storeid", mStore.storeid.ToString());

                if (!ToPostData.ContainsKey("opid"))
                    ToPostData.Add("opid", opid.ToString());

                ToPostData.Add("action", action);

                JObject jo = new JObject();

                string postJson = JsonConvert.SerializeObject(ToPostData);
                jo["PostData"] = postJson;

                string sign = ServerHttp.CreateSign(postJson, mCardShop.shopkey,"utf-8");
                jo["sign"] = sign;
                string json = JsonConvert.SerializeObject(jo);
                FenveRex.Core.Log.Debug("\r\npost save data:\r\n", json);
                string rtnJson = ServerHttp.PostbyJson(posturl, json);

                if (String.IsNullOrEmpty(rtnJson))
                {
                    rtnJson = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }

                Log.Debug("post save rtn json:\r\n ", "url:" + posturl + "\r\n" + rtnJson + "\r\n");
                return JObject.Parse(rtnJson);
            }
            catch (Exception e)
            {
                // Logged under the same tag as PostSave; the URL in the debug line above tells the
                // two apart.
                Log.Error("PostSave", "action:" + action + "\r\npost data:" + JsonConvert.SerializeObject(ToPostData) + "\r\n" + e.Message + e.StackTrace);
                ErrMsg = e.Message;
                JObject jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = e.Message;
                return jo;
            }

        }
        #endregion
        /// <summary>
        /// 解决服务器域名转成IP后，不能正确获取到地址问题，用Host指定
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static string GetHost(string url)
        {
            if (string.IsNullOrEmpty(ServerHttp.iisHeader) && string.IsNullOrEmpty(ServerHttp.iisCard_Header))
                return "";
            if (url.StartsWith(ServerHttp.ShopHost, StringComparison.OrdinalIgnoreCase))
                return ServerHttp.iisHeader;
            else if (url.StartsWith(ServerHttp.CardHost, StringComparison.OrdinalIgnoreCase))
                return ServerHttp.iisCard_Header;
            else
                return "";
        }
        /// <summary>
        /// ajax方式发送json请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string PostbyJson(string url, string json)
        {
            string rtnJson = null;
            
            try
            {
                byte[] setData = Encoding.UTF8.GetBytes(json);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                string header = GetHost(url);
                if (!string.IsNullOrEmpty(header)) req.Host = header;

                req.Method = "POST";
                req.ContentType = "application/json";
                req.Proxy = null;
                // ContentLength is the UTF-8 byte count, not json.Length, so non-ASCII text is
                // sent in full.
                req.ContentLength = setData.Length;
                req.Timeout = 30 * 1000; // 30秒
                // Matches the process default from the static constructor for this host's
                // ServicePoint.
                req.ServicePoint.ConnectionLimit = 200;//设置最大连接数
                req.KeepAlive = true;

                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(setData, 0, setData.Length);
                }
                using (WebResponse wr = req.GetResponse())
                {
                    using (Stream respStream = wr.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(respStream, Encoding.UTF8))
                        {
                            rtnJson = reader.ReadToEnd();
                        }
                    }

                }
                
            }
            catch (Exception e)
            {
                // Matched against the localized exception text, so a different system language
                // would fall through to the general error log and return null.
                if (e.Message != null && e.Message.StartsWith("未能解析此远程名称"))
                {
                    rtnJson = "{\"status\":\"0\",\"msg\":\"网络故障\"}";
                }
                else
                {
                    FenveRex.Core.Log.Error("serverhttp PostbyJson", "url:" + url + "\r\n json:" + json + "\r\n" + e.Message + "\r\n" + e.StackTrace);
                }
                ErrMsg = e.Message;
            }
            return rtnJson;
        }

        
        #region 加密 解密

        /// <summary>
        /// 指定编码格式的MD5消息摘要
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        internal static string GetMD5(string s, string _input_charset)
        {
            // Throws for an unknown charset name; the CreateSign methods catch that and return "".
            byte[] source = System.Text.Encoding.GetEncoding(_input_charset).GetBytes(s);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] crypto = md5.ComputeHash(source);
            StringBuilder ret = new StringBuilder(32);
            for (int i = 0; i < crypto.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, e.g. 10 -> "a" -> "0a", giving a
                // 32-character digest.
                ret.Append(crypto[i].ToString("x").PadLeft(2, '0'));
            }
            return ret.ToString();
        }


        /// <summary>
        /// 生成签名串
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="enc"></param>
        /// <returns></returns>
        internal static string CreateSign(string data, string key, string enc)
        {
            if (!"".Equals(key))
                data = data + "&key=" + key;

            string sign = "";
            try
            {
                sign = ServerHttp.GetMD5(data, enc);
            }
            catch (Exception e)
            {
                sign = "";
            }
            return sign ?? "";
        }

        /// <summary>
        /// Signs the JSON form of the dictionary in its enumeration order, then appends the key as
        /// above; a "sign" entry already in paras would be included in the hash.
        /// </summary>
        internal static string CreateSign(Dictionary<string, object> paras, string key, string enc)
        {
            string data = JsonConvert.SerializeObject(paras);
            if (!"".Equals(key))
                data = data + "&key=" + key;

            string sign = "";
            try
            {
                sign = ServerHttp.GetMD5(data, enc);
            }
            catch (Exception e)
            {
                sign = "";
            }
            return sign ?? "";
        }


        /// <summary>
        /// Builds "k=v" pairs in sorted key order, then appends the key and hashes the result.
        /// Example: {storeid:"3", action:"GetShop", shopid:"12", memo:" "} with key "K" hashes
        /// "action=GetShop&amp;shopid=12&amp;storeid=3&amp;key=K".
        /// </summary>
        internal static string CreateSign(Dictionary<string, string> paras, string key, string enc = "utf-8")
        {
            List<string> keys = new List<string>();
            keys.AddRange(paras.Keys);
            // Uses the default string comparer, which is culture-sensitive; the server must order
            // keys the same way for signs to match.
            keys.Sort();

            string data = "";
            string val;
            foreach (string k in keys)
            {
                // Values are trimmed and empty ones dropped, so " " and "" are signed the same as
                // a missing key. A null value throws here, outside the try.
                val = paras[k].Trim();
                // "sign" and "key" entries are left out of the hash, so a sign already added to
                // paras does not change the result.
                if (!string.IsNullOrEmpty(val) && !"sign".Equals(k) && !"key".Equals(k))
                {
                    data = data.Length > 0 ? data + "&" : data;
                    data = data + k + "=" + val;
                }
            }
            if (!"".Equals(key))
                data = data + "&key=" + key;

            string sign = "";
            try
            {
                sign = ServerHttp.GetMD5(data, enc);
            }
            catch (Exception e)
            {
                sign = "";
            }
            return sign ?? "";
        }

        protected static long totalSize = 0;
        protected static long downSize = 0;

        /// <summary>
        /// Parses one object from the front of json and leaves the unread rest in json through ref,
        /// so the caller continues after the closing brace. Keys may be quoted or bare; a repeated
        /// key keeps its last value.
        /// </summary>
        private static void Json2DictionaryHelper(ref string json, Dictionary<string, object> result)
        {
            if (json == null)
                return;
            if (!json.StartsWith("{"))
                return;

            json = json.Substring(1);
            while (!string.IsNullOrEmpty(json))
            {
                json = json.Trim();
                if (json.StartsWith("}"))
                {
                    json = json.Substring(1).Trim();
                    return;
                }
                else if (json.StartsWith(","))
                {
                    json = json.Substring(1).Trim();
                    continue;
                }
                else
                {
                    int pos = 0;
                    string key = "";
                    if (json.StartsWith("\""))
                    {
                        json = json.Substring(1);
                        pos = json.IndexOf("\"");
                        // A quoted key with no closing quote, or an empty key, ends parsing of
                        // this object and keeps what was already read.
                        if (pos <= 0)
                            return;
                        key = json.Substring(0, pos);
                        json = json.Substring(pos + 1);
                        json = json.Trim();
                    }
                    else
                    {
                        pos = json.IndexOf(":");
                        if (pos <= 0)
                            return;
                        key = json.Substring(0, pos);
                        json = json.Substring(pos);
                        json = json.Trim();
                    }

                    if (!json.StartsWith(":"))
                        return;
                    json = json.Substring(1);
                    json = json.Trim();
                    key = key.Trim();
                    if (string.IsNullOrEmpty(key))
                        return;

                    json = json.Trim();
                    // Nested objects and arrays recurse on the same ref string, so the text is
                    // consumed exactly once.
                    if (json.StartsWith("{"))
                    {
                        Dictionary<string, object> newResult = new Dictionary<string, object>();
                        Json2DictionaryHelper(ref json, newResult);
                        result[key] = newResult;
                    }
                    else if (json.StartsWith("["))
                    {
                        List<object> lst = new List<object>();
                        Json2DictionaryArrayHelper(ref json, lst);
                        result[key] = lst;
                    }
                    else
                    {
                        string val = "";
                        if (json.StartsWith("\""))
                        {
                            json = json.Substring(1);
                            pos = json.IndexOf("\"");
                            if (pos < 0)
                                return;
                            val = json.Substring(0, pos);
                            json = json.Substring(pos + 1);
                            json = json.Trim();
                        }
                        else
                        {
                            // A bare value runs to the nearer of ',' or '}' and is stored as text,
                            // e.g. "12", "true" or "null".
                            pos = json.IndexOf(",");
                            if (pos < 0)
                                pos = json.IndexOf("}");
                            else
                            {
                                int pos2 = json.IndexOf("}");
                                if (pos2 >= 0 && pos2 < pos)
                                    pos = pos2;
                            }
                            if (pos >= 0)
                            {
                                val = json.Substring(0, pos);
                                json = json.Substring(pos);
                                json = json.Trim();
                            }
                            else
                            {
                                val = json;
                                json = "";
                            }
                        }
                        if (json.StartsWith(","))
                        {
                            json = json.Substring(1);
                            json = json.Trim();
                        }

                        //取值要还原
                        val = val.Replace("\x01", "\\\"");
                        val = val.Replace("\x02", "\\{");
                        val = val.Replace("\x03", "\\}");
                        val = val.Replace("\x04", "\\");

                        result[key] = val;
                    }
                }
            }
        }

        /// <summary>
        /// Parses one array from the front of json through ref. Only object and array elements are
        /// stored; other characters are skipped one at a time, so ["a",1] yields an empty list.
        /// </summary>
        private static void Json2DictionaryArrayHelper(ref string json, List<object> lst)
        {
            if (json == null)
                return;

            if (!json.StartsWith("["))
                return;
            json = json.Substring(1);
            while (!string.IsNullOrEmpty(json))
            {
                json = json.Trim();
                if (json.StartsWith("]"))
                {
                    json = json.Substring(1).Trim();
                    return;
                }
                else if (json.StartsWith(","))
                {
                    json = json.Substring(1).Trim();
                }
                else if (json.StartsWith("{"))
                {
                    Dictionary<string, object> rtn = new Dictionary<string, object>();
                    Json2DictionaryHelper(ref json, rtn);
                    lst.Add(rtn);
                }
                else if (json.StartsWith("["))
                {
                    List<object> newLst = new List<object>();
                    Json2DictionaryArrayHelper(ref json, newLst);
                    lst.Add(newLst);
                }
                else
                {
                    json = json.Substring(1).Trim();
                }
            }
        }


        /// <summary>
        /// 从Json格式串转换为Dictionary类型
        /// </summary>
        /// <param name="json"></param>
        /// <returns>Dictionary or Array of Dictionary</returns>
        protected static object Json2Dictionary(string json)
        {
            if (json == null)
                return null;
            json = json.Trim();
            //为方便解析，将转意串替换为控制字符，以适应递归解析

            json = json.Replace("\\\\", "\x04");
            json = json.Replace("\\\"", "\x01");
            json = json.Replace("\\{", "\x02");
            json = json.Replace("\\}", "\x03");
            if (json.StartsWith("["))
            {
                List<object> lst = new List<object>();
                ServerHttp.Json2DictionaryArrayHelper(ref json, lst);
                return lst;
            }
            else
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                ServerHttp.Json2DictionaryHelper(ref json, result);
                return result;
            }
        }

        #endregion

        #endregion
    }
}
