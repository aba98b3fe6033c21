/*
 * Records one online payment for a sale, keyed by an auto-incremented id, with its amount, trade
 * numbers, status and message. querymode, isRefund, org_out_trade_no, retrycount, sxf_deviceno,
 * orgamt and the retaildata list carry no FieldType attribute and sit beside the mapped columns.
 */
using Hishop.Components.Validation.Validators;
using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    /// <summary>
    /// 网上 零售支付数据
    /// </summary>
    [TableName("hnerp_wzfdata")]
    public class WzfDataInfo
    {
        /// <summary>
        /// 法人ID
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string posno { get; set; }

        /// <summary>
        /// opid is a string here, unlike the int opid in TempRetailInfo.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string opid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string zfmode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string authcode { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string retailno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string out_trade_no { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string scene { get; set; }

        /// <summary>
        /// total_amt is a plain decimal, while orgamt is decimal? and can be null.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal total_amt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string msg { get; set; }

        /// <summary>
        /// inputdate and updatedate are non-nullable and hold DateTime.MinValue until they are set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime updatedate { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tranno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string channel { get; set; }

        public string querymode { get; set; }

        public bool isRefund { get; set; }
        [FieldType(FenveRex.Core.FieldType.IncrementField)]
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int id { get; set; }


        /// <summary>
        /// flag is an int column, separate from the string status.
        /// </summary>
        [FieldType(Core.FieldType.CommonField)]
        public int flag { get; set; }

        public string org_out_trade_no { get; set; }

        /// <summary>
        /// retaildata stays null until assigned, so readers must check for null before looping over
        /// it.
        /// </summary>
        public IList<RetailInfo> retaildata { get; set; }
        /// <summary>
        /// retrycount is an int that starts at 0.
        /// </summary>
        public int retrycount { get; set; }

        public string sxf_deviceno { get; set; }
        public decimal? orgamt { get; set; }
    }
}
