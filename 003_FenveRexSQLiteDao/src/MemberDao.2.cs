/*
 * Declares MemberDao as a BaseDao subclass with no members of its own.
 */
namespace FenveRex.SQLiteDao
{
    public class MemberDao : BaseDao
    {
    }
}
