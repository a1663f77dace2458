/*
 * Extends the goods record with query criteria, so one object carries both MyGoods fields and
 * price, inventory and SQL filter settings; it only holds them.
 */
namespace Entity
{
    public class MyGoodsFilter : MyGoods
    {
        public int PriceMin
        {
            get;
            set;
        }
        public int PriceMax
        {
            get;
            set;
        }
        public int InventoryCountMin
        {
            get;
            set;
        }
        public int InventoryCountMax { get; set; }

        /// <summary>
        /// 加在查询条件后的 SQL
        /// </summary>
        public string GOODS_ID_FILTER { get; set; }

        /// <summary>
        /// 大于0时只查低于临界库存的商品
        /// </summary>
        public int count_low { get; set; }
    }
}
