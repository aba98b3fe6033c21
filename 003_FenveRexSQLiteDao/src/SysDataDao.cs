/*
 * Stores named data rows in sys_sysdata. Save replaces any row with the same dataname by deleting
 * it and then calling Add, and returns true whatever the two steps affected; Get reads one row by
 * name through the base Get.
 */
using System;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class SysDataDao:BaseDao
    {
        public bool Save(SysDataInfo m)
        {
            string strSql = "delete from sys_sysdata where dataname='" + (m.dataname ?? "").Replace("'", "''") + "'";
            DbHelper.ExecuteSql(strSql);
            Add(m);
            return true;
        }

        public SysDataInfo Get(string name)
        {
            return Get<SysDataInfo>(name);
        }
    }
}
