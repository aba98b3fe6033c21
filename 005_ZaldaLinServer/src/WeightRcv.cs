/*
 * Logs the raw weight JSON through Log.Fixed and always answers code 0 with an empty msg, whatever
 * the input.
 */
using FenveRex.Entities;
using System.IO.Ports;
using FenveRex.Core;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ZaldaLin.Server
{
    public class WeightRcv
    {
        public static string DataRcv_PY(string json)
        {
            JObject jo = new JObject();
            Log.Fixed("weightdata,txt", json);
            jo["code"] = 0;
            jo["msg"] = "";
            return jo.ToString();
        }
    }
}
