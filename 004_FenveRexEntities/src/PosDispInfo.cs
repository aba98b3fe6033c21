/*
 * Describes one POS column by coldisp, colname, isvisible, width and visibleindex, with no table
 * attributes.
 */
namespace FenveRex.Entities
{
    public class PosDispInfo
    {
        public string coldisp { get; set; }

        public string colname { get; set; }

        public bool isvisible { get; set; }

        public int width { get; set; }

        public int visibleindex { get; set; }
    }
}
