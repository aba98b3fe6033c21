/*
 * Carries general settings as plain properties with no table attributes, and turns the
 * comma-separated pricearea text into a list of decimal price points.
 */
using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    [Serializable]
    public class SysSetInfo
    {
        public string deepseek_key { get; set; }

        public string skin { get; set; }

        public bool isunaudit { get; set; }

        public string costprice { get; set; }


        public bool isopennav { get; set; }

        public bool isOpenSupplier { get; set; }

        public bool isopenmore { get; set; }


        public bool isVendor_AutoAudit { get; set; }

        public string logo { get; set; }

        public string qrcode { get; set; }

        public bool isInit { get; set; }


        public string dy_appid { get; set; }

        public string dy_secret { get; set; }
        public string dy_poid { get; set; }


        public IList<decimal> priceList
        {
            get
            {
                // A new list is built on every read, so changes to the returned list are lost;
                // write pricearea to change the points.
                IList<decimal> prList = new List<decimal>();
                // Example: "5,10,,abc,20" splits into five items. The empty item is skipped and
                // "abc" fails TryParse, which leaves 5, 10, 20 in written order; duplicates are
                // kept and the list is not sorted.
                if (!string.IsNullOrEmpty(this.pricearea))
                {
                    string[] arr = this.pricearea.Split(',');
                    foreach (string item in arr)
                    {
                        if (item=="")
                        {
                            continue;
                        }
                        decimal r = 0;
                        if (decimal.TryParse(item, out r))
                        {
                            prList.Add(r);
                        }
                    }
                }
                else
                {
                    // When pricearea is null or empty, the default is 50 steps of 10: 0, 10, 20
                    // and so on up to 490.
                    for (int i = 0; i < 50; i++)
                    {
                        prList.Add(i *10);
                    }
                }
                return prList;
            }
        }
        public string pricearea { get; set; }
    }
}
