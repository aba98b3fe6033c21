/*
 * Replaces the whole hnerp_adjustdetail table with the given list: one delete of every row, then
 * an insert per item, all handed together to DbHelper.ExecuteSqlTran.
 */
using FenveRex.Entities;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace FenveRex.SQLiteDao
{
    public class AdjustDetailDao:BaseDao
    {

        public override void BatchUpdate<T>(IList<T> list)
        {

            List<SQLiteCommand> cmds = new List<SQLiteCommand>();

            SQLiteCommand delcmd = new SQLiteCommand("delete from hnerp_adjustdetail");

            cmds.Add(delcmd);
            //批量处理
            foreach (var r in list)
            {
                cmds.Add(GetInsertCmd(r));
            }

          
            DbHelper.ExecuteSqlTran(cmds);
        }
    }
}
