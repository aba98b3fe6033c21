/*
 * Keeps the local hnerp_adjust table in step with downloaded data. BatchUpdate replaces every row
 * in one batch, DeleteAll empties both adjust tables, and GetMaxTime gives the adate point from
 * which the next download starts.
 */
using FenveRex.Core;
using FenveRex.Entities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace FenveRex.SQLiteDao
{
    public class AdjustDao:BaseDao
    {

        public override void BatchUpdate<T>(IList<T> list)
        {

            List<SQLiteCommand> cmds = new List<SQLiteCommand>();

            // Deletes every row, not just those matching the list, so an empty list leaves the
            // table empty; the delete runs first in the same batch as the inserts.
            SQLiteCommand delcmd = new SQLiteCommand("delete from hnerp_adjust");

            cmds.Add(delcmd);
            //批量处理
            foreach (var r in list)
            {
                cmds.Add(GetInsertCmd(r));
            }

          
            DbHelper.ExecuteSqlTran(cmds);
        }



        /// <summary>
        /// 删除所有调拨单及明细
        /// </summary>
        public void DeleteAll()
        {

            string sql = "delete from hnerp_adjust";
            DbHelper.ExecuteSql(sql);
            sql = "delete from hnerp_adjustdetail";
            DbHelper.ExecuteSql(sql);
        }


        /// <summary>
        /// 获取最大调拨日期=》此处专为获取调拨数据日期，因为调拨单修改后，可能会修改所有的明细，
        /// 如果获取最大mdate日期，会导致本地同步出错，因此改为获取最大调拨时间
        /// </summary>
        /// <returns></returns>
        public string GetMaxTime()
        {
            string sql = "select max(adate) from  hnerp_adjust";
            object obj = DbHelper.GetSingle(sql);
            if (obj == null)
            {
               // When the query yields null, a fixed early date is returned as the starting point.
               return "2000-01-01";
            }
            else
            {
                //此处往前移动5分钟
                DateTime? maxTime = obj.ToDateTime();
                // Returns five minutes before the latest adate, e.g. 10:03:00 becomes 09:58:00.
                return maxTime.Value.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss");
            }

        }



   
    }
}
