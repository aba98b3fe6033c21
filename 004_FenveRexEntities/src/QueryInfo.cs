/*
 * Holds one stored report query: tables, join clause, default condition, data-range, shop and
 * store columns, grouping, ordering, paging sort and connection name. All of these are kept as
 * text fragments. querytype selects company, shop or store scope per its comment. QueryColsInfo
 * rows carry the same qname field for a query's columns. The class is marked Serializable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("sys_query")]
    public class QueryInfo
    {
        /// <summary>
        /// id is only the increment field. The key is qname, which is also the unique-number field,
        /// so the query code, not id, identifies a definition.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        public int id { get; set; }
        /// <summary>
        /// com_id and sqlstr carry no FieldType attribute, unlike the other properties. iscard and
        /// querytype are codes held as strings, not bools or ints.
        /// </summary>
        public int com_id { get; set; }
        /// <summary>
        /// 查询代码
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.UniqueNoField)]
        public string qname { get; set; }

        /// <summary>
        /// 查询描述
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string qdisp { get; set; }

        /// <summary>
        /// 查询表
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string tables { get; set; }

        /// <summary>
        /// 表链接
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string linker { get; set; }

        /// <summary>
        /// 默认条件
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string defaultwhere { get; set; }

        /// <summary>
        /// 数据范围字段
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string datacol { get; set; }

        /// <summary>
        /// POS机所属商店字段
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string shopcol { get; set; }

        /// <summary>
        /// POS机所属门店字段
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storecol { get; set; }

        /// <summary>
        /// 查询类型（1-全公司查询 2-商店查询 3-门店查询）
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string querytype { get; set; }

        /// <summary>
        /// 快速查询的SQL参数
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string procparams { get; set; }

        /// <summary>
        /// 汇总SQL语句
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string groupby { get; set; }

        /// <summary>
        /// 排序方式
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string orderby { get; set; }

        /// <summary>
        /// 查询连接名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string conname { get; set; }

        /// <summary>
        /// 分页排序
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string pagesortby { get; set; }

        /// <summary>
        /// 限卡查询
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string iscard { get; set; }

        //传递SQL语
        public string sqlstr { get; set; }
    }
}
