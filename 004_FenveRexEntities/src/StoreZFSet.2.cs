/*
 * Holds one set of channel choices and per-channel settings objects: three int or bool values,
 * three EnumChannel properties and fourteen settings properties, each of its own Channel_ class.
 * None of its members carries the TableName or FieldType attributes that the other classes here
 * use.
 */
namespace FenveRex.Entities
{
    public class StoreZFSet
    {
        public int payproxy { set; get; }
        public int isWzfMsg { set; get; }
        public bool isDirect { set; get; }

        /// <summary>
        /// The three EnumChannel values are set independently. Nothing in this class keeps them
        /// consistent with which of the settings objects below are filled.
        /// </summary>
        public EnumChannel channel_zfb { set; get; }
        public EnumChannel channel_wx { set; get; }
        public EnumChannel channel_bank { set; get; }

        //扫呗
        public Channel_SaoBei saobei { set; get; }
        //联拓富
        public Channel_LTF ltf { set; get; }
        //泰隆
        public Channel_TaiLong tailong { set; get; }
        //长满方
        public Channel_CMF cmf { set; get; }
        //索意通
        public Channel_SYT syt { set; get; }
        //随行付
        public Channel_SXF sxf { set; get; }
        //银之付
        public Channel_YZF yzf { set; get; }
        //建设银行
        public Channel_jsyh jsyh { set; get; }
        //兴业银行
        public Channel_xyyh xyyh { set; get; }
        //工商银行
        public Channel_gsyh gsyh { set; get; }
        //威富通
        public Channel_WFT wft { set; get; }
        //银联
        public Channel_YL yl { set; get; }
        //拉卡拉
        public Channel_LKL lkl { set; get; }
        //传是
        public Channel_ChuanShi chuanshi { set; get; }

    }
}
