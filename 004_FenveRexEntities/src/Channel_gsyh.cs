/*
 * Holds one string property, mer_id, with no table or field attributes.
 */
namespace FenveRex.Entities
{
    public class Channel_gsyh
    {
       public string mer_id {set;get;}
    }
}
