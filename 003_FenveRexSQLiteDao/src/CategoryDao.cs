/*
 * Adds nothing to BaseDao; every operation is inherited unchanged.
 */
using FenveRex.Entities;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class CategoryDao : BaseDao
    {
    }
}
