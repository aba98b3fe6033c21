using System;
namespace FenveRex.Entities
{
	/// <summary>
	/// One row per orderid, the only key field. [Serializable] lets the object pass through binary
	/// serialization, so every member type must stay serializable. tradedate is not nullable, so an
	/// unset value reads as DateTime.MinValue rather than null. ticketids is one string column.
	/// </summary>
	[Serializable]
	[TableName("fenverex_qrrequest")]
	public class QRRequestInfo
	{
        /// <summary>
        /// orderid
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string orderid { get; set; }
        /// <summary>
        /// shopid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// storeid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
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
        /// camt
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal camt { get; set; }
        /// <summary>
        /// couponamt
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal couponamt { get; set; }
        /// <summary>
        /// ticketids
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ticketids { get; set; }
        /// <summary>
        /// status
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string status { get; set; }
        /// <summary>
        /// remark
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
        /// <summary>
        /// tradedate
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime tradedate { get; set; }
        /// <summary>
        /// paymentid
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int paymentid { get; set; }
        /// <summary>
        /// paymode
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string paymode { get; set; }

	}
}
