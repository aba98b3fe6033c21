namespace FenveRex.Entities.Store
{
    /// <summary>
    /// 微信消息模板, sent whole to the WX server (WX.SaveMessagetemplate).
    /// </summary>
    public class MessageTemplate
    {
    }
}
