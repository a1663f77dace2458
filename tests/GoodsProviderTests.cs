/*
 * Tests GoodsProvider's insert, update, delete, count, lookups, keyword and filter lists, and
 * low-inventory search against a database holding two goods. The constructor adds a pen and a
 * book, then writes an inventory row for the pen through a second BaseProvider, and the provider
 * computes stock from that row. Names turns a result into sorted names, so tests compare sets
 * without depending on result order.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Common;
using Entity;
using Xunit;

namespace DataProvider.Tests
{
    public class GoodsProviderTests : DatabaseTest
    {
        /// <summary>
        /// Every field is set, so GetOne can be tested by each one and the whole row checked.
        /// </summary>
        private readonly MyGoods pen = new MyGoods { Name = "Pen", Price = 3, Count = 10, Cate = new MyGoodsCate { Id = "C1" }, Remark = "blue ink", Orig_ID = "O1", Count_LowLevels = 2, InventoryMin = 4 };

        /// <summary>
        /// The book has no Orig_ID, Count_LowLevels or InventoryMin and no inventory row, so its
        /// inventory is 0.
        /// </summary>
        private readonly MyGoods book = new MyGoods { Name = "Book", Price = 7, Count = 1, Cate = new MyGoodsCate { Id = "C2" }, Remark = "red cover" };

        public GoodsProviderTests()
        {
            GoodsProvider.Insert(pen);
            GoodsProvider.Insert(book);

            // the pen's inventory: 10 stocked, 2 sold, 1 used as parts
            BaseProvider other = new BaseProvider(path, Password);
            // The second connection opens the same encrypted file with the same password.
            // ExecuteDataSet runs the INSERT, and its empty result is dropped.
            other.ExecuteDataSet("INSERT INTO MYINVENTORY (ID, GOODS_ID, COUNT_STOCKS, COUNT_SALES, COUNT_PARTS) VALUES ('I1', @GOODS_ID, 10, 2, 1)",
                new List<SQLiteParameter> { new SQLiteParameter("@GOODS_ID", pen.Id) });
            other.Close();
        }

        private static string[] Names(List<MyGoods> list)
        {
            // A null list gives null, so Assert.Null still works on provider results that are null
            // when no rows match.
            return list == null ? null : list.Select(g => g.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void InsertUpdateDeleteAndCount()
        {
            MyGoods plain = new MyGoods { Name = "Plain", Price = 1, Count = 1 };
            GoodsProvider.Insert(plain);
            // Insert assigns the Id on the object passed in.
            Assert.False(string.IsNullOrEmpty(plain.Id));
            Assert.Equal(3, GoodsProvider.GetCount());

            plain.Name = "Plainer";
            GoodsProvider.Update(plain);
            MyGoods found = GoodsProvider.GetOne(new MyGoods { Id = plain.Id });
            Assert.Equal("Plainer", found.Name);
            // Remark and Cate were null and were written as "", so they come back as empty
            // strings, with a Cate object created.
            Assert.Equal("", found.Remark);
            Assert.Equal("", found.Cate.Id);

            GoodsProvider.Delete(plain.Id);
            Assert.Equal(2, GoodsProvider.GetCount());
            Assert.Null(GoodsProvider.GetOne(new MyGoods { Id = plain.Id }));
        }

        [Fact]
        public void GetOneFindsByEachFieldAndFillsTheRow()
        {
            MyGoods[] filters =
            {
                new MyGoods { Id = pen.Id }, new MyGoods { Name = "Pen" }, new MyGoods { Price = 3 },
                new MyGoods { Count = 10 }, new MyGoods { Cate = new MyGoodsCate { Id = "C1" } }, new MyGoods { Remark = "blue ink" }
            };
            foreach (MyGoods filter in filters)
            {
                MyGoods found = GoodsProvider.GetOne(filter);
                Assert.Equal(pen.Id, found.Id);
                Assert.Equal("Pen", found.Name);
                Assert.Equal(3, found.Price);
                Assert.Equal(10, found.Count);
                Assert.Equal("C1", found.Cate.Id);
                Assert.Equal("blue ink", found.Remark);
                Assert.Equal("O1", found.Orig_ID);
                Assert.Equal(2, found.Count_LowLevels);
                Assert.Equal(4, found.InventoryMin);
            }
            // GetOne matches whole values, so "Pe" does not find "Pen".
            Assert.Null(GoodsProvider.GetOne(new MyGoods { Name = "Pe" }));
        }

        [Fact]
        public void GetListByKeyword()
        {
            Assert.Equal(new[] { "Pen" }, Names(GoodsProvider.GetList("blue")));
            Assert.Equal(new[] { "Book" }, Names(GoodsProvider.GetList("oo")));
            // The keyword also searches remarks, so " " matches both "blue ink" and "red cover".
            // No match gives null, not an empty list.
            Assert.Equal(new[] { "Book", "Pen" }, Names(GoodsProvider.GetList(" ")));
            Assert.Null(GoodsProvider.GetList("green"));
        }

        [Fact]
        public void GetListByGoodsAndByFilterWithInventory()
        {
            List<MyGoods> byId = GoodsProvider.GetList(new MyGoods { Id = pen.Id });
            Assert.Equal(new[] { "Pen" }, Names(byId));
            // 10 stocked minus 2 sold minus 1 used as parts gives 7.
            Assert.Equal(7, byId[0].Inventory);

            Assert.Equal(new[] { "Pen" }, Names(GoodsProvider.GetList(new MyGoodsFilter { Id = pen.Id })));
            Assert.Equal(new[] { "Book" }, Names(GoodsProvider.GetList(new MyGoodsFilter { Name = "oo" })));
            Assert.Equal(new[] { "Pen" }, Names(GoodsProvider.GetList(new MyGoodsFilter { Remark = "ink" })));
            Assert.Equal(new[] { "Book" }, Names(GoodsProvider.GetList(new MyGoodsFilter { Cate = new MyGoodsCate { Id = "C2" } })));
            // The prices are 3 and 7, so PriceMin 5 keeps only the book and PriceMax 5 keeps only
            // the pen. Inventories of 7 and 0 split the same way around 5.
            Assert.Equal(new[] { "Book" }, Names(GoodsProvider.GetList(new MyGoodsFilter { PriceMin = 5 })));
            Assert.Equal(new[] { "Pen" }, Names(GoodsProvider.GetList(new MyGoodsFilter { PriceMax = 5 })));
            Assert.Equal(new[] { "Pen" }, Names(GoodsProvider.GetList(new MyGoodsFilter { InventoryCountMin = 5 })));
            Assert.Equal(new[] { "Book" }, Names(GoodsProvider.GetList(new MyGoodsFilter { InventoryCountMax = 5 })));

            List<MyGoods> book = GoodsProvider.GetList(new MyGoodsFilter { Name = "Book" });
            Assert.Equal(0, book[0].Inventory);
        }

        [Fact]
        public void SearchInventoryLowListsGoodsAtOrBelowTheirMinimum()
        {
            // pen: 7 in stock, minimum 4; book: none, minimum 0; glue: none, minimum 5
            GoodsProvider.Insert(new MyGoods { Name = "Glue", Price = 2, Count = 3, InventoryMin = 5 });

            // The pen's 7 is above its minimum of 4. The book's 0 is at its minimum of 0 and the
            // glue's 0 is below 5, so both count as low.
            Assert.Equal(new[] { "Book", "Glue" }, Names(GoodsProvider.SearchInventoryLow()));
            // With argument 1, the search returns one entry.
            Assert.Single(GoodsProvider.SearchInventoryLow(1));
        }

        [Fact]
        public void InventorySqlForMissingGoodsAddsNoStockRecord()
        {
            Func<string, string[]>[] builders = { GoodsProvider.GetUpdateInventorySQLByStock, GoodsProvider.GetUpdateInventorySQLBySales, GoodsProvider.GetUpdateInventorySQLByParts };
            foreach (Func<string, string[]> build in builders)
            {
                string[] sql = build("missing");
                Assert.Contains("WHERE GOODS_ID='missing'", sql[0]);
                // The second statement is null when no goods row has that ID.
                Assert.Null(sql[1]);
            }
        }
    }
}
