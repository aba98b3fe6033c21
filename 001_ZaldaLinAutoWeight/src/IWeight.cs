using System.Data;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// 一个品牌的电子秤下传：dtweight 为全部秤设置，各品牌只处理本品牌的秤并写 result 列
    /// </summary>
    public interface IWeight
    {
        void ExportWeight(DataTable dtweight, DataTable dtgoods);
    }
}
