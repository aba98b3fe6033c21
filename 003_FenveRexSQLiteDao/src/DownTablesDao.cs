using System.Data.SQLite;
using FenveRex.Core;
using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// Keeps each synced table's download mark in hnerp_downtables, keyed by tname.
    /// </summary>
    public class DownTablesDao : BaseDao
    {
        /// <summary>
        /// Only updates an existing row. Returns false when no row has this tname; no row is
        /// inserted.
        /// </summary>
        public bool UpdateMaxtime(string tname, long maxtime)
        {
            string sql = "update hnerp_downtables set maxtime=" + maxtime + " where tname='" + Esc(tname) + "'";
            return DbHelper.ExecuteSql(sql) > 0;
        }

        public bool Exist(string tname)
        {
            string sql = "select count(*) from hnerp_downtables where tname='" + Esc(tname) + "'";
            int count=DbHelper.GetSingle(sql).ToInt();
            return count > 0;

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="tname"></param>
        public void Del(string tname)
        {
            var sql = "delete from hnerp_downtables where tname='" + Esc(tname) + "'";
            DbHelper.ExecuteSql(sql);
        }

        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
