/*
 * Fetches the rights row for an operator id and substitutes an empty RightsInfo when none exists,
 * so this Get does not return null.
 */
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class RightsDao:BaseDao
    {
        public new RightsInfo Get(int opid) 
        {
            RightsInfo info = base.Get<RightsInfo>(opid);

            if (info == null)
            {
                return new RightsInfo();
            }
            else
            {
                return info;
            }
                                  
        }
    }
}
