/*
 * Reads and edits parameter rows identified by a section and a name. Get goes through GetModelList
 * for SysparamsInfo, while Delete, Update and UpdateRemark write hnerp_sysparams directly with
 * quoted literals. Null arguments are treated as empty strings and single quotes are doubled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class SysParamsDao:BaseDao
    {
        public SysparamsInfo Get(string section, string name)
        {
            IList<SysparamsInfo> arr = GetModelList<SysparamsInfo>("  section='" + (section ?? "").Replace("'", "''") + "' and name='" + (name ?? "").Replace("'", "''") + "'", "");
            if (arr != null && arr.Count > 0)
            {
                // When several rows share the section and name, only the first is returned; when
                // there is none the result is null, which ParamsHelper treats as leaving the
                // property unchanged.
                return arr[0];
            }
            return null;
        }

        public bool Delete(string section, string name)
        {
            string strSql = "delete from hnerp_sysparams where section='" + (section ?? "").Replace("'", "''") + "' and name='" + (name ?? "").Replace("'", "''") + "'";
            return DbHelper.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Update(string section, string name,string value)
        {
            // Changes existing rows only; a missing section and name pair affects no row and
            // returns false, because no row is inserted.
            string strSql = "update  hnerp_sysparams  set  value='" + (value ?? "").Replace("'", "''") + "' where section='" + (section ?? "").Replace("'", "''") + "' and name='" + (name ?? "").Replace("'", "''") + "'";
            return DbHelper.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// 保存说明
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public bool UpdateRemark(string section, string name, string remark)
        {
            // Writes only the remark, leaving value unchanged.
            string strSql = "update  hnerp_sysparams  set  remark='" + (remark ?? "").Replace("'", "''") + "' where section='" + (section ?? "").Replace("'", "''") + "' and name='" + (name ?? "").Replace("'", "''") + "'";
            return DbHelper.ExecuteSql(strSql) > 0;
        }
    }
}
