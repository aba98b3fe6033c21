/*
 * Declares two Pethnet.dll imports taking a window handle, an address and a file name, but
 * ExportWeight has an empty body and sends nothing.
 */
using System;
using System.Runtime.InteropServices;
using FenveRex.Core;
using System.Data;

namespace ZaldaLin.AutoWeight
{
    public class TaiHang : IWeight
    {
        [DllImport("Pethnet.dll")]
        private static extern Int32 dnallprice(Int64 hwnd,string addr, string filename);
        [DllImport("Pethnet.dll")]
        private static extern Int32 addprice(Int64 hwnd,string addr, string filename);
        public void ExportWeight(DataTable dtweight, DataTable dtgoods)
        {

        }
    }
}
