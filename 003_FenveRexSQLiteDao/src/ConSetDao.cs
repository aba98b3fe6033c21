/*
 * Maintains rows of sys_conset keyed by the pair conname and colname. Exists checks whether a pair
 * is present, and DownLoad replaces each downloaded pair by deleting and then reinserting it in
 * one ExecuteSqlTran batch.
 */
using FenveRex.Core;
using FenveRex.Entities;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace FenveRex.SQLiteDao
{
    public class ConSetDao:BaseDao
    {
        /// <summary>
        /// 是否已存在
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Exists(ConSetInfo model)
        {
            // Both names are quoted with embedded quotes doubled by the private EscapeLiteral.
            string sql = string.Format("select count(*) from sys_conset where conname='{0}' and  colname='{1}'", EscapeLiteral(model.conname), EscapeLiteral(model.colname));

            return DbHelper.GetSingle(sql).ToInt() > 0;
        }

        private static string EscapeLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 批量下载
        /// </summary>
        /// <param name="list"></param>
        public void DownLoad(IList<ConSetInfo> list)
        {
            if (list == null || list.Count == 0)
                return;
            BaseDao dao = new BaseDao();
            // When sys_conset is missing locally, the download is dropped without error.
            if (!dao.TableExist("sys_conset"))
                return;

           
            List<SQLiteCommand> cmds = new List<SQLiteCommand>();

            //批量处理
            foreach (var r in list)
            {
                // Each item's delete comes before its own insert, so a pair repeated in the list
                // ends up holding its last copy.
                var delcmd = new SQLiteCommand("delete from sys_conset where conname=@conname and  colname=@colname");
                delcmd.Parameters.AddWithValue("@conname", r.conname);
                delcmd.Parameters.AddWithValue("@colname", r.colname);

                //先删除已存在的
                cmds.Add(delcmd);
                var insertcmd = GetInsertCmd(r);
                cmds.Add(insertcmd);
            }
            DbHelper.ExecuteSqlTran(cmds);
        }
    }
}
