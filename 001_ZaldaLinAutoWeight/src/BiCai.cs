using System.Data;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// Accepts the export call but sends nothing and leaves the result column untouched.
    /// </summary>
    public class BiCai : IWeight
    {
        public void ExportWeight(DataRow drweight, DataTable dtgoods)
        {
        }
    }
}
