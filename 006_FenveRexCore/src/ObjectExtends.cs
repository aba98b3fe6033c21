/*
 * Extension methods that coerce loosely typed values, such as DataRow cells or text, into strings,
 * numbers, booleans and dates, plus GBK byte-width helpers for fixed-width text. The conversions
 * first pass through ToNullString, so null and DBNull become an empty string and end up as the
 * type's default.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace FenveRex.Core
{
    /// <summary>
    /// 常用类型转换扩展方法，转换失败时返回默认值
    /// </summary>
    public static class ObjectExtends
    {
        /// <summary>
        /// null/DBNull 返回 ""，其它返回 ToString()
        /// </summary>
        public static string ToNullString(this object obj)
        {
            if (obj == null || obj == DBNull.Value) return "";
            return obj.ToString();
        }

        public static int ToInt(this object obj)
        {
            string s = ToNullString(obj).Trim();
            int i;
            if (int.TryParse(s, out i)) return i;
            decimal d;
            // Fallback for text that int.TryParse rejects, such as "12.7" or "1e3": it is parsed
            // as an invariant decimal and truncated toward zero, so "12.7" gives 12 and "-3.9"
            // gives -3; values out of int range give 0.
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d >= int.MinValue && d <= int.MaxValue) return (int)d;
            return 0;
        }

        public static long ToLong(this object obj)
        {
            string s = ToNullString(obj).Trim();
            long l;
            if (long.TryParse(s, out l)) return l;
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d >= long.MinValue && d <= long.MaxValue) return (long)d;
            return 0;
        }

        public static decimal ToDecimal(this object obj)
        {
            if (obj is decimal) return (decimal)obj;
            if (obj is double || obj is float)
            {
                // Convert.ToDecimal throws for NaN, infinity or values beyond decimal's range;
                // those give 0.
                try { return Convert.ToDecimal(obj); } catch { return 0; }
            }
            decimal d;
            // NumberStyles.Any admits thousands separators, so "1,5" parses as 15 rather than 1.5.
            if (decimal.TryParse(ToNullString(obj).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
            return 0;
        }

        /// <summary>
        /// "1"、"true"（不区分大小写）为 true，其它为 false
        /// </summary>
        public static bool ToBool(this object obj)
        {
            string s = ToNullString(obj).Trim();
            if (s == "1") return true;
            bool b;
            return bool.TryParse(s, out b) && b;
        }

        /// <summary>
        /// 不能转换为日期时返回 null
        /// </summary>
        public static DateTime? ToDateTime(this object obj)
        {
            if (obj is DateTime) return (DateTime)obj;
            DateTime dt;
            if (DateTime.TryParse(ToNullString(obj).Trim(), out dt)) return dt;
            return null;
        }

        /// <summary>
        /// 按数值格式输出，如 F2ToString(12.5, "f2") 得 "12.50"
        /// </summary>
        public static string F2ToString(this object obj, string fmt)
        {
            // "abc" with "f2" gives "0.00", since ToDecimal falls back to zero.
            return ToDecimal(obj).ToString(fmt);
        }

        private static Encoding gbk;
        private static Encoding GBK
        {
            get
            {
                if (gbk == null) gbk = Encoding.GetEncoding(936);
                return gbk;
            }
        }

        /// <summary>
        /// 按 GBK 字节数截取（汉字占2字节），不截断半个汉字，不补位
        /// </summary>
        public static string SubStringHZ(this string str, int nBytes)
        {
            if (string.IsNullOrEmpty(str)) return "";
            int len = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Example: "ab中文" with nBytes 5 takes a (1 byte), b (2 in all) and 中 (4 in all); 文
                // would make 6, so "ab中" is returned.
                int n = GBK.GetByteCount(str.Substring(i, 1));
                if (len + n > nBytes) return str.Substring(0, i);
                len += n;
            }
            return str;
        }

        /// <summary>
        /// 定长输出：按 GBK 字节截取到 width，不足右补空格
        /// </summary>
        public static string StringFormat(this string str, int width)
        {
            string s = SubStringHZ(str, width);
            // Pads by bytes, not chars: "ab中文" at width 5 keeps "ab中" (4 bytes) and adds one
            // space. A negative width makes the string constructor throw.
            return s + new string(' ', width - GBK.GetByteCount(s));
        }

        /// <summary>
        /// 是否为数值
        /// </summary>
        public static bool IsDecimal(this string str)
        {
            decimal d;
            // Number without AllowThousands: white space, signs and one '.' are accepted, but
            // commas and exponents are not, so "1,000" and "1e3" give false.
            return decimal.TryParse(str, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d);
        }

        public static bool IsNullOrEmpty(this DataTable dt)
        {
            return dt == null || dt.Rows.Count == 0;
        }
    }
}
