/*
 * Names the two-digit string codes for payment modes. The codes are not contiguous (00–08, 14,
 * 21–23, 88), and as const values they are copied into callers at compile time, so changing one
 * needs those callers rebuilt.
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
        public const string ModeUnionPay = "21";
        public const string ModeDCEP = "22";
        public const string ModeYZF = "23";
        public const string ModeDYQ = "14";
        public const string ModeCZ = "88";

    }
}
