/*
 * Describes one column of a stored query, linked to QueryInfo by qname. It holds the database and
 * display names, data type code, format and caption, plus visibility, sum, fixed, merge, print and
 * cost-total flags, edit style, order and width. Flags and codes are strings, while ord and width
 * are ints, so ordering by ord is numeric.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;

namespace FenveRex.Entities
{
    [TableName("sys_querycols")]
    [Serializable]
    public class QueryColsInfo
    {
        /// <summary>
        /// Here id is both key and increment field, unlike QueryInfo, whose key is qname, so each
        /// column row has its own id.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int id { get; set; }

        /// <summary>
        /// 返回的查询结果进行程序里做商品成本金额合计[对于有查看成本权限的用户]
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string iscostprice { get; set; }

        /// <summary>
        /// com_id has no FieldType attribute, unlike its neighbours. datatype lists "0" to "3" in
        /// its comment but is a string, so any other value is stored as given.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// 查询代码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string qname { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string colname { get; set; }

        /// <summary>
        /// 用于显示的
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dbname { get; set; }

        /// <summary>
        /// 数据类型 0-varchar 1-int 2-money 3-date 
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string datatype { get; set; }

        /// <summary>
        /// 格式化方式
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string format { get; set; }

        /// <summary>
        /// 该列是否显示[isvisible=0]
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isvisible { get; set; }

        /// <summary>
        /// 弹出GRID名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dwtname { get; set; }

        /// <summary>
        /// 列显示标题
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string coldisp { get; set; }

        /// <summary>
        /// 是否是合计列
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string issum { get; set; }

        /// <summary>
        /// 固定列开关
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isfixed { get; set; }

        /// <summary>
        /// 编辑类型(0-可编辑 1-可编辑不可弹出 2-KeyIn 3-可编辑带加减按钮)
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string editstyle { get; set; }

        /// <summary>
        /// 是否合并列
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ismerge { get; set; }

        /// <summary>
        /// 字段排序
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int ord { get; set; }

        /// <summary>
        /// 列宽度
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int width { get; set; }

        /// <summary>
        /// 是否需要打印()
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isprint { get; set; }
    }
}
