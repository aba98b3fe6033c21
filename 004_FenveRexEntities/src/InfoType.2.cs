namespace FenveRex.Entities
{
    /// <summary>
    /// String tags that select which kind of data a request works on. Values must stay unique for
    /// dispatch to be unambiguous, but InfoMemCard and InfoCard share "memcard", so the two names
    /// are interchangeable and any branch on one also catches the other. Changing a value breaks
    /// every stored or transmitted tag that uses the old text, so add new constants instead of
    /// editing existing ones. InfoStore is "stores", plural unlike its neighbours, and InfoPaymode
    /// is "retailpaymode"; the value is the contract, not the member name. InfoUnAuditBalance is
    /// "balancedetail_unaudit" and pairs with BalanceDetailInfo_UnAudit rows, while InfoBalance
    /// covers audited balance changes. The settings tags (GoodsSet, CardSet, ReceiptSet, SysSet,
    /// RetailSet, SiteSetting) have no Info prefix, but they are matched the same way, by value.
    /// All members are const, so other assemblies compile the literal text in. Changing a value
    /// here needs those assemblies rebuilt, or they keep sending the old tag.
    /// </summary>
    public class InfoType
    {
        /// <summary>
        /// 商品资料
        /// </summary>
        public const string InfoProduct = "product";
        /// <summary>
        /// 商品资料(取合格的资料)
        /// </summary>
        public const string InfoGoods = "goods";
        /// <summary>
        /// 商户商品表
        /// </summary>
        public const string InfoStoreGoods = "storegoods";
        /// <summary>
        /// 商品类别资料
        /// </summary>
        public const string InfoCategeory = "category";
        /// <summary>
        /// 供应商资料
        /// </summary>
        public const string InfoVendor = "vendor";
        /// <summary>
        /// 部门资料
        /// </summary>
        public const string InfoDept = "dept";
        /// <summary>
        /// 地区资料
        /// </summary>
        public const string InfoArea = "area";
        /// <summary>
        /// 品牌资料
        /// </summary>
        public const string InfoBrand = "brand";
        /// <summary>
        /// 商户资料
        /// </summary>
        public const string InfoShop = "shop";
        /// <summary>
        /// 门店资料
        /// </summary>
        public const string InfoStore = "stores";
        /// <summary>
        /// 客户资料
        /// </summary>
        public const string InfoCust = "cust";
        /// <summary>
        /// 功能列表
        /// </summary>
        public const string InfoFuncs = "funcs";
        /// <summary>
        /// CTR滚动下拉框列表
        /// </summary>
        public const string InfoDddwCols = "dddwcols";
        /// <summary>
        /// 静态下拉框列表
        /// </summary>
        public const string InfoDdlbCols = "ddlbcols";
        /// <summary>
        /// 商品条码库
        /// </summary>
        public const string InfoBarcodes = "barcodes";
        /// <summary>
        /// 货品价格资料
        /// </summary>
        public const string InfoCustPrice = "custprice";
        /// <summary>
        /// 供应商价格资料
        /// </summary>
        public const string InfoVendorPrice = "vendorprice";
        /// <summary>
        /// 库存信息
        /// </summary>
        public const string InfoStock = "stock";
        /// <summary>
        /// 权限
        /// </summary>
        public const string InfoRights = "rights";

        /// <summary>
        /// 会员卡信息
        /// </summary>
        public const string InfoMemCard = "memcard";

        /// <summary>
        /// 盘点信息
        /// </summary>
        public const string InfoToCheck = "tocheck";

        /// <summary>
        /// 操作员信息
        /// </summary>
        public const string InfoOperator = "operator";

        /// <summary>
        /// 单据信息
        /// </summary>
        public const string InfoReceipt = "receipt";

        /// <summary>
        /// 付款方式
        /// </summary>
        public const string InfoPaymode = "retailpaymode";

        /// <summary>
        /// 调价单
        /// </summary>
        public const string InfoAdjust = "adjust";
        /// <summary>
        /// 调价单门店
        /// </summary>
        public const string InfoAdjustStore = "adjuststore";
        /// <summary>
        /// 调价单详细
        /// </summary>
        public const string InfoAdjustDetail = "adjustdetail";

        /// <summary>
        /// 系统参数
        /// </summary>
        public const string InfoSysparams = "sysparams";

        /// <summary>
        /// 零售
        /// </summary>
        public const string InfoRetail = "retail";

        /// <summary>
        /// 电子秤
        /// </summary>
        public const string InfoWeight = "weight";

        /// <summary>
        /// 兑换比例
        /// </summary>
        public const string InfoExps = "exps";

        /// <summary>
        /// 商品亏盈退货单
        /// </summary>
        public const string InfoRgoodsdetail = "rgoodsdetail";
        /// <summary>
        /// 进货单明细
        /// </summary>
        public const string InfoImportDetail = "importdetail";
        /// <summary>
        /// 进货单
        /// </summary>
        public const string InfoImportHis = "importhis";

        /// <summary>
        /// 拉取的数据
        /// </summary>
        public const string InfoDMData = "dmdata";

        /// <summary>
        /// 会员积分变化(明细查询)
        /// </summary>
        public const string InfoPoints = "pointsdetail";

        /// <summary>
        /// 会员资金变化(明细查询)
        /// </summary>
        public const string InfoBalance = "balancedetail";


        /// <summary>
        /// 未审核会员资金变化(明细查询)
        /// </summary>
        public const string InfoUnAuditBalance = "balancedetail_unaudit";

        /// <summary>
        /// 会员卡管理
        /// </summary>
        public const string InfoCard = "memcard";

        /// <summary>
        /// 定时任务管理
        /// </summary>
        public const string InfoTasks = "tasks";

        /// <summary>
        /// 本地sqlite表数据
        /// </summary>
        public const string InfoDownTable = "downtables";

        /// <summary>
        /// 会员等级管理
        /// </summary>
        public const string InfoMemberGrade = "cardgrade";

        /// <summary>
        /// 设置商品菜单的显示
        /// </summary>
        public const string GoodsSet = "goodsset";

        /// <summary>
        /// 设置卡券菜单的显示
        /// </summary>
        public const string CardSet = "cardset";

        /// <summary>
        /// 单据设置
        /// </summary>
        public const string ReceiptSet = "receiptset";

        /// <summary>
        /// 系统设置管理
        /// </summary>
        public const string SysSet = "sysset";

        /// <summary>
        /// 无纸付记录管理
        /// </summary>
        public const string InfoWzfData = "wzfdata";

        /// <summary>
        /// 零售设置
        /// </summary>
        public const string RetailSet = "retailset";

        /// <summary>
        ///优惠券
        /// </summary>
        public const string InfoTypeVoucher = "voucher";

        /// <summary>
        /// pos机注册信息
        /// </summary>
        public const string InfoTypePos = "posregister";

        /// <summary>
        /// 门店端配置地址 
        /// </summary>
        public const string InfoMobileShop = "mobileshop";

        /// <summary>
        /// 供应商管理
        /// </summary>
        public const string InfoSupplier = "supplier";

        /// <summary>
        /// 站点Logo和二维码
        /// </summary>
        public const string SiteSetting = "sitesetting";

        /// <summary>
        /// NC企业
        /// </summary>
        public const string InfoTypeNavCompany = "navcompany";

        /// <summary>
        /// NC销售单
        /// </summary>
        public const string InfoTypeNavFlow = "navflow";

        /// <summary>
        /// 优惠卷申领项
        /// </summary>
        public const string InfoCouponItems = "couponitems";

        /// <summary>
        /// 删除数据 for data clear
        /// </summary>
        public const string InfoDeleteData = "deletedata";

        /// <summary>
        /// 收银合同 
        /// </summary>
        public const string InfoContract = "contract";


    }
}
