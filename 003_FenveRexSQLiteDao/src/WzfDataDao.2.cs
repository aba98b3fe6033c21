/*
 * Inserts a WzfDataInfo through the base Add and returns GetId for hnerp_wzfdata.
 */
using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:WzfDataDao
    /// </summary>
    public class WzfDataDao : BaseDao
    {
        public int Add(WzfDataInfo m)
        {
            base.Add(m);
            return this.GetId("hnerp_wzfdata");
        }
    }
}
