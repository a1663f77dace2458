namespace Entity
{
    /// <summary>
    /// Inherits every goods field so one object carries both the usual match fields and the ranges;
    /// the ranges are plain ints, so an unset bound reads as zero.
    /// </summary>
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
    }
}
