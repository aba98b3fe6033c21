using System;

namespace FenveRex.Entities {

	/// <summary>
	/// Pairs a name with a flag; iscan is false when not set.
	/// </summary>
	public class SupplierAccessInfo {
		public String name { get; set; }
		public bool iscan { get; set; }
	}
}
