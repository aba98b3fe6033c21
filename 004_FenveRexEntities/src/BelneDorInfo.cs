/*
 * Holds BoothNumber, LocalStoreID and UUID, all as strings with no table or field attributes, so
 * no format is checked here.
 */
namespace FenveRex.Entities
{
    using System.Runtime.CompilerServices;

    public class BelneDorInfo
    {
        public string BoothNumber { get; set; }

        public string LocalStoreID { get; set; }

        public string UUID { get; set; }
    }
}
