namespace FenveRex.Entities
{
    /// <summary>
    /// 标识本地打印和刷卡参数
    /// </summary>
    public class LocalSetInfo
    {
        /// <summary>
        /// 设置名称
        /// </summary>
        public string setname { get; set; }
        /// <summary>
        /// 设置值
        /// </summary>
        public string setvalue { get; set; }
    }
}
