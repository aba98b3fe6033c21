/*
 * Lists each payment mode as a two-character string constant. Because the codes are strings, a
 * code must keep its leading zero: "01" and "1" are different values.
 */
namespace FenveRex.Entities
{
    public class PayMode
    {
        public const string ModeLT = "00";
        public const string ModeRMB = "01";
        public const string ModeYHK = "02";
        public const string ModeZZK = "03";
        public const string ModeGWQ = "04";
        public const string ModeWX = "05";
        public const string ModeZFB = "06";
        public const string ModeYHQ = "07";
        public const string ModePoints = "08";
        /// <summary>
        /// 银联刷卡
        /// </summary>
        public const string ModeUnionPay = "21";
        public const string ModeDCEP = "22";
        /// <summary>
        /// 银联扫码
        /// </summary>
        public const string ModeYZF = "23";
        /// <summary>
        /// 抵用券
        /// </summary>
        public const string ModeDYQ = "14";
        /// <summary>
        /// The codes are not contiguous: 00 to 08, then 14, 17, 21 to 23 and 88.
        /// </summary>
        public const string ModeDY_YH = "17";

        /// <summary>
        /// 充值卡支付
        /// </summary>
        public const string ModeCZ = "88";
    }
}
