/*
 * Declares no members; all behaviour is inherited from BaseDao.
 */
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class OperatorDao : BaseDao
    {
    }
}
