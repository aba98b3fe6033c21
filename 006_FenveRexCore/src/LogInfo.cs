namespace FenveRex.Core
{
    /// <summary>
    /// Plain data holder; properties are null until set, nothing validates them.
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// 日志内容
        /// </summary>
        public string content { get; set; }
    }
}
