/*
 * Holds one named row of averaged prices, summed totals, a sales count and a profit total, with no
 * logic of its own.
 */
namespace Entity
{
    public class MyGoodsProfit
    {
        public string Name { get; set; }
        public double AvgStockPrice { get; set; }
        public double AvgSalesPrice { get; set; }
        public double SumStockTotal { get; set; }
        /// <summary>
        /// The count is an int, while every price and total is a double.
        /// </summary>
        public int SumSalesCount { get; set; }
        public double SumSalesTotal { get; set; }
        public double ProfitTotal { get; set; }
    }

}
