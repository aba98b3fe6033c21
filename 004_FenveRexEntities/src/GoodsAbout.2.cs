/*
 * Groups one goods record with related figures: decimal rqty/ramt and iqty/iamt values for today,
 * week, month and year (yesterday has only the r pair), plus the latest ImportInfo,
 * ImportDetailInfo and AdjustDetailInfo. mGoods and mStock start as new objects; the three last*
 * references start null.
 */
namespace FenveRex.Entities
{
	using System;

	/// <summary>
	/// 数据项与报表分析项
	/// </summary>
	[Serializable]
	public class GoodsAbout
	{
		public decimal rqty_yestoday;
		public decimal ramt_yestoday;
		public decimal rqty_today;
		public decimal ramt_today;
		public decimal iamt_today;
		public decimal iqty_today;
		public decimal rqty_week;
		public decimal ramt_week;
		public decimal iamt_week;
		public decimal iqty_week;
		public decimal rqty_month;
		public decimal ramt_month;
		public decimal iamt_month;
		public decimal iqty_month;
		public decimal rqty_year;
		public decimal ramt_year;
		public decimal iamt_year;
		public decimal iqty_year;
        public ImportInfo lastImport;
        public ImportDetailInfo lastImportDetail;
        public AdjustDetailInfo lastDMDetail;
        public GoodsInfo mGoods = new GoodsInfo();
        public StockInfo mStock = new StockInfo();
	}
}
