/*
 * Holds key, merid and channel as plain string properties with no attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_SYT
    {
       public string key { set; get; }
       public string merid { set; get; }
       public string channel { set; get; }
    }
}
