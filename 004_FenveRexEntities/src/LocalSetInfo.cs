/*
 * Holds one local setting as a pair of strings, setname and setvalue.
 */
namespace FenveRex.Entities
{
    public class LocalSetInfo
    {
        public string setname { get; set; }

        public string setvalue { get; set; }
    }
}
