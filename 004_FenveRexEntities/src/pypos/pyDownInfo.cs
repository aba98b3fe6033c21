namespace FenveRex.Entities.pypos
{
    /// <summary>
    /// Records when a table was last changed for a given till. mtime is a string, not a DateTime.
    /// </summary>
    public class pyDownInfo
    {
        /// <summary>
        /// 收银机名称
        /// </summary>
        public string pyname { get; set; }
        /// <summary>
        /// 数据表名
        /// </summary>
        public string tname { get; set; }
        /// <summary>
        /// 数据修改时间
        /// </summary>
        public string mtime { get; set; }
    }
}
