/*
 * Holds one string property, mch_id, with no table or field attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_ChuanShi
    {
       public string mch_id { set; get; }
    }
}
