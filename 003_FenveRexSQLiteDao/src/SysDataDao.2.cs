/*
 * Stores named SysDataInfo records, saving by replacing any row with the same dataname.
 */
using FenveRex.Entities;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:SysDataDao
    /// </summary>
    public class SysDataDao : BaseDao
    {
        public bool Save(SysDataInfo m)
        {
            string sql = "delete from sys_sysdata where dataname=@dataname";
            // The delete and the following Add run as separate calls, and Save returns true
            // whatever either affects.
            DbHelper.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@dataname", m.dataname ?? "") });
            //保存新参数
            this.Add(m);
            return true;
        }

        public SysDataInfo Get(string name)
        {
            return this.Get<SysDataInfo>(name);
        }
    }
}
