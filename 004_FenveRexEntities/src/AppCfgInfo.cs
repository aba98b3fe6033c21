/*
 * Carries application settings as plain properties with no table or field attributes. Some yes/no
 * values, such as isprint and isneedauth, are strings, while roundOnlyRmb and isWeightBar are
 * bools.
 */
namespace FenveRex.Entities
{
   public class AppCfgInfo
    {
       public string isprint { set; get; }
       public int paperwidth { set; get; }
       public int seps { set; get; }
       public string title { set; get; }
       public string subtitle { set; get; }
       public string bot1 { set; get; }
       public string bot2 { set; get; }
       public string bot3 { set; get; }
       public string isneedauth { set; get; }
       public string authno { set; get; }
       public int round { set; get; }
       public bool roundOnlyRmb { set; get; }
       public bool isWeightBar { set; get; }
    }
}
