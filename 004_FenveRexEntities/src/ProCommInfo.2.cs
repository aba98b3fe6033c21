namespace FenveRex.Entities
{
    /// <summary>
    /// 仓储通用对象
    /// </summary>
    public class ProCommInfo
    {
        /// <summary>
        /// 请求类型
        /// </summary>
        public string reqtype { set; get; }
        /// <summary>
        /// 请求报文
        /// </summary>
        public string content { set; get; }
    }
}
