/*
 * Carries three decimal payment totals, amt, disamt and change, and computes nothing itself.
 */
namespace FenveRex.Entities
{
    public class PaySumInfo
    {
        public decimal amt { get; set; }
        public decimal disamt { get; set; }
        public decimal change { get; set; }
    }
}
