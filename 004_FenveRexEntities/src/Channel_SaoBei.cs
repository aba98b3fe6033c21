/*
 * Holds access_token, merchant_no and terminal_id as plain strings with no attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_SaoBei
    {
       public string access_token { set; get; }
       public string merchant_no { set; get; }
       public string terminal_id { set; get; }
    }
}
