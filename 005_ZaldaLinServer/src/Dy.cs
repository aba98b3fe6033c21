using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.dy;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 抖音团购券：查券（验券准备）与核销
    /// 服务地址取配置 dyhost（默认抖音开放平台），设置取 set\dyet.txt（GetDYSet），没有时取系统设置 dy_appid/dy_secret/dy_poid（每次取token前重读）
    /// </summary>
    public class Dy
    {
        static dySetInfo dySet = new dySetInfo();
        static string access_token = "";
        static DateTime token_expire = DateTime.MinValue;
        //券码 -> 查券时返回的核销token
        static Dictionary<string, string> verify_tokens = new Dictionary<string, string>();

        static string Host
        {
            get { return ServerHttp.AppSet("dyhost", "https://open.douyin.com").TrimEnd('/'); }
        }

        public static void DyInit()
        {
            try
            {
                JObject j = JObject.Parse(GetProcess.GetDYSet());
                if (j["status"].ToInt() == 1)
                {
                    dySet = JsonConvert.DeserializeObject<dySetInfo>(j["Data"].ToNullString());
                }
                else
                {
                    SysSetInfo s = new SystemSetDao().GetSysSet();
                    dySet = new dySetInfo() { appid = s.dy_appid, secret = s.dy_secret, poi_id = s.dy_poid };
                }
                access_token = "";
            }
            catch (Exception ex)
            {
                Log.Error("DyInit", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 查券：url 为扫到的券链接（跳转后带 object_id），或券码；成功返回 {"data":CouponInfo}，失败返回空
        /// </summary>
        public static string GetCouponData(string url)
        {
            try
            {
                string query;
                if (url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    query = "encrypted_data=" + HttpUtility.UrlEncode(GetObjectId(url));
                }
                else
                {
                    query = "code=" + HttpUtility.UrlEncode(url);
                }
                string str = Send("GET", Host + "/goodlife/v1/fulfilment/certificate/prepare/?" + query + "&poi_id=" + HttpUtility.UrlEncode(dySet.poi_id), null);
                CouponInfo coupon = JsonConvert.DeserializeObject<CouponInfo>(JObject.Parse(str)["data"].ToNullString());
                if (coupon == null || coupon.error_code != 0)
                {
                    Log.Error("dy coupon", str);
                    return "";
                }
                if (coupon.certificates != null)
                {
                    lock (verify_tokens)
                    {
                        foreach (var c in coupon.certificates)
                        {
                            verify_tokens[c.encrypted_code] = coupon.verify_token;
                        }
                    }
                }
                JObject jret = new JObject();
                jret["data"] = JObject.FromObject(coupon);
                return jret.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("dy coupon", ex.Message + ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// 核销：codes 为加密券码（多个用逗号分隔），返回 {"verify_results":[...],"error_code":0,"description":""}
        /// </summary>
        public static string Verify(string codes)
        {
            try
            {
                string[] arr = codes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string token = "";
                lock (verify_tokens)
                {
                    if (arr.Length > 0) verify_tokens.TryGetValue(arr[0], out token);
                }
                JObject jpost = new JObject();
                jpost["verify_token"] = token;
                jpost["poi_id"] = dySet.poi_id;
                jpost["encrypted_codes"] = new JArray(arr);
                string str = Send("POST", Host + "/goodlife/v1/fulfilment/certificate/verify/", jpost.ToString());
                JObject jdata = JObject.Parse(str)["data"] as JObject;
                if (jdata == null)
                {
                    jdata = new JObject();
                    jdata["error_code"] = -1;
                    jdata["description"] = str;
                }
                return jdata.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("dy verify", ex.Message + ex.StackTrace);
                JObject j = new JObject();
                j["error_code"] = -1;
                j["description"] = ex.Message;
                return j.ToString();
            }
        }

        /// <summary>
        /// 券链接跳转后的地址带 object_id（即 encrypted_data）
        /// </summary>
        static string GetObjectId(string url)
        {
            Uri u = new Uri(url);
            if (HttpUtility.ParseQueryString(u.Query)["object_id"] == null)
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                using (WebResponse resp = req.GetResponse())
                {
                    u = resp.ResponseUri;
                }
            }
            return HttpUtility.ParseQueryString(u.Query)["object_id"];
        }

        static string GetToken()
        {
            if (access_token != "" && DateTime.Now < token_expire)
            {
                return access_token;
            }
            //首次启动时设置在首次下载后才到本地：取token前重读
            DyInit();
            JObject jpost = new JObject();
            jpost["client_key"] = dySet.appid;
            jpost["client_secret"] = dySet.secret;
            jpost["grant_type"] = "client_credential";
            JObject jdata = (JObject)JObject.Parse(HTTP.PostbyJson(jpost.ToString(), Host + "/oauth/client_token/"))["data"];
            if (jdata["error_code"].ToInt() != 0)
            {
                throw new Exception("抖音token获取失败：" + jdata["description"].ToNullString());
            }
            access_token = jdata["access_token"].ToNullString();
            token_expire = DateTime.Now.AddSeconds(jdata["expires_in"].ToInt() - 60);
            return access_token;
        }

        static string Send(string method, string url, string body)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.ContentType = "application/json";
            req.Headers["access-token"] = GetToken();
            if (body != null)
            {
                byte[] bs = Encoding.UTF8.GetBytes(body);
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(bs, 0, bs.Length);
                }
            }
            using (WebResponse resp = req.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
