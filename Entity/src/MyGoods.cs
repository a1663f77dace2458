/*
 * Holds one goods record as plain auto-implemented properties with no logic of its own: identity,
 * category, price and discount, stock level with its threshold, status, and running stock and
 * sales figures. Nothing here computes or checks these values, so any link between them, such as
 * totals matching counts, is kept only by whoever fills the object.
 */
using System;

namespace Entity
{
    public class MyGoods
    {
        public string Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Code
        {
            get;
            set;
        }

        public MyGoodsCate Cate
        {
            get;
            set;
        }
        public Double Price
        {
            get;
            set;
        }
        public Double Discount
        {
            get;
            set;
        }
        public int Inventory
        {
            get;
            set;
        }

        /// <summary>
        /// 临界库存数
        /// </summary>
        public int InventoryMin
        {
            get;
            set;
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public GoodsServiceStatus? Status
        {
            get;
            set;
        }

        /// <summary>
        /// 商品说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Nullable flags and prices let an unset value stay null, distinct from false or zero.
        /// </summary>
        public bool? IsSell { get; set; }

        public bool? IsParts { get; set; }

        public Double? AvgStockPrice { get; set; }

        public Double? AvgSalesPrice { get; set; }

        public Double? LastStockPrice { get; set; }

        public Double? LastSalesPrice { get; set; }



        /// <summary>
        /// Counts are long and totals Double, so the counts stay whole numbers.
        /// </summary>
        public long SumStockCount { get; set; }

        public Double SumStockTotal { get; set; }



        public long SumSalesCount { get; set; }

        public Double SumSalesTotal { get; set; }

        public long SumPartsCount { get; set; }

        public int Count { get; set; }

        public string Orig_ID { get; set; }

        public int Count_LowLevels { get; set; }

        /// <summary>
        /// 要订的数量
        /// </summary>
        public int COUNT_ORDER_REQUIRE { get; set; }

    }



}
