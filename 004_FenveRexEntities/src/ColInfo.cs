/*
 * Holds four string properties, and ord and len are kept as strings rather than numbers.
 */
namespace FenveRex.Entities
{
    public class ColInfo
    {
        public string disp { set; get; }
        public string name { set; get; }
        public string ord { set; get; }
        public string len { set; get; }
    }
}
