using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 系统参数对象类
    /// </summary>
    [TableName("hnerp_sysparams")]
    [Serializable]
    public class SysparamsInfo
    {
        /// <summary>
        /// 店铺内码
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int shopid { get; set; }

        /// <summary>
        /// 参数组号
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public string section { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public string name { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string value { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public DateTime mdate { get; set; }
    }

    /// <summary>
    /// 系统设置特定类
    /// </summary>
    [Serializable]
    public class SysSetInfo
    {
        /// <summary>
        /// Carries system settings as typed values for the UI, unlike SysparamsInfo, which holds
        /// one key/value row per setting. It is marked Serializable, so renaming or retyping a
        /// property can break any copy already serialized. The empty constructor lets serializers
        /// and binders create it before filling properties.
        /// </summary>
        public SysSetInfo() { }

        /// <summary>
        /// 系统换肤名称
        /// </summary>
        public string skin { get; set; }

        /// <summary>
        /// 是否将确认过的单据打印为"未审核"
        /// </summary>
        public bool isunaudit { get; set; }

        /// <summary>
        /// 表示统一成本价设置
        /// </summary>
        public string costprice { get; set; }

        /// <summary>
        /// 启用销售单导航功能
        /// </summary>
        public bool isopennav { get; set; }

        /// <summary>
        /// 是否开启供应商维护
        /// </summary>
        public bool isOpenSupplier { get; set; }

        /// <summary>
        /// 是否开启商品多店铺管理
        /// </summary>
        public bool isopenmore { get; set; }

        /// <summary>
        /// 是否开启供应商修改后的自动审核
        /// </summary>
        public bool isVendor_AutoAudit { get; set; }

        /// <summary>
        /// logo路径
        /// </summary>
        public string logo { get; set; }

        /// <summary>
        /// 二维码路径
        /// </summary>
        public string qrcode { get; set; }

        /// <summary>
        /// 是否已完成系统初始化
        /// </summary>
        public bool isInit { get; set; }

        /// <summary>
        /// The three dy_ values are plain strings with no validation. They are kept and passed on
        /// here exactly as set.
        /// </summary>
        public string dy_appid { get; set; }
        public string dy_secret { get; set; }
        public string dy_poid { get; set; }
    }
}
