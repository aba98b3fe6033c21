/*
 * Static wrappers that turn POS and payment operations into calls on inherited HTTP helpers. Reads
 * build a string-valued query, send it with a method name to PosUrl through GetData, and on
 * success pick one field from the JSON reply. That field is either Data, deserialized into a
 * DataTable or an entity, or a scalar such as retailno, times, qty or count. Writes build an
 * object-valued dictionary for PostSave, and most of them reduce the reply to whether status reads
 * as 1. The three payment calls instead return the raw reply, or an error object built from an
 * exception, and record the message in the inherited ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenveRex.Entities;
using System.Data.SqlClient;
using FenveRex.Core;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ZaldaLin.DataAccess
{
    public class RetailAccess : ServerHttp
    {
        /// <summary>
        /// Posts the whole WzfDataInfo under the Data key, and returns true only when the reply's
        /// status reads as integer 1.
        /// </summary>
        public static bool ChangeRMBToWX(WzfDataInfo w)
        {
            string urlstr = "";
            string method = "ChangeRMBToWx";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("Data", w);
            var jsres = PostSave(newquery, method, urlstr);
            if (jsres["status"].ToInt() == 1)
            { return true; }
            return false;
        }


        /// <summary>
        /// Requests summary data for one terminal and date. The reply's Data field is text that
        /// DeserializeO turns into an object, which is then cast to DataTable. A failed request
        /// returns null.
        /// </summary>
        public static DataTable GetPosSumData(string posno, string date)
        {
            string urlstr = PosUrl;
            string method = "GetPosSumData";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("posno", posno);
            newquery.Add("date", date);
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataTable)DeserializeO(json["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// The status filter defaults to an empty string and is still sent, along with the
        /// inherited opid, so every request carries all four keys.
        /// </summary>
        public static WzfDataInfo GetWzfData(string tranno, string posno, string status = "")
        {
            string urlstr = PosUrl;
            string method = "GetWzfData";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("posno", posno);
            newquery.Add("tranno", tranno);
            newquery.Add("status", status);
            newquery.Add("opid",opid.ToString());
            if (GetData(newquery, method, urlstr, out json))
            {
                // Data is read with ToNullString and then deserialized from JSON into a
                // WzfDataInfo. Null is returned when GetData fails.
                return JsonConvert.DeserializeObject<WzfDataInfo>(json["Data"].ToNullString());
            }
            return null;
        }

        /// <summary>
        /// Returns the reply's retailno field, or an empty string when the request fails.
        /// </summary>
        public static string GetMaxRetailNo(string posno)
        {
            string urlstr = PosUrl;
            string method = "GetMaxRetailNo";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("posno", posno);
            if (GetData(newquery, method, urlstr, out json))
            {
                return json["retailno"].ToNullString();
            }
            return "";
        }

        /// <summary>
        /// Reads the times field for the card, gid and store. Failure also returns 0, so a failed
        /// call looks the same here as a real count of zero.
        /// </summary>
        public static int GetMemTimes(int cardid, int gid,int storeid)
        {
            string urlstr = PosUrl;
            string method = "GetMemTimes";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("gid", gid.ToString());
            newquery.Add("cardid", cardid.ToString());
            newquery.Add("storeid", storeid.ToString());
            if (GetData(newquery, method, urlstr, out json))
            {
                return json["times"].ToInt();
            }
            return 0;
        }

        /// <summary>
        /// Reads the qty field as a decimal, and falls back to 0 when the request fails.
        /// </summary>
        public static decimal GetDmSumQty(int gid,int storeid,int distype)
        {
            string urlstr = PosUrl;
            string method = "GetDmSumQty";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("gid", gid.ToString());
            newquery.Add("storeid", storeid.ToString());
            newquery.Add("distype", distype.ToString());
            if (GetData(newquery, method, urlstr, out json))
            {
                return json["qty"].ToDecimal();
            }
            return 0;
        }

        /// <summary>
        /// The condition list is serialized into one JSON string because this query dictionary only
        /// holds string values. The server receives it under conlist.
        /// </summary>
        public static DataTable GetRetailData(IList<ConSetInfo> list)
        {
            string urlstr =PosUrl;
            string method = "GetRetailData";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("conlist", JsonConvert.SerializeObject(list));
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataTable)DeserializeO(json["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Same request shape as GetRetailData, with only the method name changed.
        /// </summary>
        public static DataTable GetRpayData(IList<ConSetInfo> list)
        {
            string urlstr = PosUrl;
            string method = "GetRpayData";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("conlist", JsonConvert.SerializeObject(list));
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataTable)DeserializeO(json["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Returns the count field for this retail number and pay id pair, or 0 when the request
        /// fails.
        /// </summary>
        public static int RetailNoCheck(string retailno, int payid)
        {
            string urlstr = PosUrl;
            string method = "RetailNoCheck";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("retailno", retailno);
            newquery.Add("payid", payid.ToString());
            if (GetData(newquery, method, urlstr, out json))
            {
                return json["count"].ToInt();
            }
            return 0;
        }

        /// <summary>
        /// Fetches the temporary retail summary for one terminal as a DataTable, or null on
        /// failure.
        /// </summary>
        public static DataTable GetTempRetail_Sum(string posno)
        {
            string urlstr = PosUrl;
            string method = "GetTempRetail_Sum";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("posno", posno);
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataTable)DeserializeO(json["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Fetches the temporary retail rows for one retail number as a DataTable, or null on
        /// failure.
        /// </summary>
        public static DataTable GetTempRetail(string retailno)
        {
            string urlstr = PosUrl;
            string method = "GetTempRetail";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("retailno", retailno);
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataTable)DeserializeO(json["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Posts the caller's dictionary unchanged as the request, so the caller decides every key
        /// sent. Success means status reads as 1.
        /// </summary>
        public static bool UPRetail(Dictionary<string, object> ToPostData)
        {
            string urlstr = "";
            string method = "UpRetail";
            JObject json = PostSave(ToPostData, method, urlstr);
            if (json["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        /// <summary>
        /// Works the same way as UPRetail but sends the SaveRetail method name.
        /// </summary>
        public static bool SaveRetail(Dictionary<string, object> ToPostData)
        {
            string urlstr = "";
            string method = "SaveRetail";
            JObject json = PostSave(ToPostData, method, urlstr);
            if (json["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        /// <summary>
        /// Posts the list object itself under Data and leaves its serialization to PostSave.
        /// </summary>
        public static bool SaveTempRetail(IList<TempRetailInfo> list)
        {
            string urlstr = "";
            string method = "SaveTempRetail";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("Data", list);
            var jsres = PostSave(newquery, method, urlstr);
            if (jsres["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        public static bool DeleteTempRetail(string retailno)
        {
            string urlstr = "";
            string method = "DeleteTempRetail";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("retailno", retailno);
            var jsres = PostSave(newquery, method, urlstr);
            if (jsres["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        /// <summary>
        /// Unlike SaveTempRetail, this method serializes the list to a JSON string itself. It sends
        /// datatype json alongside, with the retail number under its own key.
        /// </summary>
        public static bool SaveAbnormalRetail(string retailno, IList<AbnormalRetailInfo> list)
        {
            string urlstr = "";
            string method = "SaveAbnormalRetail";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("Data", JsonConvert.SerializeObject(list));
            newquery.Add("datatype", "json");
            newquery.Add("retailno", retailno);
            var jsres = PostSave(newquery, method, urlstr);
            if (jsres["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        /// <summary>
        /// Posts a single log entry under Data, and returns true only when status reads as 1.
        /// </summary>
        public static bool SavePosLog(PosLogInfo m)
        {
            string urlstr = "";
            string method = "SavePosLog";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("Data", m);
            var jsres = PostSave(newquery, method, urlstr);
            if (jsres["status"].ToInt() == 1)
            { return true; }
            return false;
        }

        /// <summary>
        /// Returns the server reply as it is, so callers must inspect status and msg themselves.
        /// Any exception raised while posting is logged with its stack trace, and its message is
        /// stored in ErrMsg. The method then returns a reply-shaped object instead of throwing.
        /// </summary>
        public static JObject SaveWzf(WzfDataInfo mpay)
        {
            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                d.Add("wzfdata", mpay);
                var jsres = PostSave(d, "SaveWzf", "");
                return jsres;
            }
            catch(Exception ex)
            {
                Log.Error("RetailAccess SaveWzf",ex.Message+ex.StackTrace);
                ErrMsg = ex.Message;
                JObject js=new JObject();
                // Status is set as the string 0 and msg as the exception text, so callers read the
                // same two keys as in a server reply.
                js["status"]="0";
                js["msg"] = ex.Message;
                return js;
            }
        }

        /// <summary>
        /// Follows the same pattern as SaveWzf but sends the WzfPay method, and the payment data
        /// still goes under the wzfdata key.
        /// </summary>
        public static JObject Wzf(WzfDataInfo mpay)
        {
            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                d.Add("wzfdata", mpay);
                var jsres = PostSave(d, "WzfPay", "");
                return jsres;
            }
            catch (Exception ex)
            {
                // The log tag here is only the method name, unlike SaveWzf, which prefixes the
                // class name.
                Log.Error("Wzf", ex.Message + ex.StackTrace);
                ErrMsg = ex.Message;
                JObject js = new JObject();
                js["status"] = "0";
                js["msg"] = ex.Message;
                return js;
            }
        }

        /// <summary>
        /// Follows the same pattern as SaveWzf with the WzfQuery method. The raw reply is returned
        /// for the caller to interpret.
        /// </summary>
        public static JObject WzfQuery(WzfDataInfo mpay)
        {
            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                d.Add("wzfdata", mpay);
                var jsres = PostSave(d, "WzfQuery", "");
                return jsres;
            }
            catch (Exception ex)
            {
                Log.Error("WzfQuery", ex.Message + ex.StackTrace);
                // ErrMsg is static and inherited, so it holds the message of the most recent
                // failure among these calls until something overwrites it.
                ErrMsg = ex.Message;
                JObject js = new JObject();
                js["status"] = "0";
                js["msg"] = ex.Message;
                return js;
            }
        }
       
    }
}
