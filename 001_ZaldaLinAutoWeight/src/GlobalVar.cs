using System.Data;
using System.Windows.Forms;
using FenveRex.Entities;

namespace ZaldaLin.AutoWeight
{
    public class GlobalVar
    {
        /// <summary>
        /// 主窗口的消息框
        /// </summary>
        public static TextBox txb_msg;
        /// <summary>
        /// 电子秤设置（hnerp_weightdata 各列加 result）
        /// </summary>
        public static DataTable dtWeight;
        public static GoodsSetInfo mGoodsSet;
    }
}
