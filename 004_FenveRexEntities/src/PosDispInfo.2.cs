/*
 * Describes one displayed column by colname, isvisible, width, coldisp and visibleindex, all as
 * plain settable properties.
 */
namespace FenveRex.Entities
{
    public class PosDispInfo
    {
        public string colname { get; set; }
        public bool isvisible { get; set; }
        public int width { get; set; }
        public string coldisp { get; set; }
        public int visibleindex { get; set; }
    }
}
