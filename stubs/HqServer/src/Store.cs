// Stand-in HQ server's data store: one JSON file per table in the data folder (an array of rows),
// read on each request and written back on each change. A changed row gets "_ts", the table's change
// counter, which is what the download's maxtime follows (rows without one count as 1).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HqServer
{
    public class Store
    {
        public readonly string Dir;
        public readonly JObject Settings;
        readonly JObject tables;
        static readonly JsonSerializerSettings js = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal };

        public Store(string dir)
        {
            Dir = dir;
            Settings = (JObject)J(File.ReadAllText(Path.Combine(dir, "hq.json")));
            tables = (JObject)J(File.ReadAllText(Path.Combine(dir, "tables.json")));
        }

        public static JToken J(string s) => JsonConvert.DeserializeObject<JToken>(s, js);

        /// <summary>tables.json: infotype -> table, key column, no column.</summary>
        public (string table, string key, string no) Meta(string infotype)
        {
            var m = tables[(infotype ?? "").ToLowerInvariant()] as JObject;
            return m == null ? ("hnerp_" + infotype.ToLowerInvariant(), null, null) : ((string)m["table"], (string)m["key"], (string)m["no"]);
        }

        public List<JObject> Rows(string table)
        {
            string f = Path.Combine(Dir, table.ToLowerInvariant() + ".json");
            return File.Exists(f) ? ((JArray)J(File.ReadAllText(f))).Cast<JObject>().ToList() : new List<JObject>();
        }

        public void Write(string table, List<JObject> rows, params JObject[] changed)
        {
            foreach (var c in changed.Where(c => c != null)) c["_ts"] = rows.Select(Ts).DefaultIfEmpty(0).Max() + 1;
            File.WriteAllText(Path.Combine(Dir, table.ToLowerInvariant() + ".json"), new JArray(rows).ToString(Formatting.Indented));
        }

        public JObject Find(string infotype, string col, string val) => Rows(Meta(infotype).table).FirstOrDefault(r => Str(r, col) == val);

        public int NextKey(List<JObject> rows, string key) => rows.Select(r => int.TryParse(Str(r, key), out int i) ? i : 0).DefaultIfEmpty(0).Max() + 1;

        /// <summary>Change notice for every store (GetNDDS hands them out).</summary>
        public void Notify(string name)
        {
            var rows = Rows("notices");
            foreach (JObject s in Rows("hnerp_stores")) rows.Add(new JObject { ["storeid"] = Str(s, "storeid"), ["name"] = name });
            Write("notices", rows);
        }

        /// <summary>Next no: catno followed by a serial of goodsset.nos digits (4 when not set).</summary>
        public string CreateNo(string infotype, string catno)
        {
            var m = Meta(infotype);
            JObject gs = Find("systemset", "setname", "goodsset");
            int width = gs == null ? 4 : ((JObject)J(Str(gs, "content"))).Value<int?>("nos") ?? 4;
            string pre = catno ?? "";
            long max = Rows(m.table).Select(r => Str(r, m.no)).Where(n => n.Length == pre.Length + width && n.StartsWith(pre))
                .Select(n => long.TryParse(n.Substring(pre.Length), out long v) ? v : 0).DefaultIfEmpty(0).Max();
            return pre + (max + 1).ToString().PadLeft(width, '0');
        }

        /// <summary>Rows matching a ConSetInfo list (dbname, conop, colvalue, datatype), as WhereStr would in SQL.</summary>
        public List<JObject> Filter(List<JObject> rows, string conlist)
        {
            var cons = string.IsNullOrEmpty(conlist) ? new List<JObject>() : ((JArray)J(conlist)).Cast<JObject>().ToList();
            return rows.Where(r => cons.All(c => Match(r, c))).ToList();
        }

        static bool Match(JObject r, JObject c)
        {
            string col = Str(c, "dbname"), op = Str(c, "conop").Trim().ToLowerInvariant(), val = Str(c, "colvalue"), type = Str(c, "datatype");
            if (col == "" || col == "params" || val == "") return true;
            col = Regex.Replace(col, @"^\w+\.(?=\w+$)", "");   // a.retailno: the table alias of the SQL it stands for
            // The format must be word characters only. A call such as to_char(x,'yyyy-mm-dd')
            // fails this match and is read as a column of that whole name, where Oracle would
            // format the date. Only mm is turned into .NET's month MM, so Oracle tokens such as
            // hh24 or mi do not carry over.
            Match f = Regex.Match(col, @"^to_char\((\w+),'(\w+)'\)$", RegexOptions.IgnoreCase);   // Oracle's to_char(date,'yyyymmdd')
            string left = f.Success ? (DateTime.TryParse(Str(r, f.Groups[1].Value), out DateTime fd) ? fd.ToString(f.Groups[2].Value.Replace("mm", "MM")) : "")
                : Get(r, col) == null && Regex.IsMatch(col, @"^\d+$") ? col : Str(r, col);
            if (op == "in" || op == "not in")
                return val.Trim('(', ')').Split(',').Select(v => v.Trim().Trim('\'')).Contains(left) == (op == "in");
            // Only % becomes a wildcard here. An underscore matches itself, unlike SQL LIKE, where
            // it stands for any one character. The match also ignores case whatever the database
            // collation would do.
            if (op == "like")
                return Regex.IsMatch(left, "^" + Regex.Escape(val.Contains("%") ? val : "%" + val + "%").Replace("%", ".*") + "$", RegexOptions.IgnoreCase);
            int cmp;
            if ((type == "int" || type == "dec") && decimal.TryParse(left, out decimal a) && decimal.TryParse(val, out decimal b)) cmp = a.CompareTo(b);
            else if (type.StartsWith("date") && DateTime.TryParse(left, out DateTime d1) && DateTime.TryParse(val, out DateTime d2))
            {
                if (type == "date") { d1 = d1.Date; if (op == "<" || op == "<=") { d2 = d2.Date.AddDays(1); op = "<"; } }
                cmp = d1.CompareTo(d2);
            }
            else cmp = string.CompareOrdinal(left, val);
            switch (op)
            {
                case "=": return cmp == 0;
                case "<>": case "!=": return cmp != 0;
                case ">": return cmp > 0;
                case ">=": return cmp >= 0;
                case "<": return cmp < 0;
                case "<=": return cmp <= 0;
                default: return true;
            }
        }

        /// <summary>Rows as a DataTable; each column typed from its values (int/long, decimal, bool, DateTime for "yyyy-MM-ddTHH:mm:ss" text, else string).</summary>
        public static DataTable ToTable(string name, IList<JObject> rows, IList<JObject> colRows = null)
        {
            var dt = new DataTable(name);
            var cols = (colRows ?? rows).SelectMany(r => r.Properties().Select(p => p.Name)).Where(n => !n.StartsWith("_")).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            foreach (string c in cols)
            {
                var vals = rows.Select(r => Get(r, c)).Where(v => v != null && v.Type != JTokenType.Null).ToList();
                Type t = typeof(string);
                if (vals.Count > 0 && vals.All(v => v.Type == JTokenType.Integer)) t = vals.Any(v => Math.Abs((decimal)v) > int.MaxValue) ? typeof(long) : typeof(int);
                else if (vals.Count > 0 && vals.All(v => v.Type == JTokenType.Integer || v.Type == JTokenType.Float)) t = typeof(decimal);
                else if (vals.Count > 0 && vals.All(v => v.Type == JTokenType.Boolean)) t = typeof(bool);
                else if (vals.Count > 0 && vals.All(v => v.Type == JTokenType.String && Regex.IsMatch((string)v, @"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d"))) t = typeof(DateTime);
                dt.Columns.Add(c, t);
            }
            foreach (var r in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                {
                    JToken v = Get(r, c.ColumnName);
                    dr[c] = v == null || v.Type == JTokenType.Null ? DBNull.Value
                        : c.DataType == typeof(string) ? Str(r, c.ColumnName)
                        : c.DataType == typeof(DateTime) ? DateTime.Parse((string)v, CultureInfo.InvariantCulture) : v.ToObject(c.DataType);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        public static long Ts(JObject r) => r.Value<long?>("_ts") ?? 1;
        public static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        public static JToken Get(JObject o, string k) => k == null ? null : o.GetValue(k, StringComparison.OrdinalIgnoreCase);

        public static string Str(JObject o, string k)
        {
            JToken t = o == null ? null : Get(o, k);
            if (t == null || t.Type == JTokenType.Null) return "";
            return t is JValue v ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : t.ToString(Formatting.None);
        }

        public static void Set(JObject o, string k, object v)
        {
            JToken t = v == null ? JValue.CreateNull() : v as JToken ?? JToken.FromObject(v);
            JProperty p = o.Properties().FirstOrDefault(x => string.Equals(x.Name, k, StringComparison.OrdinalIgnoreCase));
            if (p != null) p.Value = t; else o[k] = t;
        }

        /// <summary>A copy without the store's own fields (_ts).</summary>
        public static JObject Clean(JObject r)
        {
            var c = (JObject)r.DeepClone();
            foreach (var p in c.Properties().Where(p => p.Name.StartsWith("_")).ToList()) p.Remove();
            return c;
        }
    }
}
