/*
 * Holds an integer levels and an int array nos, which stays null until it is assigned.
 */
namespace FenveRex.Entities
{
    public class CatSetInfo
    {
        public int levels { set; get; }
        public int[] nos { set; get; }
    }
}
