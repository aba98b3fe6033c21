using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:RightsDao
    /// </summary>
    public class RightsDao :BaseDao {
        /// <summary>
        /// 得到权限对象
        /// </summary>
        /// <param name="opid"></param>
        /// <returns></returns>
        public RightsInfo Get(int opid) {
            // A missing rights row gives an empty RightsInfo, never null, so callers need no null
            // check.
            RightsInfo m = this.Get<RightsInfo>((long)opid);
            if (m == null)
            {
                return new RightsInfo();
            }
            return m;
        }
    }//end
}
