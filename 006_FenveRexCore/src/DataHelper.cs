/*
 * Maps DataTable rows to objects by column name, and reads XML written by DataTable or
 * DataSet.WriteXml back into a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace FenveRex.Core
{
    public class DataHelper
    {
        /// <summary>
        /// DataTable 转实体列表：按列名（不区分大小写）给同名可写属性赋值，
        /// 空值或转换不了的值保持属性默认值
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt) where T : new()
        {
            var list = new List<T>();
            if (dt == null) return list;
            // Column-to-property pairs are resolved once rather than per row; unmatched columns
            // and read-only properties are ignored.
            var props = new List<KeyValuePair<DataColumn, PropertyInfo>>();
            foreach (DataColumn col in dt.Columns)
            {
                PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite) props.Add(new KeyValuePair<DataColumn, PropertyInfo>(col, p));
            }
            foreach (DataRow row in dt.Rows)
            {
                T m = new T();
                foreach (var kv in props)
                {
                    object v = row[kv.Key];
                    // Null cells leave the property at the value set by new T().
                    if (v == null || v == DBNull.Value) continue;
                    // Any conversion or setter error is swallowed: that property keeps its value
                    // and the row is still added.
                    try
                    {
                        kv.Value.SetValue(m, ChangeType(v, kv.Value.PropertyType), null);
                    }
                    catch
                    {
                    }
                }
                list.Add(m);
            }
            return list;
        }

        private static object ChangeType(object v, Type t)
        {
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            // A value already of the target type is returned as is; e.g. an int cell goes into an
            // int? property unchanged.
            if (u.IsInstanceOfType(v)) return v;
            if (u == typeof(string)) return v.ToNullString();
            if (u == typeof(int)) return v.ToInt();
            if (u == typeof(long)) return v.ToLong();
            if (u == typeof(decimal)) return v.ToDecimal();
            if (u == typeof(bool)) return v.ToBool();
            if (u == typeof(DateTime))
            {
                DateTime? d = v.ToDateTime();
                // An unparseable date throws, and the caller's catch leaves the property at its
                // default.
                if (d == null) throw new FormatException();
                return d.Value;
            }
            // Strings are parsed by name ignoring case, e.g. "keyfield" gives FieldType.KeyField;
            // other values go through ToInt.
            if (u.IsEnum) return v is string ? Enum.Parse(u, (string)v, true) : Enum.ToObject(u, v.ToInt());
            if (u == typeof(Guid)) return new Guid(v.ToNullString());
            // Any other type falls back to Convert.ChangeType with the invariant culture.
            return Convert.ChangeType(v, u, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 读取 DataTable.WriteXml / DataSet.WriteXml 写出的 xml 文件（有无架构均可），返回第一个表；无表时返回 null
        /// </summary>
        public static DataTable DataTableFromFile(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            if (ds.Tables.Count == 0) return null;
            DataTable dt = ds.Tables[0];
            // A DataTable can belong to only one DataSet, so it is removed before being returned
            // on its own.
            ds.Tables.Remove(dt);
            return dt;
        }
    }
}
