/*
 * Add inserts through the base Add and then returns GetId for hnerp_wzfdata.
 */
using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    public class WzfDataDao : BaseDao
    {
        public int Add(WzfDataInfo m)
        {
             base.Add(m); 
             return GetId("hnerp_wzfdata");
        }
    }
}
