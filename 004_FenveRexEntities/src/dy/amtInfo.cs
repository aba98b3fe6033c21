/*
 * Pairs a sku string with a decimal amt, with no table or field attributes.
 */
namespace FenveRex.Entities.dy
{
   public class amtInfo
    {
       public string sku { set; get; }
       public decimal amt { set; get; }
    }
}
