/*
 * Holds an operator's rights as parsed from the JSON in RightsInfo.rights: a list of
 * FuncRigthsInfo entries, the deptrights and storerights id lists, and the numbers costprice,
 * discount and ratio.
 */
namespace FenveRex.Entities
{
    using System.Collections.Generic;

    public class RightsDetailInfo
    {
        /// <summary>
        /// Lists start empty rather than null, and discount, ratio and costprice start at 1.
        /// Json.NET runs this constructor before setting properties, so JSON that omits a key keeps
        /// these defaults.
        /// </summary>
        public RightsDetailInfo()
        {
            this.deptrights = new List<int>();
            this.storerights = new List<int>();
            this.funcList = new List<FuncRigthsInfo>();
            this.discount=1;
            this.ratio = 1;
            this.costprice = 1;
        }

        public List<FuncRigthsInfo> funcList { get; set; }

        public List<int> deptrights { get; set; }

        public List<int> storerights { get; set; }

        /// <summary>
        /// costprice is an int, while discount and ratio are decimals.
        /// </summary>
        public int costprice { get; set; }

        public decimal discount { get; set; }
        public decimal ratio { get; set; }
    }
}
