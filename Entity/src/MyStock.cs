using System;

namespace Entity
{
    /// <summary>
    /// 库存记录 (MYSTOCK)
    /// </summary>
    public class MyStock
    {
        public string ID { get; set; }

        /// <summary>
        /// 商品ID (GOODS_ID)
        /// </summary>
        public string Idx { get; set; }

        public decimal Count { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// USE_COUNT
        /// </summary>
        public decimal Level { get; set; }

        /// <summary>
        /// USETIME
        /// </summary>
        public DateTime Date { get; set; }

        public string User_ID { get; set; }

        public string User_Name { get; set; }

        /// <summary>
        /// 查询时匹配 GOODS_ID 的一部分
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 查询 USETIME 的范围，两者都设定时才用
        /// </summary>
        public DateTime Begin { get; set; }

        public DateTime End { get; set; }
    }
}
