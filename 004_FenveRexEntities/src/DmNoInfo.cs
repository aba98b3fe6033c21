/*
 * Pairs a string no with an enddate that is kept as a string rather than a DateTime.
 */
namespace FenveRex.Entities
{
    public class DmNoInfo
    {
        public string no { set; get; }
        public string enddate { set; get; }
    }
}
