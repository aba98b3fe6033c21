// Stand-in for the Douyin group-buying service (client token, certificate prepare, certificate verify) that
// ZaldaLin.Server's Dy calls; the service cannot be had here. It answers from its own data file dy.json in the
// data folder: "apps" (client_key, client_secret, poi_id) and "coupons" (code, object_id, encrypted_code,
// certificate_id, amount, sku, used). A verified coupon is marked used and written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HqServer
{
    public static class Douyin
    {
        static readonly HashSet<string> tokens = new HashSet<string>();
        // verify_token -> the encrypted codes its prepare handed out
        static readonly Dictionary<string, List<string>> prepared = new Dictionary<string, List<string>>();

        public static JObject Answer(HttpListenerRequest req, string dir)
        {
            string path = req.Url.AbsolutePath.TrimEnd('/'), f = Path.Combine(dir, "dy.json");
            JObject dy = (JObject)Store.J(File.ReadAllText(f));
            JObject body = req.HttpMethod == "POST" ? (JObject)Store.J(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd()) : new JObject();
            if (path == "/oauth/client_token")
            {
                var app = dy["apps"].FirstOrDefault(a => (string)a["client_key"] == (string)body["client_key"] && (string)a["client_secret"] == (string)body["client_secret"]);
                if (app == null) return Data(Err(2190002, "client_key或client_secret错误"));
                string t = Guid.NewGuid().ToString("N");
                // In this stub a token stays valid until the process ends, even though the answer
                // gives expires_in 7200; the real service ends a client token after that many
                // seconds.
                tokens.Add(t);
                JObject d = Err(0, "success");
                d["access_token"] = t;
                d["expires_in"] = 7200;
                return Data(d);
            }
            if (!tokens.Contains(req.Headers["access-token"] ?? "")) return Data(Err(2190008, "access_token无效"));
            var coupons = dy["coupons"].Cast<JObject>().ToList();
            if (path == "/goodlife/v1/fulfilment/certificate/prepare")
            {
                string code = req.QueryString["code"], obj = req.QueryString["encrypted_data"];
                var found = coupons.Where(c => !(bool)c["used"] && (code != null ? (string)c["code"] == code : (string)c["object_id"] == obj)).ToList();
                if (found.Count == 0) return Data(Err(1208, "券码不存在或已使用"));
                JObject d = Err(0, "success");
                d["verify_token"] = Guid.NewGuid().ToString("N");
                d["order_id"] = (string)found[0]["order_id"];
                d["certificates"] = new JArray(found.Select(c => new JObject { ["encrypted_code"] = c["encrypted_code"], ["certificate_id"] = c["certificate_id"], ["amount"] = c["amount"], ["sku"] = c["sku"] }));
                prepared[(string)d["verify_token"]] = found.Select(c => (string)c["encrypted_code"]).ToList();
                return Data(d);
            }
            if (path == "/goodlife/v1/fulfilment/certificate/verify")
            {
                List<string> codes;
                prepared.TryGetValue((string)body["verify_token"] ?? "", out codes);
                JArray results = new JArray();
                foreach (string ec in body["encrypted_codes"].Select(x => (string)x))
                {
                    JObject c = coupons.FirstOrDefault(x => (string)x["encrypted_code"] == ec);
                    JObject r = new JObject { ["code"] = c?["code"], ["certificate_id"] = c?["certificate_id"], ["origin_code"] = ec };
                    bool ok = c != null && codes != null && codes.Contains(ec) && !(bool)c["used"];
                    r["result"] = ok ? 0 : 1;
                    r["msg"] = ok ? "verify_succ" : c == null ? "券码不存在" : (bool)c["used"] ? "券已核销" : "verify_token无效";
                    r["verify_id"] = ok ? Guid.NewGuid().ToString("N").Substring(0, 16) : "0";
                    if (ok) c["used"] = true;
                    results.Add(r);
                }
                File.WriteAllText(f, dy.ToString(Formatting.Indented));
                JObject d = Err(0, "success");
                d["verify_results"] = results;
                return Data(d);
            }
            return Data(Err(404, "no such path " + path));
        }

        static JObject Err(int code, string msg) => new JObject { ["error_code"] = code, ["description"] = msg };
        static JObject Data(JObject d) => new JObject { ["data"] = d };
    }
}
