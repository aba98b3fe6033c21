using System.Collections.Generic;

namespace FenveRex.Entities
{
    /// <summary>
    /// 权限详细信息
    /// </summary>
    public class RightsDetailInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RightsDetailInfo()
        {
            // The lists start empty and not null, so an object built here can be enumerated at
            // once. Deserializing explicit JSON nulls can still set them back to null.
            this.deptrights = new List<int>();
            this.storerights = new List<int>();
            this.funcList = new List<FuncRigthsInfo>();
            // discount, ratio and costprice default to 1 when the JSON leaves them out. For
            // costprice, 1 means the retail price and the member price are both printed.
            this.discount = 1;
            this.ratio = 1;
            this.costprice = 1;
        }
        /// <summary>
        /// 功能列表
        /// </summary>
        public List<FuncRigthsInfo> funcList { get; set; }
        /// <summary>
        /// 经营部门权限
        /// </summary>
        public List<int> deptrights { set; get; }

        /// <summary>
        /// storerights has no comment of its own; it holds int ids like deptrights.
        /// </summary>
        public List<int> storerights { get; set; }
        /// <summary>
        /// 操作员折扣
        /// </summary>
        public decimal discount { set; get; }
        /// <summary>
        /// 成本加成比例
        /// </summary>
        public decimal ratio { set; get; }
        /// <summary>
        /// 打印价格设置 0只打印零售价 1零售价和会员价
        /// </summary>
        public int costprice { set; get; }
    }
}
