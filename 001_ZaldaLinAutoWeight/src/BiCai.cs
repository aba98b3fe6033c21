using System.Data;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Accepts the export call but sends nothing and leaves the result column untouched.
    /// </summary>
    public class BiCai : IWeight
    {
        /// <summary>
        /// 逐台下传本品牌选中的秤
        /// </summary>
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
            foreach (DataRow dr in dtweight.Rows)
            {
                if (ObjectExtends.ToInt(dr["isselected"]) != 0 && ObjectExtends.ToNullString(dr["wtype"]) == "碧彩")
                    ExportWeight(dr, dtgoods);
            }
        }

        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
        }
    }
}
