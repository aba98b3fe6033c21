using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:OperatorDao
    /// </summary>
    public class OperatorDao :BaseDao {

    }//end
}
