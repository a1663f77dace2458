/*
 * Record tying one service to its price, payment state, date, contact, operator, free-form slots,
 * parts count and profit; System supplies DateTime.
 */
using System;
namespace Entity
{
    public class MyServiceSales
    {
        public string Id { get; set; }
        public MyService Service { get; set; }
        public double Price { get; set; }
        /// <summary>
        /// Nullable, so null means no payment state was recorded.
        /// </summary>
        public PayStatus? IsPaid { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset Date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public string Contact { get; set; }
        public string Remark { get; set; }
        public string Operator { get; set; }
        /// <summary>
        /// Five free-form strings whose meaning this class does not fix.
        /// </summary>
        public string ExProperty1 { get; set; }
        public string ExProperty2 { get; set; }
        public string ExProperty3 { get; set; }
        public string ExProperty4 { get; set; }
        public string ExProperty5 { get; set; }
        public int PartsCount { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives it from Price.
        /// </summary>
        public double Profit { get; set; }
    }

}
