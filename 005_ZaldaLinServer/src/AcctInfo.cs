/*
 * Carries one account's shop and store identity plus a database setting as plain get/set
 * properties, with no validation or logic.
 */
namespace  ZaldaLin.Server
{
   public class AcctInfo
    {
        /// <summary>
        /// 商城编码
        /// </summary>
        public  string shopno
        {
            get;
            set;
        }

        /// <summary>
        /// 商城ID
        /// </summary>
        public  int shopid
        {
            // An unset ID stays 0 and an unset string stays null, since nothing here assigns
            // defaults.
            get;
            set;
        }

        public string shopname
        {
            get;
            set;
        }

        /// <summary>
        /// 门店ID
        /// </summary>
        public  int storeid
        {
            get;
            set;
        }

        /// <summary>
        /// 门店编码
        /// </summary>
        public  string storeno
        {
            get;
            set;
        }


        /// <summary>
        /// 数据库连接
        /// </summary>
        public  string dbname
        {
            // Stored as given; nothing here checks it or opens a connection.
            get;
            set;
        }
    }
}
