/*
 * Holds one goods task row for the hnerp_tasks table. id is the increment key. taskno and rowno
 * are ordinary columns rather than keys. The row keeps its own copies of goods data, such as
 * number, name, barcode, prices, and category, vendor and department ids and numbers, in its own
 * columns. Nothing in the class ties these copies to the goods record. optype carries no FieldType
 * tag.
 */
using System;

namespace FenveRex.Entities
{
    [TableName("hnerp_tasks")]
    [Serializable ]
    public class TasksInfo
    {

        /// <summary>
        /// gid and goodsno are both stored, so the goods item is named both by id and by number.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// qty is a decimal and defaults to 0 when it is not set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        /// <summary>
        /// id is the only key, so neither taskno nor rowno needs to be unique for the mapping.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// taskno and rowno are tagged only as common fields, unlike the line records, where rowno
        /// is part of the key.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string taskno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int rowno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }

        //add

        public string optype { get; set; }
    }
}
