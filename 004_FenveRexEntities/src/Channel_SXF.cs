/*
 * Holds mno, storeNum and deviceNo as plain strings with no table or field attributes.
 */
namespace FenveRex.Entities
{
   public class Channel_SXF
    {
       public string mno {set;get;}
       public string storeNum { set; get; }
       public string deviceNo { set; get; }
    }
}
