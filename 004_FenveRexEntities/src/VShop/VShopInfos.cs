namespace FenveRex.Entities.VShop
{
    // 微信公众号素材/菜单/回复/红包: each is sent whole to the WX server by the WX class.

    public class WXArticleInfo
    {
    }

    public class MenuInfo
    {
    }

    public class WeiXinRedEnvelopeInfo
    {
    }

    public class NewsReplyInfo
    {
        public int MessageType { get; set; }
    }

    public class TextReplyInfo
    {
        public int MessageType { get; set; }
    }
}
