/*
 * Reads and replaces saved queries in sys_query, keyed by qname, quoting names inline for the
 * count and binding them as parameters for the replacement batch.
 */
using FenveRex.Core;
using FenveRex.Entities;
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;

namespace FenveRex.SQLiteDao
{
    public class QueryDao : BaseDao
    {
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool Exists(QueryInfo g)
        {
            // Single quotes are doubled, so a name like a'b becomes a''b inside the literal.
            string sql = string.Format("select count(*) from sys_query where qname='{0}' ", (g.qname ?? "").Replace("'", "''"));
            return DbHelper.GetSingle(sql).ToInt() > 0;
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="list"></param>
        public void DownLoadd(IList<QueryInfo> list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            
            if (!new BaseDao().TableExist("sys_query"))
            {
                return;
            }

            List<SQLiteCommand> cmdList = new List<SQLiteCommand>();

            // Each item adds a delete then an insert, all run in one transaction; if two items
            // share a qname, the later pair deletes the earlier insert, so the last one wins.
            foreach (QueryInfo m in list)
            {
                //删除旧的
                SQLiteCommand cmd0 = new SQLiteCommand("delete from sys_query where qname=@qname");
                cmd0.Parameters.AddWithValue("@qname", m.qname ?? "");
                cmdList.Add(cmd0);

                //新加
                SQLiteCommand cmd1 = GetInsertCmd(m);
                cmdList.Add(cmd1);
            }
            DbHelper.ExecuteSqlTran(cmdList);
        }
    }
}
