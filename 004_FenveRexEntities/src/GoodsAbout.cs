/*
 * Gathers everything shown about one goods item into a single serializable object. It holds the
 * goods record, quantity and amount totals for yesterday, today, the week, the month and the year,
 * the stock record, and the most recent receipt, receipt line and adjust line. The goods and stock
 * objects are created when the object is built. The three "last" references start as null.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 商品配置信息
    /// </summary>
    [Serializable]
    public class GoodsAbout
    {
        /// <summary>
        /// mGoods is created with the object, so it is never null unless something assigns null to
        /// it later.
        /// </summary>
        public GoodsInfo mGoods = new GoodsInfo();

        //进，销，退，汇总
        public decimal rqty_yestoday = 0;
        public decimal ramt_yestoday = 0;
        public decimal rqty_today = 0;
        public decimal ramt_today = 0;
        /// <summary>
        /// From today onward, each period has both an r pair and an i pair of quantity and amount.
        /// Yesterday has only the r pair.
        /// </summary>
        public decimal iamt_today = 0;
        public decimal iqty_today = 0;
        public decimal rqty_week = 0;
        public decimal ramt_week = 0;
        public decimal iamt_week = 0;
        public decimal iqty_week = 0;
        public decimal rqty_month = 0;
        public decimal ramt_month = 0;
        public decimal iamt_month = 0;
        public decimal iqty_month = 0;
        public decimal rqty_year = 0;
        public decimal ramt_year = 0;
        public decimal iamt_year = 0;
        public decimal iqty_year = 0;



       public StockInfo mStock=new StockInfo ();
      /// <summary>
      /// lastImport, lastImportDetail and lastDMDetail start as null and stay null until they are
      /// assigned, so readers must check them first.
      /// </summary>
      public ImportInfo lastImport=null;
      public ImportDetailInfo lastImportDetail = null;
      public AdjustDetailInfo lastDMDetail = null;


    }
}
