/*
 * Adds integer price bounds to the inherited service fields.
 */
namespace Entity
{
    public class MyServiceFilter : MyService
    {
        public int PriceMin { get; set; }
        public int PriceMax { get; set; }
    }

}
