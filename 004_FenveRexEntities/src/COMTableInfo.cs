/*
 * Maps the COM_INFO table, but none of its four properties carries a FieldType attribute.
 */
namespace FenveRex.Entities
{
    [TableName("COM_INFO")]
    public class COMTableInfo
    {
        public int shopid { set; get; }
        public int storeid { set; get; }
        public string infotype { set; get; }
        public string content { set; get; }
    }
}
