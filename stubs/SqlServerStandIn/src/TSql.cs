// Stand-in for SQL Server (see Program.cs): the T-SQL of the DataTools queries turned into SQLite.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TSql
    {
        public static string ToSQLite(string sql)
        {
            // select top N ... -> select ... limit N
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success) sql = "select " + sql.Substring(top.Length) + " limit " + top.Groups[1].Value;
            // the system catalog
            sql = Regex.Replace(sql, @"\bsysobjects\b", "sqlite_master", RegexOptions.IgnoreCase);
            // + beside a string literal joins strings
            sql = Regex.Replace(sql, @"\s*\+\s*(?=')|(?<=')\s*\+\s*", " || ");
            return Aliases(sql);
        }

        // alias=expr in the outer select list -> expr as alias
        static string Aliases(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*select\s+", RegexOptions.IgnoreCase);
            if (!m.Success) return sql;
            var items = new List<string>();
            int depth = 0, start = m.Length;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (depth == 0 && (c == ',' || Regex.IsMatch(sql.Substring(i), @"^\sfrom\s", RegexOptions.IgnoreCase)))
                {
                    items.Add(sql.Substring(start, i - start));
                    start = i + 1;
                    if (c != ',')
                        return m.Value + string.Join(",", items.Select(x => Regex.Replace(x, @"^\s*([A-Za-z_]\w*)\s*=\s*(.+)$", "$2 as $1", RegexOptions.Singleline))) + sql.Substring(i);
                }
            }
            return sql;
        }

        /// <summary>ISNUMERIC(x): 1 when x reads as a number, else 0.</summary>
        [SQLiteFunction(Name = "isnumeric", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class IsNumeric : SQLiteFunction
        {
            public override object Invoke(object[] args) =>
                args[0] is DBNull ? 0 : decimal.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out _) ? 1 : 0;
        }
    }
}
