/*
 * Collects string constants, each a short lowercase key for one kind of data or setting, so
 * callers compare against a named constant instead of a literal. Because they are const, their
 * values are copied into every assembly that uses them at compile time, so changing a value means
 * rebuilding those callers as well.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// The class holds no instance state, so use the constants through the class name.
    /// </summary>
    public class InfoType
    {
        /// <summary>
        /// 商品
        /// </summary>
        public const string InfoProduct = "product";

        public const string InfoGoods = "goods";

        /// <summary>
        /// 门店商品
        /// </summary>
        public const string InfoStoreGoods = "storegoods";

        /// <summary>
        /// The constant is spelt InfoCategeory while its value is "category"; refer to it by the
        /// name as spelt.
        /// </summary>
        public const string InfoCategeory = "category";

        public const string InfoVendor = "vendor";

        public const string InfoDept = "dept";

        public const string InfoArea = "area";

        public const string InfoBrand = "brand";

        public const string InfoShop = "shop";

        /// <summary>
        /// InfoStore's value is the plural "stores" while most keys are singular, so no key can be
        /// built from a type name by rule.
        /// </summary>
        public const string InfoStore = "stores";

        public const string InfoCust = "cust";

        public const string InfoFuncs = "funcs";

        public const string InfoDddwCols = "dddwcols";

        public const string InfoDdlbCols = "ddlbcols";

        /// <summary>
        /// Obtains a InfoBarcodes
        /// </summary>
        public const string InfoBarcodes = "barcodes";

        /// <summary>
        /// Obtains a InfoCustPrice
        /// </summary>
        public const string InfoCustPrice = "custprice";

        /// <summary>
        /// Obtains a InfoVendorPrice
        /// </summary>
        public const string InfoVendorPrice = "vendorprice";

        /// <summary>
        /// Obtains a InfoStock
        /// </summary>
        public const string InfoStock = "stock";

        /// <summary>
        /// Obtains a InfoRights
        /// </summary>
        public const string InfoRights = "rights";

        /// <summary>
        /// Obtains a InfoMemCard
        /// </summary>
        public const string InfoMemCard = "memcard";

        /// <summary>
        /// Obtains a InfoToCheck
        /// </summary>
        public const string InfoToCheck = "tocheck";

        /// <summary>
        /// Obtains a InfoOperator
        /// </summary>
        public const string InfoOperator = "operator";

        /// <summary>
        /// Obtains a InfoReceipt
        /// </summary>
        public const string InfoReceipt = "receipt";

        /// <summary>
        /// Obtains a InfoPaymode
        /// </summary>
        public const string InfoPaymode = "retailpaymode";

        /// <summary>
        /// Obtains a InfoAdjust
        /// </summary>
        public const string InfoAdjust = "adjust";

        /// <summary>
        /// Obtains a InfoAdjustStore
        /// </summary>
        public const string InfoAdjustStore = "adjuststore";

        /// <summary>
        /// Obtains a InfoAdjustDetail
        /// </summary>
        public const string InfoAdjustDetail = "adjustdetail";

        /// <summary>
        /// Obtains a InfoSysparams
        /// </summary>
        public const string InfoSysparams = "sysparams";


        public const string InfoRetail = "retail";


        public const string InfoWeight = "weight";

        public const string InfoExps = "exps";


        public const string InfoRgoodsdetail = "rgoodsdetail";

        public const string InfoImportDetail = "importdetail";

        public const string InfoImportHis = "importhis";

        public const string InfoDMData = "dmdata";

        /// <summary>
        /// Several values differ from their constant names: InfoPoints is "pointsdetail",
        /// InfoBalance "balancedetail", InfoMemberGrade "cardgrade" and InfoPaymode
        /// "retailpaymode".
        /// </summary>
        public const string InfoPoints = "pointsdetail";

        public const string InfoBalance = "balancedetail";


        /// <summary>
        /// InfoUnAuditBalance is the InfoBalance value plus a suffix, so a prefix test on
        /// "balancedetail" matches both keys.
        /// </summary>
        public const string InfoUnAuditBalance = "balancedetail_unaudit";

        /// <summary>
        /// InfoCard has the same value as InfoMemCard, "memcard". The two compare equal, and a
        /// switch that uses both as case labels does not compile.
        /// </summary>
        public const string InfoCard = "memcard";

        public const string InfoTasks = "tasks";

        public const string InfoDownTable = "downtables";

        public const string InfoMemberGrade = "cardgrade";


        /// <summary>
        /// The settings keys GoodsSet, CardSet, ReceiptSet, SysSet and RetailSet drop the Info
        /// prefix and end in "set".
        /// </summary>
        public const string GoodsSet = "goodsset";

        public const string CardSet = "cardset";

        public const string ReceiptSet = "receiptset";

        public const string SysSet = "sysset";

        public const string InfoWzfData = "wzfdata";

        public const string RetailSet = "retailset";

        /// <summary>
        /// InfoTypeVoucher and InfoTypePos use an InfoType prefix, and InfoTypePos maps to
        /// "posregister".
        /// </summary>
        public const string InfoTypeVoucher = "voucher";

        public const string InfoTypePos = "posregister";

        /// <summary>
        /// 微商城店铺信息
        /// </summary>
        public const string InfoMobileShop = "mobileshop";

        /// <summary>
        /// 供应商
        /// </summary>
        public const string InfoSupplier = "supplier";

        /// <summary>
        /// 站点配置信息
        /// </summary>
        public const string SiteSetting = "sitesetting";

        public const string InfoTypeNavCompany = "navcompany";

        public const string InfoTypeNavFlow = "navflow";

        public const string InfoNavStat = "navstat";

        public const string InfoCouponItems = "couponitems";

        public const string InfoDeleteData = "deletedata";

        public const string InfoContract = "contract";
    }
}
