/*
 * One row of the packbar table: a pack barcode as key, paired with a sub barcode and a decimal sub
 * quantity.
 */
namespace FenveRex.Entities
{
    [TableName("packbar")]
    public class PackBarInfo
    {
        [FieldType(FieldType.KeyField)]	
		public string packbar { get; set;}
		
		[FieldType(FieldType.CommonField)]
		public string subbar { get; set;}
		
		[FieldType(FieldType.CommonField)]
		public decimal subqty { get; set;}
		
    }
}
