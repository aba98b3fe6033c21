using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 统计实体对象
    /// </summary>
    public class AccessRecordModel
    {
        /// <summary>
        /// 页面类型
        /// </summary>
        public int PageType { get; set; }

        /// <summary>
        /// 推广人编号
        /// </summary>
        public int SourceId { get; set; }

        /// <summary>
        /// 访问IP
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 活动类型
        /// </summary>
        public int ActivityType { get; set; }

        /// <summary>
        /// 访问日期
        /// </summary>
        public DateTime AccessDate { get; set; }
        /// <summary>
        /// 访问门店编号
        /// </summary>
        public int StoreId { get; set; }
    }
}
