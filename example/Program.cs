/*
 * Runs the data providers end to end against one encrypted database file. It creates the file,
 * inserts a goods item, lists goods by keyword and counts low inventory. It then records a stock
 * entry for that item, adds a user and tries to log in with the same name and password. Each step
 * prints its result, and the database is closed at the end.
 */
using System;
using System.IO;
using DataProvider;
using Entity;

namespace Example
{
    /// <summary>
    /// Creates a shop database at the path given (or under the temp folder), adds goods, a stock record and a user, and prints them back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no argument, the file goes in a backend-example folder under the temp path.
            string dbPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "backend-example", "shop.db");

            DatabaseProvider.DatabasCreate(dbPath, "example");
            Console.WriteLine("Database {0}, version {1}", dbPath, DatabaseProvider.DatabaseVersion);

            MyGoods pen = new MyGoods { Name = "Pen", Price = 3, Count = 10, Remark = "blue ink", InventoryMin = 5 };
            GoodsProvider.Insert(pen);
            // "ink" matches the pen through its remark "blue ink".
            foreach (MyGoods goods in GoodsProvider.GetList("ink"))
            {
                Console.WriteLine("Goods {0}: {1}, price {2}, inventory {3}", goods.Id, goods.Name, goods.Price, goods.Inventory);
            }
            Console.WriteLine("Low inventory: {0} goods", GoodsProvider.SearchInventoryLow().Count);

            // pen.Id is read after GoodsProvider.Insert, which fills it in, so this stock entry
            // links to the inserted pen.
            StockProvider.Insert(new MyStock { ID = Guid.NewGuid().ToString(), Idx = pen.Id, Count = 10, Price = 2.5m, Date = DateTime.Now });
            foreach (MyStock stock in StockProvider.GetList(new MyStock { GoodsName = pen.Id }))
            {
                Console.WriteLine("Stock {0}: goods {1}, count {2}, price {3}, on {4:yyyy-MM-dd HH:mm}", stock.ID, stock.Idx, stock.Count, stock.Price, stock.Date);
            }

            UserProvider.Insert(new MyUser { ID = Guid.NewGuid().ToString(), Name = "admin", Password = "secret" });
            // A non-null user means that both the name and the password matched.
            MyUser user = UserProvider.GetOne(new MyUser { Name = "admin", Password = "secret" });
            Console.WriteLine("Log-in as admin: {0}", user != null ? "accepted" : "refused");

            DatabaseProvider.DatabaseClose();
        }
    }
}
