/*
 * Holds two plain strings whose meanings are given by the inline comments.
 */
namespace FenveRex.Entities
{
   public class Channel_YL
    {
       public string mno {set;get;}//商户号
       public string terminalno { set; get; }//终端号
    }
}
