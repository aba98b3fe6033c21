/*
 * Holds merchantNo and key as plain strings with no table or field attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_LKL
    {
       public string merchantNo {set;get;}

       public string key { set; get; }
    }
}
