/*
 * A stock record type used as a query filter; it adds nothing to MyStock.
 */
namespace Entity
{
    public class MyStockFilter : MyStock
    {
    }
}
