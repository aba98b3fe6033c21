using System;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;
namespace FenveRex.SQLiteDao
{
    /// <summary>
	/// 数据:downtables
	/// </summary>
	public class DownTablesDao : BaseDao
    {
        public bool UpdateMaxtime(string tname, long maxtime)
        {
            // Returns false when no row exists for tname; no row is inserted.
            string sql = "update hnerp_downtables set maxtime=" + maxtime.ToString() + " where tname='"+SqlText.Escape(tname)+"'";
            return DbHelper.ExecuteSql(sql) > 0;
        }

        public bool Exist(string tname)
        {
            string sql = "select count(*) from hnerp_downtables where tname='" + SqlText.Escape(tname) + "'";
            return ObjectExtends.ToInt(DbHelper.GetSingle(sql)) > 0;
        }
        public void Del(string tname)
        {
            string sql = "delete from hnerp_downtables where tname='" + SqlText.Escape(tname) + "'";
            DbHelper.ExecuteSql(sql);
        }
    }

    /// <summary>
    /// SQL 字符串文本转义
    /// </summary>
    internal static class SqlText
    {
        internal static string Escape(string value)
        {
            // Single quotes are doubled, e.g. O'Neil becomes O''Neil. Null stays null, and
            // concatenating null into quotes gives ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
