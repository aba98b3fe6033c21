using System.Data;
using System.Data.SQLite;
using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:sys_ddlbcols
    /// </summary>
    public class DdlbColsDao : BaseDao
    {
        /// <summary>
        /// 按表名、列名、值取下拉项，没有时返回null
        /// </summary>
        public DdlbColsInfo Get(string tname, string colname, string colvalue)
        {
            string sql = "select * from sys_ddlbcols where tname=@tname and colname=@colname and colvalue=@colvalue";
            using (IDataReader dr = DbHelper.ExecuteReader(sql, new SQLiteParameter("@tname", tname),
                new SQLiteParameter("@colname", colname), new SQLiteParameter("@colvalue", colvalue)))
            {
                return dr.Read() ? GetModelByDataReader<DdlbColsInfo>(dr) : null;
            }
        }
    }
}
