/*
 * A plain record of two strings and an int ord, with no table or field attributes.
 */
namespace FenveRex.Entities
{
    public class RecentFuncInfo
    {
        /// <summary>
        /// 功能
        /// </summary>
        public string fname { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string ftype { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        public int ord { get; set; }
    }
}
