/*
 * Tests StockProvider's writes and its list queries over MYSTOCK records. Stock builds records
 * that differ only in ID, goods ID and day of one fixed month at 10:00, so order and date ranges
 * can be checked by day. Ids keeps the result order, which the assertions rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using Xunit;

namespace DataProvider.Tests
{
    public class StockProviderTests : DatabaseTest
    {
        private static MyStock Stock(string id, string goodsId, int day)
        {
            return new MyStock { ID = id, Idx = goodsId, Count = 5, Price = 2.5m, Level = 1.5m, Date = new DateTime(2026, 12, day, 10, 0, 0) };
        }

        private static string[] Ids(List<MyStock> list)
        {
            return list.Select(s => s.ID).ToArray();
        }

        [Fact]
        public void InsertUpdateDeleteCountAndGetOne()
        {
            MyStock stock = Stock("S1", "G-PEN", 1);
            StockProvider.Insert(stock);
            Assert.Equal(1, StockProvider.GetCount());

            stock.Count = 8;
            StockProvider.Update(stock);
            // The update kept every other column, and the null User_ID reads back as "".
            MyStock found = StockProvider.GetOne(new MyStock { ID = "S1" });
            Assert.Equal("G-PEN", found.Idx);
            Assert.Equal(8, found.Count);
            Assert.Equal(2.5m, found.Price);
            Assert.Equal(1.5m, found.Level);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), found.Date);
            Assert.Equal("", found.User_ID);

            StockProvider.Delete(stock);
            Assert.Equal(0, StockProvider.GetCount());
        }

        [Fact]
        public void GetListByRangeGoodsAndCountNewestFirst()
        {
            StockProvider.Insert(Stock("S1", "G-PEN", 1));
            StockProvider.Insert(Stock("S2", "G-BOOK", 5));
            StockProvider.Insert(Stock("S3", "G-PEN", 9));

            // Records come newest first by date: days 9, 5 and 1.
            Assert.Equal(new[] { "S3", "S2", "S1" }, Ids(StockProvider.GetList(new MyStock())));
            // The argument 2 keeps only the first two records in that order.
            Assert.Equal(new[] { "S3", "S2" }, Ids(StockProvider.GetList(new MyStock(), 2)));
            Assert.Equal(new[] { "S2" }, Ids(StockProvider.GetList(new MyStock { ID = "S2" })));
            // GoodsName matches part of the goods ID, so "PEN" finds both "G-PEN" records.
            Assert.Equal(new[] { "S3", "S1" }, Ids(StockProvider.GetList(new MyStock { GoodsName = "PEN" })));
            // S2, at 10:00 on the End day, is included, so the range covers the End day in full.
            Assert.Equal(new[] { "S2", "S1" }, Ids(StockProvider.GetList(new MyStock { Begin = new DateTime(2026, 12, 1), End = new DateTime(2026, 12, 5) })));

            Assert.Equal(new[] { "S1" }, Ids(StockProvider.GetList(new MyStockFilter { ID = "S1" })));
            Assert.Equal(new[] { "S3", "S2" }, Ids(StockProvider.GetList(new MyStockFilter { Begin = new DateTime(2026, 12, 5), End = new DateTime(2026, 12, 9) })));

            // "spnull" finds the records without goods
            StockProvider.Insert(Stock("S4", "", 2));
            // A record with an empty goods ID is found with the "spnull" keyword.
            Assert.Equal(new[] { "S4" }, Ids(StockProvider.GetList(new MyStock { GoodsName = "spnull" })));
        }
    }
}
