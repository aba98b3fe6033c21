/*
 * Holds mch_id and terminal_id as plain string properties with no attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_xyyh
    {
       public string mch_id { set; get; }
       public string terminal_id { set; get; }
    }
}
