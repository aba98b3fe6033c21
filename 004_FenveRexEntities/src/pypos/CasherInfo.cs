/*
 * Holds one cashier record: code, name, password, grants, status, rebate scale, branch, num1,
 * other1 and other2. Every field is a string except num2, which is a decimal.
 */
namespace FenveRex.Entities.pypos
{
	public class CasherInfo
	{
		public string cashiercode
		{
			get;
			set;
		}

		public string cashiername
		{
			get;
			set;
		}

		public string psw
		{
			get;
			set;
		}

		public string grants
		{
			get;
			set;
		}

		public string status
		{
			get;
			set;
		}

		public string rebatescale
		{
			get;
			set;
		}

		public string num1
		{
			get;
			set;
		}

		public decimal num2
		{
			get;
			set;
		}

		public string other1
		{
			get;
			set;
		}

		public string other2
		{
			get;
			set;
		}

		public string branchcode
		{
			get;
			set;
		}
	
	}
}
