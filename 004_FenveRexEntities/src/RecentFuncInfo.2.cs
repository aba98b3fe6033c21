namespace FenveRex.Entities
{
    /// <summary>
    /// Plain record with no table mapping; ord is an int, so records can be ordered by it.
    /// </summary>
    public class RecentFuncInfo
    {
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string fname { get; set; }
        /// <summary>
        /// 菜单类型
        /// </summary>
        public string ftype { get; set; }
        /// <summary>
        /// 菜单顺序
        /// </summary>
        public int ord { get; set; }
    }
}
