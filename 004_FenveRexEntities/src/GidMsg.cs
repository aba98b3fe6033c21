/*
 * Pairs an int gid with a string msg, with no table or field attributes.
 */
namespace FenveRex.Entities
{
    public class GidMsg
    {
        public int gid { set; get; }
        public string msg { set; get; }
    }
}
