/*
 * Holds one string property, merchNo, with no table or field attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_TaiLong
    {
       public string merchNo {set;get;}
    }
}
