/*
 * Holds the inputs for issuing a batch of member cards: the number layout (start number, prefix,
 * suffix, total length), validity dates kept as strings, grade, discount, opening amount, count
 * and skip rules.
 */
using System.Web;
namespace FenveRex.Entities.Members
{
   public class BatchCardInfo
    {
       public string startno { get; set; }
       public string sdate { get; set; }
       public string edate { get; set; }
       /// <summary>
       /// Nothing in the class ties cardlen to the combined length of prestr, startno and sufstr.
       /// </summary>
       public int cardlen { get; set; }

       public string prestr { get; set; }
       public string sufstr { get; set; }
       public int gradeid  { get; set; }
       public decimal discount { get; set; }
       public string  name { get; set; }
       public decimal initamt { get; set; }
       public int count { get; set; }
       public string patch { get; set; }
       /// <summary>
       /// 注意!! distype in (0,1)表示跳号规则 distype in (2,3) 表示直接排除不使用的号码
       /// </summary>
       public string skipnos { get; set; }

       /// <summary>
       /// (0-首字母-previrity后skiplen位跳号,1-尾部previrity后skiplen位跳号 2-生成号码的前previrity后skiplen直接跳号,3-生成号码的后previrity后skiplen直接跳号)
       /// </summary>
       public int distype { get; set; }
       
    }
}
