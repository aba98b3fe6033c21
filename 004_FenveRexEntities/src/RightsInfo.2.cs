/*
 * Holds one hnerp_rights row keyed by opid, whose rights column holds RightsDetailInfo as JSON
 * text. rightsdetail parses that text on every read, and deptrights builds a parenthesised list of
 * department ids from the parsed result.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenveRex.Entities
{
    /// <summary>
    /// 员工权限实体类
    /// </summary>
    [Serializable]
    [TableName("hnerp_rights")]
    public class RightsInfo
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public int com_id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
        /// <summary>
        /// 经手人
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int opid { set; get; }
        /// <summary>
        /// 权限内容
        /// </summary>
        [FieldType(FieldType.ClobType)]
        [FieldType(FieldType.CommonField)]
        public string rights { set; get; }
        /// <summary>
        /// 维护日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { set; get; }
        /// <summary>
        /// 经营部门权限串
        /// </summary>
        public string deptrights
        {
            get
            {
                if (this.rightsdetail == null)
                {
                    return "";
                }
                // A JSON null for deptrights leaves the list null; that case and an empty list
                // both yield an empty string.
                if (this.rightsdetail.deptrights == null || this.rightsdetail.deptrights.Count == 0)
                {
                    return "";
                }

                string strdept = "";
                foreach (int deptid in this.rightsdetail.deptrights)
                {
                    // For ids 3 and 7 the loop builds "3,7,"; the Remove below drops the final
                    // comma, and the result is "(3,7)".
                    strdept += deptid.ToString() + ",";
                }

                strdept = strdept.Remove(strdept.Length - 1);

                strdept = "(" + strdept + ")";

                return strdept;
            }
        }

        /// <summary>
        /// 权限信息
        /// </summary>
        public RightsDetailInfo rightsdetail
        {
            get
            {
                 if (!string.IsNullOrEmpty(this.rights))
                 {
                     // Returns a fresh object on each read, so edits to it are not written back to
                     // rights; malformed JSON makes the getter throw.
                     return Newtonsoft.Json.JsonConvert.DeserializeObject<RightsDetailInfo>(this.rights);
                }
                // Empty or null rights yields the constructor defaults: empty lists, with
                // discount, ratio and costprice set to 1.
                return new RightsDetailInfo();
            }
        }
    }
}
