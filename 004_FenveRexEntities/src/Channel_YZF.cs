/*
 * Holds merchantNo and terminalCode as plain string properties with no attributes.
 */
namespace FenveRex.Entities
{
    public class Channel_YZF
    {
       public string merchantNo {set;get;}
       public string terminalCode { set; get; }
    }
}
