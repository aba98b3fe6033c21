/*
 * Carries a store's payment settings: a few general switches, three EnumChannel selections and one
 * settings object per channel type. It has no table or field markers and no logic, so choosing
 * among the channel objects happens wherever the selections are read.
 */
namespace FenveRex.Entities
{
    public class StoreZFSet
    {
        public int payproxy { get; set; }
        public int isWzfMsg { get; set; }
        /// <summary>
        /// isDirect is a bool while payproxy and isWzfMsg are ints, so only isDirect is limited to
        /// two values.
        /// </summary>
        public bool isDirect { get; set; }
        public EnumChannel channel_zfb { get; set; }
        public EnumChannel channel_wx { get; set; }
        public EnumChannel channel_bank { get; set; }
        public Channel_SaoBei saobei { get; set; }
        public Channel_LTF ltf { get; set; }
        public Channel_TaiLong tailong { get; set; }
        public Channel_CMF cmf { get; set; }
        public Channel_SYT syt { get; set; }
        public Channel_SXF sxf { get; set; }
        public Channel_YZF yzf { get; set; }
        public Channel_jsyh jsyh { get; set; }
        public Channel_xyyh xyyh { get; set; }
        public Channel_gsyh gsyh { get; set; }
        public Channel_WFT wft { get; set; }
        public Channel_YL yl { get; set; }
        public Channel_LKL lkl { get; set; }
        public Channel_ChuanShi chuanshi { get; set; }
        public Channel_YB ybzf { get; set; }
        public Channel_YT yt { get; set; }
        public Channel_BCF bcf { get; set; }
    }
}
