namespace FenveRex.Entities.Supplier
{
	/// <summary>
	/// Not mapped to a table; the three amounts are decimals and are 0 when not set.
	/// </summary>
	public class SupplierBalanceInfo
	{
		public int SupplierId { get; set; }
		public string SupplierName { get; set; }
		public string  Tel { get; set; }
		public decimal Balance { get; set; }
		public decimal BalanceFozen { get; set; }
		public decimal BalanceOut { get; set; }
	}
}
