/*
 * Holds appid, secret and poi_id as plain strings with no table or field attributes.
 */
namespace FenveRex.Entities.dy
{
   public class dySetInfo
   {
       public string appid { set; get; }
       public string secret { set; get; }
       public string poi_id { set; get; }
   }
}
