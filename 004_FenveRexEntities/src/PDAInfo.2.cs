/*
 * Plain holder of a shop id, serialno, regno and regdate, without the table attributes the
 * entities here use.
 */
using System;

namespace FenveRex.Entities
{
    public class PDAInfo
    {
        public int shopid { get; set; }
        public string serialno { get; set; }
        public string regno { get; set; }
        public DateTime regdate { get; set; }

    }
}
