/*
 * Looks up and edits system parameters addressed by section and name. The lookup builds its filter
 * inline with quotes doubled, while Delete, Update and UpdateRemark bind both keys as parameters,
 * turning null into an empty string.
 */
using FenveRex.Entities;
using System.Collections.Generic;
using System;
using FenveRex.Core;
using System.Data.SQLite;
using System.Collections;
using Newtonsoft.Json;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:SysparamsDao
    /// </summary>
    public class SysParamsDao : BaseDao
    {
        public SysparamsInfo Get(string section, string name)
        {

            IList<SysparamsInfo> models = this.GetModelList<SysparamsInfo>(" section='" + (section ?? "").Replace("'", "''") + "' and name='" + (name ?? "").Replace("'", "''") + "'", "");
            if (models != null && models.Count > 0)
            {
                // When several rows match, the first one from GetModelList is returned; none gives
                // null.
                return models[0];
            }

            return null;
        }

        public bool Delete(string section,string name)
        {
            // Returns true when at least one row was removed.
            int result = DbHelper.ExecuteSql("delete from hnerp_sysparams where section=@section and name=@name",
                new SQLiteParameter[] { new SQLiteParameter("@section", section ?? ""), new SQLiteParameter("@name", name ?? "") });
            return result > 0;
        }

        public bool Update(string section,string name,string value)
        {
            // Only an existing row changes; with no match nothing is inserted and the result is
            // false.
            int result = DbHelper.ExecuteSql("update  hnerp_sysparams  set  value=@value where section=@section and name=@name",
                new SQLiteParameter[] { new SQLiteParameter("@value", value ?? ""), new SQLiteParameter("@section", section ?? ""), new SQLiteParameter("@name", name ?? "") });
            return result > 0;
        }

        public bool UpdateRemark(string section,string name, string remark)
        {
            int result = DbHelper.ExecuteSql("update  hnerp_sysparams  set  remark=@remark where section=@section and name=@name",
                new SQLiteParameter[] { new SQLiteParameter("@remark", remark ?? ""), new SQLiteParameter("@section", section ?? ""), new SQLiteParameter("@name", name ?? "") });
            return result > 0;
        }


    }
}
