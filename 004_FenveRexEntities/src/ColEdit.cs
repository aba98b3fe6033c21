/*
 * Pairs a column name with an int isedit flag, and nothing here limits isedit to particular
 * values.
 */
namespace FenveRex.Entities
{
    public class ColEdit
    {
        public string colname { set; get; }
        public int isedit { set; get; }
    }
}
