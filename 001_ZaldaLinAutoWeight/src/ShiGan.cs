/*
 * ExportWeight has an empty body, so 寺岗 scales get no transfer.
 */
using System.Data;
using FenveRex.Core;

namespace ZaldaLin.AutoWeight
{
    public class ShiGan : IWeight
    {
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {
        }
    }
}
