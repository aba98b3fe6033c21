/*
 * Holds a single shopid that is typed as a string, unlike the int shopid used elsewhere.
 */
namespace FenveRex.Entities
{
   public class Channel_CMF
    {
       public string shopid {set;get;}
    }
}
