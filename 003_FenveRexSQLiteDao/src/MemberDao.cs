using FenveRex.Entities;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
	/// <summary>
	/// 数据访问类:hnerp_member
	/// </summary>
	public class MemberDao
        : BaseDao
	{
	}
}
