/*
 * Holds key, appId and merchantCode as plain strings with no attributes.
 */
namespace FenveRex.Entities
{
    public class Channel_LTF
    {
        public string key { set; get; }
        public string appId { set; get; }
        public string merchantCode { set; get; }
    }
}
