namespace FenveRex.Core
{
    /// <summary>
    /// 总部站点设置（GetSet 返回），调用方未使用任何成员
    /// </summary>
    public class SiteSettings
    {
    }
}
