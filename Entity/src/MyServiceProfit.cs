/*
 * Holds one named row of cost, sales count, average and total figures and a profit total; nothing
 * is computed here.
 */
namespace Entity
{
    public class MyServiceProfit
    {
        public string Name { get; set; }
        public double CostAvgPrice { get; set; }
        public double CostTotal { get; set; }
        /// <summary>
        /// The count is an int, while the prices and totals are doubles.
        /// </summary>
        public int SalesCount { get; set; }
        public double SalesAvgPrice { get; set; }
        public double SalesTotal { get; set; }
        public double ProfitTotal { get; set; }
    }

}
