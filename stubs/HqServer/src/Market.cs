// Stand-in for the market's order interface (POST /interface/mc/mcOrder) that ZaldaLin.Server's BlsTasks pushes
// the belnedor sales to; the market's server cannot be had here. It takes the posted JSON array of orders, adds
// each to mcorder.json in the data folder (an array, created on the first order) and answers with the count taken.
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HqServer
{
    public static class Market
    {
        public static JObject Answer(HttpListenerRequest req, string dir)
        {
            JArray orders = JArray.Parse(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd());
            string f = Path.Combine(dir, "mcorder.json");
            JArray all = File.Exists(f) ? JArray.Parse(File.ReadAllText(f)) : new JArray();
            foreach (JToken o in orders) all.Add(o);
            File.WriteAllText(f, all.ToString(Formatting.Indented));
            return new JObject { ["code"] = 0, ["msg"] = "success", ["count"] = orders.Count };
        }
    }
}
