/*
 * Holds amt, change and disamt totals as decimals, with no table attributes.
 */
namespace FenveRex.Entities
{
    public class PaySumInfo
    {
        public decimal amt { get; set; }

        public decimal change { get; set; }

        public decimal disamt { get; set; }
    }
}
