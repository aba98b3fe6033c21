/*
 * Plain holder for a referral reward setting, with no mapping attributes or logic.
 */
namespace FenveRex.Entities
{
    public class PlusSet    
    {
        public decimal amt { get; set; } //推广奖励
        public int days { get; set; } //推广天数
        public decimal referamt { get; set; } //返推荐人多少钱
    }
}
