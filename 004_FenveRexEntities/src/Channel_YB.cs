/*
 * Holds one string, mno, in a private field behind a plain get/set property; unset, it reads null.
 */
namespace FenveRex.Entities
{
	public class Channel_YB
	{
		private string _mno;
		public string mno
		{
			get
			{
				return this._mno;
			}
			set
			{
				this._mno = value;
			}
		}
	}
}
