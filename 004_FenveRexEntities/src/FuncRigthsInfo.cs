/*
 * Pairs a func string with an rdetail string, both plain properties with no attributes.
 */
namespace FenveRex.Entities
{
    public class FuncRigthsInfo
    {
        public string func { set; get; }
        public string rdetail { set; get; }
    }
}
