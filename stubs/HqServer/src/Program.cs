// Stand-in for the company's HQ server (shop, card, WX and upgrade hosts that ZaldaLin.DataAccess
// calls through ServerHttp). The real server cannot be had here. This one answers only the actions
// the store server, AutoWeight and Tools reach, reads what it serves from JSON files in one data
// folder (one file per table: an array of rows keyed by the entity's column names) and writes what
// it is sent back to that folder. Listens on 127.0.0.1 only.
//   mono HqServer.exe [port, default 8777] [data folder, default ./data beside the exe]
// Tests copy stubs/HqServer/data to a fresh folder and pass that folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using FenveRex.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HqServer
{
    public static class Program
    {
        static Store db;
        static string host;
        static readonly object sync = new object();
        static readonly string[] paths = { "/api/infohandler.ashx", "/api/syshandler.ashx", "/api/savehandler.ashx", "/api/poshandler.ashx",
            "/api/cardhandler.ashx", "/api/cardpost.ashx", "/wxapi/wxdatahandler.ashx", "/syshandler.ashx" };
        static readonly Dictionary<string, Func<JObject, JObject>> actions = new Dictionary<string, Func<JObject, JObject>>(StringComparer.OrdinalIgnoreCase)
        {
            // infohandler
            ["GetShop"] = GetShop, ["GetModelByNo"] = GetModelByNo, ["GetModelById"] = GetModelById, ["GetList"] = GetList,
            ["CreateNo"] = p => Ok("No", db.CreateNo(S(p, "infotype"), S(p, "catno"))), ["IsExist"] = IsExist,
            // syshandler
            ["GetSet"] = GetSet, ["GetPageCount"] = GetPageCount, ["GetDownData"] = GetDownData, ["GetDataByQuery"] = GetDataByQuery,
            ["GetNDDS"] = GetNDDS, ["GetServerTime"] = p => Ok("servertime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
            ["DeleteData"] = DeleteData, ["UpdateImportDate"] = UpdateImportDate,
            // savehandler
            ["PosAdjustPrice"] = PosAdjustPrice, ["UpdatePriceByPlu"] = UpdatePriceByPlu, ["UpdateSet"] = UpdateSet, ["ChangePass"] = ChangePass,
            ["SaveOperatorLog"] = p => Append("hnerp_operatorlog", (JObject)p["Data"]), ["SavePosLog"] = p => Append("hnerp_poslog", (JObject)p["Data"]),
            ["SaveRetail"] = SaveRetail, ["SaveWzf"] = SaveWzf, ["goods"] = SaveGoods, ["infomodel"] = p => SaveModel(S(p, "infotype"), Store.J(S(p, "Data"))),
            ["barcodes"] = SaveBarcodes, ["savepackgoods"] = SavePackGoods, ["SaveWeight"] = SaveWeight,
            // poshandler
            ["GetMaxRetailNo"] = GetMaxRetailNo, ["GetRetailData"] = p => Table("hnerp_retail", p), ["GetRpayData"] = p => Table("hnerp_rpay", p),
            ["GetWzfData"] = GetWzfData, ["RetailNoCheck"] = RetailNoCheck,
            // card host
            ["GetCard"] = GetCard, ["SaveCard"] = p => SaveModel("memcard", Store.J(S(p, "Data"))), ["SaveRetailBalance"] = SaveRetailBalance, ["AmtOp"] = AmtOp,
            // wx
            ["GetUserCouponItems"] = GetUserCouponItems, ["UpdateCouponItemByTicketId"] = UpdateCouponItem, ["GetUsedCouponCount"] = GetUsedCouponCount,
            // upgrade host
            ["GetUpgradeSQL"] = GetUpgradeSql,
            ["GetUpdateFileList_ORACLE"] = p => UpdateList("update", p), ["GetUpdateFileList_85"] = p => UpdateList("update85", p),
            ["GetUpdateFile_ORACLE"] = p => UpdateFile("update", p), ["GetUpdateFile_85"] = p => UpdateFile("update85", p),
        };

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8777;
            string dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            host = "http://127.0.0.1:" + port;
            db = new Store(Path.GetFullPath(dir));
            var listener = new HttpListener();
            listener.Prefixes.Add(host + "/");
            listener.Start();
            Console.WriteLine("HQ stand-in on " + host + "/ data " + db.Dir);
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            JObject ret;
            try { lock (sync) ret = Answer(ctx.Request); }   // one request at a time: the data files are read and written whole
            catch (Exception ex) { ret = Fail(ex.Message); Console.WriteLine(ex); }
            byte[] b = Encoding.UTF8.GetBytes(ret.ToString(Formatting.None));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        static JObject Answer(HttpListenerRequest req)
        {
            if (req.Url.AbsolutePath.StartsWith("/oauth/") || req.Url.AbsolutePath.StartsWith("/goodlife/")) return Douyin.Answer(req, db.Dir);
            if (req.Url.AbsolutePath == "/interface/mc/mcOrder") return Market.Answer(req, db.Dir);
            if (!paths.Contains(req.Url.AbsolutePath.ToLowerInvariant())) return Fail("no such path " + req.Url.AbsolutePath);
            JObject p = new JObject();
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            if (req.HttpMethod == "POST")
            {
                // GetData posts the parameters signed as sorted k=v pairs; PostSave posts {"PostData":json,"sign":md5(json&key=KEY)}.
                JObject jb = (JObject)Store.J(body);
                bool posted = jb["PostData"] != null;
                p = posted ? (JObject)Store.J(S(jb, "PostData")) : jb;
                string key = S(p, "action") == "GetShop" ? db.Settings.Value<string>("normalkey") : db.Find("shop", "shopid", S(p, "shopid"))?.Value<string>("shopkey");
                if (key == null) return Fail("企业不存在");
                string data = posted ? S(jb, "PostData") : string.Join("&", p.Properties().Select(x => x.Name).Where(k => k != "sign" && k != "key" && S(p, k).Trim() != "")
                    .OrderBy(k => k, StringComparer.CurrentCulture).Select(k => k + "=" + S(p, k).Trim()));
                if (Md5(data + (key == "" ? "" : "&key=" + key)) != S(jb, "sign")) return Fail("签名错误");
            }
            else
                foreach (string k in req.QueryString.AllKeys.Where(k => k != null)) p[k] = req.QueryString[k];
            string action = S(p, "action");
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + req.HttpMethod + " " + req.Url.AbsolutePath + " " + action);
            if (!actions.TryGetValue(action, out var f)) return Fail("不支持的操作:" + action);
            JObject r = f(p);
            if (r["status"] == null) r["status"] = 1;
            return r;
        }

        #region info
        static JObject GetShop(JObject p)
        {
            JObject shop = S(p, "gettype") == "shopno" ? db.Find("shop", "shopno", S(p, "shopno")) : db.Find("shop", "shopid", S(p, "shopid"));
            if (shop == null) return Fail("无此企业");
            // The shop's dataurl/cardurl point back here; "{host}" in the seed stands for this server's address.
            foreach (var pr in shop.Properties().Where(x => x.Value.Type == JTokenType.String).ToList()) pr.Value = ((string)pr.Value).Replace("{host}", host);
            return Data(shop);
        }

        static JObject GetModelByNo(JObject p) => Data(db.Find(S(p, "infotype"), db.Meta(S(p, "infotype")).no, S(p, "nos")));
        static JObject GetModelById(JObject p) => Data(db.Find(S(p, "infotype"), db.Meta(S(p, "infotype")).key, S(p, "id")));
        static JObject GetList(JObject p) => Table(db.Meta(S(p, "infotype")).table, p);

        static JObject IsExist(JObject p)
        {
            var m = db.Meta(S(p, "infotype"));
            string no = p["nos"] != null ? S(p, "nos") : S(p, "barcode");
            // BarExists sends the goods' gid: the barcode counts as taken only by another goods item.
            bool exist = db.Rows(m.table).Any(r => Store.Str(r, m.no) == no && (p["gid"] == null || Store.Str(r, "gid") != S(p, "gid")));
            return Ok("Exist", exist ? 1 : 0);
        }
        #endregion

        #region sys
        static JObject GetSet(JObject p)
        {
            JObject set = db.Find("systemset", "setname", S(p, "settype"));
            return set == null ? Fail("没有设置:" + S(p, "settype")) : Ok("Data", Store.Str(set, "content"));
        }

        static JObject UpdateSet(JObject p)
        {
            var rows = db.Rows("hnerp_systemset");
            JObject set = rows.FirstOrDefault(r => Store.Str(r, "setname") == S(p, "settype"));
            if (set == null) { set = new JObject { ["id"] = db.NextKey(rows, "id"), ["shopid"] = p["shopid"], ["storeid"] = 0, ["setname"] = S(p, "settype") }; rows.Add(set); }
            set["content"] = S(p, "Data");
            db.Write("hnerp_systemset", rows, set);
            db.Notify("systemset");
            return Ok();
        }

        // Rows of a download table changed after the store's maxtime, in change order.
        static List<JObject> Changed(JObject p)
        {
            string tname = S(p, "tname").ToLowerInvariant();
            long maxtime = p.Value<long?>("maxtime") ?? 0;
            // A store replaces its promotions (AdjustDao/AdjustDetailDao) as a whole on each download: those are sent in full.
            if (tname == "hnerp_adjust" || tname == "hnerp_adjustdetail") maxtime = 0;
            JObject dt = db.Rows("hnerp_downtables").FirstOrDefault(r => Store.Str(r, "tname").ToLowerInvariant() == tname);
            bool byStore = dt != null && Store.Str(dt, "isneedstore") == "1";
            return db.Rows(tname).Where(r => Store.Ts(r) > maxtime && (!byStore || Store.Get(r, "storeid") == null || Store.Str(r, "storeid") == S(p, "storeid") || Store.Str(r, "storeid") == "0"))
                .OrderBy(Store.Ts).ToList();
        }

        static JObject GetPageCount(JObject p)
        {
            int n = Changed(p).Count, size = db.Settings.Value<int>("pagesize");
            return Ok("pagecount", (n + size - 1) / size, "count", n);
        }

        static JObject GetDownData(JObject p)
        {
            List<JObject> rows = Changed(p);
            int size = db.Settings.Value<int>("pagesize"), page = p.Value<int?>("pageindex") ?? 0;
            if (page > 0) rows = rows.Skip((page - 1) * size).Take(size).ToList();
            long max = rows.Count > 0 ? rows.Max(Store.Ts) : (p.Value<long?>("maxtime") ?? 0);
            return Ok("Data", new JArray(rows.Select(Store.Clean)).ToString(Formatting.None), "maxtime", max);
        }

        static JObject GetNDDS(JObject p)
        {
            var rows = db.Rows("notices");
            var mine = rows.Where(r => Store.Str(r, "storeid") == S(p, "storeid")).ToList();
            rows.RemoveAll(mine.Contains);
            db.Write("notices", rows);
            return Ok("Data", JsonConvert.SerializeObject(mine.Select(r => Store.Str(r, "name")).Distinct()));
        }

        static JObject GetDataByQuery(JObject p)
        {
            if (S(p, "qname") != "qcasher_sum2") return Fail("无此查询:" + S(p, "qname"));
            // Cashier totals: the payments of the matching sales, per pay mode.
            var rows = db.Filter(db.Rows("hnerp_rpay"), S(p, "conlist"));
            var sum = rows.GroupBy(r => new { m = Store.Str(r, "paymode"), n = Store.Str(r, "payname"), cz = Store.Str(r, "iscz") == "1" ? 1 : 0 })
                .Select(g => new JObject { ["paymode"] = g.Key.m, ["payname"] = g.Key.n, ["iscz"] = g.Key.cz,
                    ["retailnos"] = g.Select(r => Store.Str(r, "retailno")).Distinct().Count(), ["amt"] = g.Sum(r => r.Value<decimal?>("amt") ?? 0) });
            return Ok("Data", B(Store.ToTable("qcasher_sum2", sum.ToList())));
        }

        static JObject DeleteData(JObject p)
        {
            // Tools' 数据处理 by goods code: deltype goods removes the item with its barcodes, barcodes its barcodes, pack its pack details.
            JObject g = db.Find("goods", "goodsno", S(p, "goodsno"));
            string type = S(p, "deltype"), gid = Store.Str(g, "gid");
            if (g == null) return Fail("无此商品:" + S(p, "goodsno"));
            if (!new[] { "goods", "barcodes", "pack" }.Contains(type)) return Fail("不支持的删除类型:" + type);
            int n = type == "pack" ? Delete("hnerp_rgoodsdetail", "rgid", r => Store.Str(r, "rgid") == gid, p)
                : Delete("hnerp_barcodes", "barid", r => Store.Str(r, "gid") == gid, p) + (type == "goods" ? Delete("hnerp_goods", "gid", r => Store.Str(r, "gid") == gid, p) : 0);
            if (n == 0) return Fail("没有要删除的数据");
            db.Notify("deletedata");
            return Ok("count", n);
        }

        // Removes rows and logs each in hnerp_deletedata, which the stores download to delete theirs.
        static int Delete(string table, string key, Func<JObject, bool> which, JObject p)
        {
            var rows = db.Rows(table);
            var gone = rows.Where(which).ToList();
            rows.RemoveAll(gone.Contains);
            db.Write(table, rows);
            var dels = db.Rows("hnerp_deletedata");
            var added = new List<JObject>();
            foreach (var r in gone)
            {
                var d = new JObject { ["id"] = db.NextKey(dels, "id"), ["shopid"] = p["shopid"], ["opid"] = 0, ["keyid"] = Store.Get(r, key), ["tname"] = table,
                    ["keyname"] = key, ["remark"] = Store.Str(r, "goodsno"), ["deldate"] = Store.Now() };
                dels.Add(d);
                added.Add(d);
            }
            db.Write("hnerp_deletedata", dels, added.ToArray());
            return gone.Count;
        }

        static JObject UpdateImportDate(JObject p)
        {
            var rows = db.Rows("hnerp_import");
            JObject r = rows.FirstOrDefault(x => Store.Str(x, "importno") == S(p, "importno"));
            if (r == null) return Fail("无此单据:" + S(p, "importno"));
            Store.Set(r, "inputdate", S(p, "date"));
            db.Write("hnerp_import", rows, r);
            return Ok();
        }

        static JObject GetUpgradeSql(JObject p)
        {
            // upgrade.sql: "[ver]" lines open sections; the sections newer than the store's ver are sent.
            string f = Path.Combine(db.Dir, "upgrade.sql");
            var lines = File.Exists(f) ? File.ReadAllLines(f) : new string[0];
            int start = Array.FindIndex(lines, l => l.Trim().StartsWith("[") && l.Trim().Trim('[', ']').CompareTo(S(p, "ver")) > 0);
            return Ok("Data", new JArray(start < 0 ? new string[0] : lines.Skip(start)).ToString(Formatting.None));
        }

        static JObject UpdateList(string root, JObject p)
        {
            // update/<type>.json lists filename and filever; the files themselves are in update/<type>/.
            string type = S(p, "updatetype"), f = Path.Combine(db.Dir, root, type + ".json");
            if (!File.Exists(f)) return Fail("没有升级文件");
            var rows = ((JArray)Store.J(File.ReadAllText(f))).Cast<JObject>().Where(r => File.Exists(FilePath(root, type, Store.Str(r, "filename")))).ToList();
            return Ok("Data", B(Store.ToTable(type, rows)));
        }

        static JObject UpdateFile(string root, JObject p)
        {
            string f = FilePath(root, S(p, "updatetype"), S(p, "filename"));
            return f.Contains("..") || !File.Exists(f) ? Fail("文件不存在") : Ok("Data", B(File.ReadAllBytes(f)));
        }

        static string FilePath(string root, string type, string name) => Path.Combine(db.Dir, root, type, name.Replace('\\', '/'));
        #endregion

        #region save
        static JObject SaveModel(string infotype, JToken data)
        {
            var m = db.Meta(infotype);
            var rows = db.Rows(m.table);
            JObject row = (JObject)data.DeepClone();
            JObject old = rows.FirstOrDefault(r => Store.Str(r, m.key) == Store.Str(row, m.key) && Store.Str(row, m.key) != "0");
            if (old == null)
            {
                if (m.no != null && rows.Any(r => Store.Str(r, m.no) == Store.Str(row, m.no))) return Fail("编号已存在:" + Store.Str(row, m.no));
                Store.Set(row, m.key, db.NextKey(rows, m.key));
                rows.Add(row);
            }
            else rows[rows.IndexOf(old)] = row;
            db.Write(m.table, rows, row);
            db.Notify(infotype);
            return Ok("id", Store.Get(row, m.key));
        }

        static JObject SaveGoods(JObject p)
        {
            var g = (JObject)p["goods"];
            if (p.Value<bool>("isnew")) Store.Set(g, "gid", 0);
            else if (db.Find("goods", "gid", Store.Str(g, "gid")) == null) return Fail("商品不存在");
            // Without goods authorisation per store, an item sent without isxs is on sale in every store.
            if (Store.Str(g, "isxs") == "") Store.Set(g, "isxs", "1");
            JObject r = SaveModel("goods", g);
            if (p["rdetail"] is JArray det && det.Count > 0) SubGoods(r.Value<int>("id"), det.Cast<JObject>().ToList());
            return r;
        }

        // Pack/sub goods of a goods item (hnerp_rgoodsdetail: rgid = the pack, gid = the item in it).
        static void SubGoods(int rgid, List<JObject> det)
        {
            var rows = db.Rows("hnerp_rgoodsdetail");
            var added = det.Select(x => (JObject)x.DeepClone()).ToArray();
            foreach (var d in added)
            {
                rows.RemoveAll(r => Store.Str(r, "rgid") == rgid.ToString() && Store.Str(r, "gid") == Store.Str(d, "gid"));
                Store.Set(d, "rgid", rgid);
                rows.Add(d);
            }
            db.Write("hnerp_rgoodsdetail", rows, added);
        }

        static JObject SavePackGoods(JObject p)
        {
            var dt = (DataTable)SerializeObject.DeserializeO(Convert.FromBase64String(S(p, "Data")));
            var goods = db.Rows("hnerp_goods");
            foreach (DataRow dr in dt.Rows)
            {
                JObject pack = goods.FirstOrDefault(r => Store.Str(r, "gid") == dr["gid"].ToString()), sub = goods.FirstOrDefault(r => Store.Str(r, "gid") == dr["subgid"].ToString());
                if (pack == null || sub == null) return Fail("商品不存在:" + dr["gid"] + "," + dr["subgid"]);
                SubGoods((int)Store.Get(pack, "gid"), new List<JObject> { new JObject { ["shopid"] = p["shopid"], ["gid"] = Store.Get(sub, "gid"),
                    ["rgoodsno"] = Store.Str(pack, "goodsno"), ["goodsno"] = Store.Str(sub, "goodsno"), ["qty"] = Convert.ToDecimal(dr["subqty"]) } });
                Store.Set(pack, "goodstype", dr["goodstype"].ToString());
                // The store reads a pack's contents from its goods row (subgid, subqty).
                Store.Set(pack, "subgid", Store.Get(sub, "gid"));
                Store.Set(pack, "subqty", Convert.ToDecimal(dr["subqty"]));
                db.Write("hnerp_goods", goods, pack);
            }
            db.Notify("goods");
            return Ok();
        }

        static JObject SaveBarcodes(JObject p)
        {
            var rows = db.Rows("hnerp_barcodes");
            rows.RemoveAll(r => Store.Str(r, "gid") == S(p, "gid"));
            var added = p["Data"].DeepClone().Cast<JObject>().ToArray();
            foreach (JObject b in added)
            {
                Store.Set(b, "gid", p["gid"]);
                Store.Set(b, "barid", db.NextKey(rows, "barid"));
                rows.Add(b);
            }
            db.Write("hnerp_barcodes", rows, added);
            db.Notify("barcodes");
            return Ok();
        }

        static JObject SaveWeight(JObject p)
        {
            // The scale list of a store is replaced by the list sent.
            var rows = db.Rows("hnerp_weightdata");
            rows.RemoveAll(r => Store.Str(r, "storeid") == S(p, "storeid"));
            var added = p["Data"].DeepClone().Cast<JObject>().ToArray();
            foreach (JObject w in added)
            {
                if (Store.Str(w, "weightid") == "0" || Store.Get(w, "weightid") == null) Store.Set(w, "weightid", db.NextKey(rows, "weightid"));
                rows.Add(w);
            }
            db.Write("hnerp_weightdata", rows, added);
            return Ok();
        }

        static JObject PosAdjustPrice(JObject p)
        {
            var a = (JObject)p["adjustdata"];
            var rows = db.Rows("hnerp_goods");
            JObject g = rows.FirstOrDefault(r => Store.Str(r, "gid") == Store.Str(a, "gid")) ?? rows.FirstOrDefault(r => Store.Str(r, "goodsno") == Store.Str(a, "goodsno"));
            if (g == null) return Fail("商品不存在");
            foreach (var (to, from) in new[] { ("retailprice", "nretailprice"), ("memberprice", "nmemberprice"), ("lastprice", "nprice") })
                if ((a.Value<decimal?>(from) ?? 0) > 0) Store.Set(g, to, a[from]);
            db.Write("hnerp_goods", rows, g);
            db.Notify("goods");
            return Ok();
        }

        static JObject UpdatePriceByPlu(JObject p)
        {
            var rows = db.Rows("hnerp_goods");
            JObject g = rows.FirstOrDefault(r => Store.Str(r, "plu") != "" && Store.Str(r, "plu") == S(p, "plu"));
            if (g == null) return Fail("无此PLU:" + S(p, "plu"));
            Store.Set(g, "retailprice", p["price"]);
            db.Write("hnerp_goods", rows, g);
            db.Notify("goods");
            return Ok();
        }

        static JObject ChangePass(JObject p)
        {
            var rows = db.Rows("hnerp_operator");
            JObject op = rows.FirstOrDefault(r => Store.Str(r, "opid") == S(p, "opid"));
            if (op == null) return Fail("操作员不存在");
            Store.Set(op, "password", S(p, "pwd"));
            db.Write("hnerp_operator", rows, op);
            db.Notify("operator");
            return Ok();
        }

        static JObject Append(string table, JObject row, string idKey = null)
        {
            var rows = db.Rows(table);
            if (idKey != null) Store.Set(row, idKey, db.NextKey(rows, idKey));
            row = (JObject)row.DeepClone();
            rows.Add(row);
            db.Write(table, rows, row);
            return Ok();
        }

        static JObject SaveRetail(JObject p)
        {
            var lines = (JArray)p["retaildata"];
            var pays = (JArray)p["paydata"];
            if (lines == null || lines.Count == 0 || pays == null) return Fail("没有销售数据");
            string no = Store.Str((JObject)lines[0], "retailno");
            // A sale sent again replaces the one kept under its number.
            foreach (var (table, items) in new[] { ("hnerp_retail", lines), ("hnerp_rpay", pays) })
            {
                var rows = db.Rows(table);
                rows.RemoveAll(r => Store.Str(r, "retailno") == no);
                var added = items.DeepClone().Cast<JObject>().ToArray();
                rows.AddRange(added);
                db.Write(table, rows, added);
            }
            if (p["cardinfo"] is JObject card)
            {
                var mems = db.Rows("aspnet_members");
                JObject mem = mems.FirstOrDefault(r => Store.Str(r, "UserId") == Store.Str(card, "UserId"));
                if (mem != null)
                {
                    foreach (var f in new[] { "Points", "Expenditure", "mdate" }) if (Store.Get(card, f) != null) Store.Set(mem, f, Store.Get(card, f));
                    db.Write("aspnet_members", mems, mem);
                    db.Notify("memcard");
                }
            }
            if (p["pointsinfo"] is JObject pi) Append("fenverex_pointdetails", pi, "id");
            return Ok();
        }

        static JObject SaveWzf(JObject p)
        {
            var w = (JObject)p["wzfdata"].DeepClone();
            var rows = db.Rows("hnerp_wzfdata");
            JObject old = rows.FirstOrDefault(r => Store.Str(r, "id") == Store.Str(w, "id") && Store.Str(w, "id") != "0");
            if (old == null) { Store.Set(w, "id", db.NextKey(rows, "id")); rows.Add(w); } else rows[rows.IndexOf(old)] = w;
            db.Write("hnerp_wzfdata", rows, w);
            return Ok("id", Store.Get(w, "id"));
        }
        #endregion

        #region pos
        static JObject Table(string table, JObject p)
        {
            var all = db.Rows(table);   // an empty answer keeps the table's columns
            return Ok("Data", B(Store.ToTable(table, db.Filter(all, S(p, "conlist")), all)));
        }

        static JObject GetMaxRetailNo(JObject p)
        {
            var nos = db.Rows("hnerp_rpay").Where(r => Store.Str(r, "posno") == S(p, "posno") && Store.Str(r, "storeid") == S(p, "storeid")).Select(r => Store.Str(r, "retailno"));
            return Ok("retailno", nos.OrderBy(n => n, StringComparer.Ordinal).LastOrDefault() ?? "");
        }

        static JObject RetailNoCheck(JObject p) =>
            Ok("count", db.Rows("hnerp_rpay").Count(r => Store.Str(r, "retailno") == S(p, "retailno") && Store.Str(r, "payid") == S(p, "payid")));

        static JObject GetWzfData(JObject p)
        {
            // tranno is the payment's transaction no (or its own order no); posno and status narrow it when given.
            JObject w = db.Rows("hnerp_wzfdata").LastOrDefault(r => (Store.Str(r, "tranno") == S(p, "tranno") || Store.Str(r, "out_trade_no") == S(p, "tranno"))
                && (S(p, "posno") == "" || Store.Str(r, "posno") == S(p, "posno")) && (S(p, "status") == "" || Store.Str(r, "status") == S(p, "status")));
            return Data(w);
        }
        #endregion

        #region card
        static JObject GetCard(JObject p)
        {
            string by = S(p, "gettype") == "" ? "cardno" : S(p, "gettype");
            JObject mem = db.Find("memcard", by, S(p, "cardno"));
            return mem == null ? Fail("无此卡号:" + S(p, "cardno")) : Data(mem);
        }

        static JObject SaveRetailBalance(JObject p)
        {
            // Each detail takes its Expenses from the member's balance (a return has negative Expenses).
            var mems = db.Rows("aspnet_members");
            var list = ((JArray)p["balancedetails"].DeepClone()).Cast<JObject>().ToList();
            var changed = new List<JObject>();
            foreach (var d in list)
            {
                JObject mem = mems.FirstOrDefault(r => Store.Str(r, "UserId") == Store.Str(d, "UserId"));
                if (mem == null) return Fail("无此卡号:" + Store.Str(d, "cardno"));
                decimal bal = (mem.Value<decimal?>("Balance") ?? 0) - (d.Value<decimal?>("Expenses") ?? 0);
                if (bal < 0) return Fail("卡" + Store.Str(d, "cardno") + "余额不足");
                Store.Set(mem, "Balance", bal);
                Store.Set(d, "Balance", bal);
                changed.Add(mem);
            }
            foreach (var d in list) Append("fenverex_balancedetails", d, "id");
            db.Write("aspnet_members", mems, changed.Distinct().ToArray());
            db.Notify("memcard");
            return Ok();
        }

        static JObject AmtOp(JObject p)
        {
            // A top-up (Income plus present amount) changes the balance at once, or waits for audit when isneedaudit is True.
            JObject d = (JObject)Store.J(S(p, "Data"));
            if (S(p, "isneedaudit") == "True") { Append("fenverex_balancedetails_unaudit", d, "id"); return Ok("id", d["id"]); }
            var mems = db.Rows("aspnet_members");
            JObject mem = mems.FirstOrDefault(r => Store.Str(r, "UserId") == Store.Str(d, "UserId"));
            if (mem == null) return Fail("无此卡号:" + Store.Str(d, "cardno"));
            decimal bal = (mem.Value<decimal?>("Balance") ?? 0) + (d.Value<decimal?>("Income") ?? 0) + (d.Value<decimal?>("presentamt") ?? 0) - (d.Value<decimal?>("Expenses") ?? 0);
            if (bal < 0) return Fail("卡" + Store.Str(d, "cardno") + "余额不足");
            Store.Set(mem, "Balance", bal);
            Store.Set(d, "Balance", bal);
            db.Write("aspnet_members", mems, mem);
            Append("fenverex_balancedetails", d, "id");
            db.Notify("memcard");
            return Ok("id", d["id"]);
        }

        #endregion

        #region wx coupons
        static JObject GetUserCouponItems(JObject p)
        {
            // usedtype 0: unused and in date; 2: expired; else all (used ones carry UsedTime).
            string now = Store.Now();
            var items = db.Rows("wx_couponitems").Where(r => p["ticketid"] != null ? Store.Str(r, "ticketid") == S(p, "ticketid") : Store.Str(r, "UserId") == S(p, "userid"))
                .Where(r => S(p, "usedtype") == "0" ? Store.Str(r, "UsedTime") == "" && Store.Str(r, "ClosingTime").CompareTo(now) >= 0
                         : S(p, "usedtype") == "2" ? Store.Str(r, "ClosingTime").CompareTo(now) < 0 : true);
            return Ok("Data", new JArray(items.Select(Store.Clean)).ToString(Formatting.None));
        }

        static JObject UpdateCouponItem(JObject p)
        {
            var rows = db.Rows("wx_couponitems");
            JObject c = rows.FirstOrDefault(r => Store.Str(r, "ticketid") == S(p, "ticketid"));
            if (c == null) return Fail("无此优惠券");
            if (Store.Str(c, "UsedTime") != "") return Fail("优惠券已使用");
            Store.Set(c, "UsedTime", Store.Now());
            Store.Set(c, "retailno", S(p, "retailno"));
            db.Write("wx_couponitems", rows, c);
            return Ok("Data", new JArray(Store.Clean(c)).ToString(Formatting.None));
        }

        static JObject GetUsedCouponCount(JObject p) => Ok("count", db.Rows("wx_couponitems").Count(r => Store.Str(r, "UserId") == S(p, "userid")
            && Store.Str(r, "CouponId") == S(p, "couponid") && Store.Str(r, "UsedTime").StartsWith(DateTime.Now.ToString("yyyy-MM-dd"))));
        #endregion

        #region helpers
        static string S(JObject o, string k) => Store.Str(o, k);
        static string B(object o) => Convert.ToBase64String(SerializeObject.SerializeO(o));
        static JObject Data(JObject row) => row == null ? Fail("无此数据") : Ok("Data", Store.Clean(row).ToString(Formatting.None));
        static JObject Fail(string msg) => new JObject { ["status"] = 0, ["msg"] = msg };

        static JObject Ok(params object[] kv)
        {
            var o = new JObject { ["status"] = 1, ["msg"] = "" };
            for (int i = 0; i + 1 < kv.Length; i += 2) o[(string)kv[i]] = kv[i + 1] == null ? null : JToken.FromObject(kv[i + 1]);
            return o;
        }

        static string Md5(string s)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }
        #endregion
    }
}
