/*
 * Reads and writes named settings grouped by section through one shared SysParamsDao. UpdateParmas
 * inserts a record with shopid 0 when the pair is absent and otherwise updates its value.
 * GetParams returns an empty string for a missing pair.
 */
using FenveRex.Core;
using FenveRex.Entities;
using ZaldaLin.DataAccess;
using FenveRex.SQLiteDao;

namespace ZaldaLin.Server
{
    public class SysParamsHelper
    {
        private static SysParamsDao sysDao = new SysParamsDao();

        public static void UpdateParmas(string section, string name, string value)
        {
            SysparamsInfo model = sysDao.Get(section, name);
            if (model == null)
            {
                model = new SysparamsInfo
                {
                    shopid = 0,
                    section = section,
                    name = name,
                    value = value
                };
                sysDao.Add(model);
                return;
            }
            model.value = value;
            sysDao.Update(section, name, value);
        }

        public static string GetParams(string section, string name)
        {
            SysparamsInfo model = sysDao.Get(section, name);
            if (model == null)
            {
                return "";
            }
            return model.value;
        }

    }
}
