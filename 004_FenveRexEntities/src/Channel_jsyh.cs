/*
 * Holds three plain strings whose names are all upper case, unlike the other classes here.
 */
namespace FenveRex.Entities
{
    public class Channel_jsyh
    {
       public string MERCHANTID {set;get;}
       public string BRANCHID{set;get;}
       public string POSID{set;get;}
    }
}
