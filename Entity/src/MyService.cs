/*
 * Mutable record holding a service's id, name, code, price, discount, remark, category reference
 * and optional status.
 */
namespace Entity
{
    public class MyService
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public double Price { get; set; }
        public MyServiceCate Cate { get; set; }
        public double Discount { get; set; }
        /// <summary>
        /// Being nullable, Status can be null when no value has been set.
        /// </summary>
        public GoodsServiceStatus? Status { get; set; }
        public string Remark { get; set; }
    }

}
