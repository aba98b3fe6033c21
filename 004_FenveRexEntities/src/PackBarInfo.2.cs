/*
 * Pairs a packbar code with a subbar code and a decimal subqty.
 */
namespace FenveRex.Entities
{
    public class PackBarInfo
    {
        public string packbar { set; get; }
        public string subbar { set; get; }
        public decimal subqty { set; get; }
    }
}
