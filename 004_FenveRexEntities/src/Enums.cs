namespace FenveRex.Entities
{
    /// <summary>
    /// POS操作类型 (PosLogInfo.optype)
    /// </summary>
    public enum EnumOpType
    {
        CusGet,
        Payment,//付款
        OpenCashDrawer,//开钱箱
        DelGoods,//删除商品
        Discount,//折扣
        DelOrder,//整单取消
        MoDis,//折让
        查看流水小票
    }

    /// <summary>
    /// 零售促销类型 (RetailInfo.disflag); 1 marks a promotion (DM) line.
    /// </summary>
    public enum ERetailDmType
    {
        Marketing = 1,//促销
        AutoPromot = 2,
        SingleDis = 3,
        RetailDis = 4,
        OrderDis = 5,
        Coupons = 6,
        ClassDis = 7,//时尚会员价
        CsPoints = 8,
        EveryOne = 9
    }

    /// <summary>
    /// 支付通道: one per channel settings object in StoreZFSet, named as its property.
    /// </summary>
    public enum EnumChannel
    {
        saobei,
        ltf,
        tailong,
        cmf,
        syt,
        sxf,
        yzf,
        jsyh,
        xyyh,
        gsyh,
        wft,
        yl,
        lkl,
        chuanshi,
        ybzf,
        yt,
        bcf
    }

    /// <summary>
    /// 要货类型 (ReqInfo.reqtype): stored as its number; no names are used.
    /// </summary>
    public enum EnumReqType
    {
    }

    /// <summary>
    /// 商户类型 (ShopInfo.shoptype): stored as its number; no names are used.
    /// </summary>
    public enum EnumShopType
    {
    }

    /// <summary>
    /// 门店类型 (StoreInfo.storetype): stored as its number; no names are used.
    /// </summary>
    public enum EnumStoreTypes
    {
    }

    /// <summary>
    /// 在线支付方式 (OnLinePaymentEnumHelper): no names are used.
    /// </summary>
    public enum OnLinePayment
    {
    }

    /// <summary>
    /// 按日期调价积分 (CardSetInfo.datePoints)
    /// </summary>
    public class DatePointsInfo
    {
    }

    public class Channel_YT
    {
    }

    public class Channel_BCF
    {
    }
}
