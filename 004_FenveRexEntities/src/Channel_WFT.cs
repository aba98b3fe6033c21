/*
 * Holds bank, mch_id and key as three plain strings, with their meanings given by the inline
 * comments.
 */
namespace FenveRex.Entities
{
   public class Channel_WFT
    {
       public string bank {set;get;}//银行名
       public string mch_id { set; get; }//商户号
       public string key { set; get; }//密钥
    }
}
