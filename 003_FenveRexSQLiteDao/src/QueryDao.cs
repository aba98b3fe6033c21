/*
 * Maintains sys_query rows identified by qname. Exists counts the rows with a given qname, and
 * DownLoadd replaces each incoming query by deleting any row with its qname and inserting the new
 * one, sending all the commands together in one ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class QueryDao : BaseDao
    {
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool Exists(QueryInfo g)
        {
            string strSql = string.Format("select count(*) from sys_query where qname='{0}' ", (g.qname ?? "").Replace("'", "''"));
            return DbHelper.GetSingle(strSql).ToInt() > 0;

        }

        /// <summary>
        /// 下传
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
            List<SQLiteCommand> arrCmd = new List<SQLiteCommand>();

            foreach (var info in list)
            {
                // The delete is queued before its insert, so a qname already present is replaced
                // rather than duplicated; if two incoming items share a qname and the commands run
                // in list order, the later one is kept.
                SQLiteCommand cmdDel = new SQLiteCommand("delete from sys_query where qname='" + (info.qname ?? "").Replace("'", "''") + "'");
                arrCmd.Add(cmdDel);

                SQLiteCommand cmdInsert = GetInsertCmd(info);
                arrCmd.Add(cmdInsert);
            }

            DbHelper.ExecuteSqlTran(arrCmd);
        }
    }
}
