namespace FenveRex.Entities
{
    /// <summary>
    /// 储值卡赠送金额
    /// </summary>
    public class PlusSet
    {
        /// <summary>
        /// Amount that must be topped up to qualify for the gift.
        /// </summary>
        public decimal amt { get; set; }//充值前要求的金额
        /// <summary>
        /// Amount given on top of the top-up.
        /// </summary>
        public decimal referamt { get; set; }//赠送的金额
        /// <summary>
        /// Number of days the gift stays valid.
        /// </summary>
        public int days { get; set; }//有效天数

    }

}
