/*
 * Holds one device registration (regno, regdate, shopid, serialno) with no table attributes.
 */
namespace FenveRex.Entities
{
    using System;

    public class PDAInfo
    {
        public string regno { get; set; }

        public DateTime regdate { get; set; }

        public int shopid { get; set; }

        public string serialno { get; set; }
    }
}
