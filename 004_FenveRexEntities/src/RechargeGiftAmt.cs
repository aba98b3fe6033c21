using System;


namespace FenveRex.Entities
{
	/// <summary>
	/// id is both key and increment field, so it is the only row identity. rechargedate is nullable
	/// and may stay null, while torechargedate is not nullable and holds DateTime.MinValue when
	/// unset. JournalNumber is 64-bit.
	/// </summary>
	[TableName("fenverex_rechargegiftamt")]
	public class RechargeGiftAmt
	{

        /// <summary>
        /// times
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int times { get; set; }
        /// <summary>
        /// shopid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// JournalNumber
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public Int64 JournalNumber { get; set; }
        /// <summary>
        /// presentamt
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal presentamt { get; set; }
        /// <summary>
        /// userid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int userid { get; set; }
        /// <summary>
        /// cardno
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string cardno { get; set; }
        /// <summary>
        /// torechargedate
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime torechargedate { get; set; }
        /// <summary>
        /// isrecharged
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public bool isrecharged { get; set; }
        /// <summary>
        /// rechargedate
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? rechargedate { get; set; }
        /// <summary>
        /// giftid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int giftid { get; set; }
		/// <summary>
		/// id
		/// </summary>
		[FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
		public int id { get; set; }

	}
}
