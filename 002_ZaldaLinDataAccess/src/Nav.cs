/*
 * Two static calls to a remote service keyed by a nav id and a date. One posts a navstat request
 * to the save URL and reports whether it succeeded. The other fetches the matching stats from the
 * receipt URL as a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using FenveRex.Entities;
using System.Data.SqlClient;
using FenveRex.Core;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace ZaldaLin.DataAccess
{
    public class Nav : ServerHttp
    {
        public static bool navStat(int navid, string date)
        {
            string urlstr = SaveUrl;
            string method = "navstat";
            Dictionary<string, object> newquery = new Dictionary<string, object>();
            newquery.Add("navid", navid);
            newquery.Add("date", date);
            // The reply's status field is read as an integer, and only the value 1 yields true.
            var jsres = PostSave(newquery, method, urlstr)["status"].ToInt();
            return jsres == 1 ? true : false;
        }

        public static DataSet GetStats(int navid, string date)
        {
            string urlstr = ReceiptUrl;
            string method = "GetNavStat";
            Dictionary<string, string> newquery = new Dictionary<string, string>();
            JObject json = new JObject();
            newquery.Add("navid", navid.ToString());
            newquery.Add("date", date);
            // When GetData reports failure the method returns null rather than an empty DataSet,
            // so callers must check for null.
            if (GetData(newquery, method, urlstr, out json))
            {
                return (DataSet)DeserializeO(json["Data"].ToString());
            }
            return null;
        }


    }
}
