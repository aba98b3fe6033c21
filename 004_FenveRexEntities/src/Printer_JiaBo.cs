/*
 * Groups the mno, token and deviceid of one printer with a list of P_TemplateIds entries; holds no
 * logic.
 */
using System.Collections.Generic;

namespace FenveRex.Entities
{
    public class Printer_JiaBo
    {
        public string mno { get; set; }
        public string token { get; set; }
        public string deviceid { get; set; }
        public IList<P_TemplateIds> templateids { get; set; }
    }
    
}
