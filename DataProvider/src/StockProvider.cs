using Common;
using System;
using System.Collections.Generic;
using Entity;
using System.Data;

namespace DataProvider
{
    public class StockProvider
    {

        public static int GetCount()
        {
            string strSql = "SELECT COUNT(ID) FROM MYSTOCK ; ";
            return Convert.ToInt32(DatabaseProvider.baseProvider.ExecuteScalar(strSql));
        }

        /// <summary>
        /// Query one record matching the filter.
        /// </summary>
        /// <param name="filter">Filter.</param>
        public static MyStock GetOne(MyStock filter)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            string strSql = "SELECT * FROM MYSTOCK " + where + "Limit 0,1 ; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count == 1)
            {
                return GetEntryFromRow(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public static List<MyStock> GetList(MyStock filter, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            return GetList(where, paras, count);
        }

        public static List<MyStock> GetList(MyStockFilter filter, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            return GetList(where, paras, count);
        }

        private static List<MyStock> GetList(string where, List<System.Data.SQLite.SQLiteParameter> paras, int count)
        {
            List<MyStock> list = null;
            string countStr = String.Empty;

            if (count > 0)
            {
                countStr = string.Format(" Limit 0,{0}", count);
            }

            string strSql = "SELECT * FROM MYSTOCK " + where + countStr + "; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count > 0)
            {
                list = new List<MyStock>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(GetEntryFromRow(dr));
                }

            }
            return list;
        }

        private static void ApplyFilter(MyStock filter, out string where, out List<System.Data.SQLite.SQLiteParameter> paras)
        {
            List<System.Data.SQLite.SQLiteParameter> parasNew = new List<System.Data.SQLite.SQLiteParameter>();

            where = " WHERE (1=1) ";      

            if (!string.IsNullOrWhiteSpace(filter.ID))
            {
                where += " AND ID = @ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@ID", filter.ID);
                parasNew.Add(myParameter);
            }

            if (filter.Begin != DateTime.MinValue && filter.End != DateTime.MinValue)
            {
                where += " AND USETIME > @Begin ";
                System.Data.SQLite.SQLiteParameter myParameter_Begin = new System.Data.SQLite.SQLiteParameter("@Begin", filter.Begin.ToString("yyyy-MM-dd 00:00:00"));
                parasNew.Add(myParameter_Begin);

                where += " AND USETIME < @End ";
                System.Data.SQLite.SQLiteParameter myParameter_End = new System.Data.SQLite.SQLiteParameter("@End", filter.End.ToString("yyyy-MM-dd 23:59:59"));
                parasNew.Add(myParameter_End);
            }


            // 名称
            if (!string.IsNullOrWhiteSpace(filter.GoodsName) && filter.GoodsName != "spnull")
            {
                where += " AND (GOODS_ID LIKE @GoodsName )";
                string like = "%" + filter.GoodsName + "%";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@GoodsName", like);
                parasNew.Add(myParameter);
            }

            if (filter.GoodsName == "spnull")
            {
                where += " AND IFNULL(GOODS_ID,'') = '' ";
            }  

            where += " ORDER BY USETIME DESC ";

            paras = parasNew;
        }

        private static void ApplyFilter(MyStockFilter filter, out string where, out List<System.Data.SQLite.SQLiteParameter> paras)
        {
            List<System.Data.SQLite.SQLiteParameter> parasNew = new List<System.Data.SQLite.SQLiteParameter>();

            where = " WHERE (1=1) ";

            if (!string.IsNullOrWhiteSpace(filter.ID))
            {
                where += " AND ID = @ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@ID", filter.ID);
                parasNew.Add(myParameter);
            }

            if (filter.Begin != DateTime.MinValue && filter.End != DateTime.MinValue)
            {
                where += " AND USETIME > @Begin AND USETIME < @End ";
                System.Data.SQLite.SQLiteParameter myParameter_Begin = new System.Data.SQLite.SQLiteParameter("@Begin", filter.Begin.ToString("yyyy-MM-dd 00:00:00"));
                parasNew.Add(myParameter_Begin);

                System.Data.SQLite.SQLiteParameter myParameter_End = new System.Data.SQLite.SQLiteParameter("@End", filter.End.ToString("yyyy-MM-dd 23:59:59"));
                parasNew.Add(myParameter_End);
            }

            where += " ORDER BY USETIME DESC , CREATETIME DESC ";

            paras = parasNew;
        }


        internal static MyStock GetEntryFromRow(System.Data.DataRow dr)
        {
            if (dr != null && dr.Table != null)
            {
                MyStock model = new MyStock();
                DataColumnCollection col = dr.Table.Columns;



                if (col.Contains("ID") && dr["ID"] != DBNull.Value)
                {
                    model.ID = (string)dr["ID"];
                }

                if (col.Contains("GOODS_ID") && dr["GOODS_ID"] != DBNull.Value)
                {
                    model.Idx = (string)dr["GOODS_ID"];
                }

                if (col.Contains("COUNT") && dr["COUNT"] != DBNull.Value)
                {
                    model.Count = Convert.ToDecimal(dr["COUNT"]);
                }

                if (col.Contains("PRICE") && dr["PRICE"] != DBNull.Value)
                {
                    model.Price = (decimal)dr["PRICE"];
                }

                if (col.Contains("USE_COUNT") && dr["USE_COUNT"] != DBNull.Value)
                {
                    model.Level = (decimal)dr["USE_COUNT"];
                }

                if (col.Contains("USETIME") && dr["USETIME"] != DBNull.Value)
                {
                    model.Date = (DateTime)dr["USETIME"];
                }

                if (col.Contains("USER_ID") && dr["USER_ID"] != DBNull.Value)
                {
                    model.User_ID = (string)dr["USER_ID"];
                }

                if (col.Contains("USER_NAME") && dr["USER_NAME"] != DBNull.Value)
                {
                    model.User_Name = (string)dr["USER_NAME"];
                }

                return model;
            }

            return null;
        }

        #region from StockManage

        public static bool Insert(MyStock entry)
        {

            DataWapper w = new DataWapper();

            w.myStock = entry;
            w.action = DataAction.Insert;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);

            return true;

        }

        public static bool Update(MyStock entry)
        {
            DataWapper w = new DataWapper();

            w.myStock = entry;
            w.action = DataAction.Update;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }

        public static bool Delete(MyStock entry)
        {
            DataWapper w = new DataWapper();

            w.myStock = entry;
            w.action = DataAction.Delete;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }


        #endregion
    }

    public class GoodsProvider
    {
        #region compare

        public static int GetCount()
        {
            string strSql = "SELECT COUNT(ID) FROM MYGOODS ; ";
            return Convert.ToInt32(DatabaseProvider.baseProvider.ExecuteScalar(strSql));
        }

        /// <summary>
        /// Query one record matching the filter.
        /// </summary>
        /// <param name="filter">Filter.</param>
        public static MyGoods GetOne(MyGoods filter)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            string strSql = "SELECT * FROM MYGOODS T " + where + " Limit 0,1 ; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count == 1)
            {
                return GetEntryFromRow(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public static List<MyGoods> GetList(string keyword, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras = new List<System.Data.SQLite.SQLiteParameter>();
            string where = "WHERE ";

            if (!String.IsNullOrWhiteSpace(keyword))
            {
                where += " (NAME LIKE @Keyword OR MESSAGE LIKE @Keyword) AND ";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Keyword", "%" + keyword + "%");
                paras.Add(myParameter);
            }

            return GetList(where + " 1=1 ", paras, count);
        }

        public static List<MyGoods> GetList(MyGoods filter, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            return GetList(where, paras, count);
        }

        public static List<MyGoods> GetList(MyGoodsFilter filter, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            return GetList(where, paras, count);
        }

        private static void ApplyFilter(MyGoods filter, out string where, out List<System.Data.SQLite.SQLiteParameter> paras)
        {
            List<System.Data.SQLite.SQLiteParameter> parasNew = new List<System.Data.SQLite.SQLiteParameter>();

            where = " WHERE (1=1) ";
           
            if (!string.IsNullOrWhiteSpace(filter.Id))
            {
                where += " AND T.ID = @ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@ID", filter.Id);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Name))
            {
                where += " AND NAME = @Name";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Name", filter.Name);
                parasNew.Add(myParameter);
            }

            if(filter.Price > 0)
            {
                where += " AND PRICE = @Price";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Price", filter.Price);
                parasNew.Add(myParameter);
            }

            if (filter.Count > 0)
            {
                where += " AND COUNT = @Count";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Count", filter.Count);
                parasNew.Add(myParameter);
            }

            if (filter.Cate != null && !string.IsNullOrWhiteSpace(filter.Cate.Id))
            {
                where += " AND TYPE_ID = @Type_ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Type_ID", filter.Cate.Id);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Remark))
            {
                where += " AND MESSAGE = @Message";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Message", filter.Remark);
                parasNew.Add(myParameter);
            }


            paras = parasNew;
        }

        private static void ApplyFilter(MyGoodsFilter filter, out string where, out List<System.Data.SQLite.SQLiteParameter> paras)
        {
            List<System.Data.SQLite.SQLiteParameter> parasNew = new List<System.Data.SQLite.SQLiteParameter>();

            where = " WHERE (1=1) ";

            if (!string.IsNullOrWhiteSpace(filter.Id))
            {
                where += " AND T.ID = @ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@ID", filter.Id);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Name))
            {
                where += " AND NAME LIKE @Name";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Name", "%" + filter.Name + "%");
                parasNew.Add(myParameter);
            }

            if (filter.PriceMin > 0)
            {
                where += " AND PRICE >= @PriceMin";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@PriceMin", filter.PriceMin);
                parasNew.Add(myParameter);
            }

            if (filter.PriceMax > 0)
            {
                where += " AND PRICE <= @PriceMax";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@PriceMax", filter.PriceMax);
                parasNew.Add(myParameter);
            }

            if (filter.InventoryCountMin > 0)
            {
                where += " AND COUNT >= @CountMin";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@CountMin", filter.InventoryCountMin);
                parasNew.Add(myParameter);
            }

            if (filter.InventoryCountMax > 0)
            {
                where += " AND COUNT <= @CountMax";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@CountMax", filter.InventoryCountMax);
                parasNew.Add(myParameter);
            }

            if (filter.Cate != null && !string.IsNullOrWhiteSpace(filter.Cate.Id))
            {
                where += " AND TYPE_ID = @Type_ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Type_ID", filter.Cate.Id);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Remark))
            {
                where += " AND MESSAGE LIKE @_message ";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@_message", "%" + filter.Remark + "%");
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.GOODS_ID_FILTER))
            {
                where += " AND " + filter.GOODS_ID_FILTER + " ,'')= ''";
            }

            if (filter.count_low > 0)
            {
                where += " AND(IFNULL(O.COUNT_STOCKS, 0) - IFNULL(O.COUNT_PARTS, 0) - IFNULL(O.COUNT_SALES, 0) <= T.COUNT_STOCKBORDER)";
            }


            paras = parasNew;
        }

        public static List<MyGoods> SearchInventoryLow(int count = 0)
        {
            MyGoodsFilter filter_Goods = new MyGoodsFilter();
            filter_Goods.count_low = 1;
            return GetList(filter_Goods, count);
        }


        private static List<MyGoods> GetList(string where, List<System.Data.SQLite.SQLiteParameter> paras, int count)
        {
            List<MyGoods> list = null;
            string countStr = String.Empty;

            if (count > 0)
            {
                countStr = string.Format(" Limit 0,{0}", count);
            }

            // 只包含了部分字段
            string strSql = "SELECT T.ID,T.NAME,T.PRICE,T.COUNT,T.TYPE_ID,T.MESSAGE,T.orig_ID,T.COUNT_LOWLEVELS,T.COUNT_STOCKBORDER" + 
                            ",  IFNULL(O.COUNT_STOCKS,0) - IFNULL(O.COUNT_PARTS,0) - IFNULL(O.COUNT_SALES,0) AS COUNT_INVENTORY" +
                            " FROM MYGOODS T LEFT JOIN " +
                            " MYINVENTORY O ON T.ID = O.GOODS_ID " + where + countStr + "; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count > 0)
            {
                list = new List<MyGoods>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(GetEntryFromRow(dr));
                }

            }
            return list;
        }

        #endregion



        /// <summary>
        /// 根据dataRow生成一个MyGoods
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        internal static MyGoods GetEntryFromRow(System.Data.DataRow dr)
        {
            if (dr != null && dr.Table != null)
            {
                MyGoods model = new MyGoods();
                DataColumnCollection col = dr.Table.Columns;



                if (col.Contains("ID") && dr["ID"] != DBNull.Value)
                {
                    model.Id = (string)dr["ID"];
                }

                if (col.Contains("NAME") && dr["NAME"] != DBNull.Value)
                {
                    model.Name = (string)dr["NAME"];
                }

                if (col.Contains("PRICE") && dr["PRICE"] != DBNull.Value)
                {
                    model.Price = Convert.ToDouble(dr["PRICE"]);
                }

                if (col.Contains("COUNT") && dr["COUNT"] != DBNull.Value)
                {
                    model.Count = Convert.ToInt32(dr["COUNT"]);
                }

                if (col.Contains("TYPE_ID") && dr["TYPE_ID"] != DBNull.Value)
                {
                    model.Cate = new MyGoodsCate { Id = (string)dr["TYPE_ID"] };
                }

                if (col.Contains("MESSAGE") && dr["MESSAGE"] != DBNull.Value)
                {
                    model.Remark = (string)dr["MESSAGE"];
                }

                if (col.Contains("orig_ID") && dr["orig_ID"] != DBNull.Value)
                {
                    model.Orig_ID = (string)dr["orig_ID"];
                }

                if (col.Contains("COUNT_LOWLEVELS") && dr["COUNT_LOWLEVELS"] != DBNull.Value)
                {
                    model.Count_LowLevels = Convert.ToInt32(dr["COUNT_LOWLEVELS"]);
                }

                if (col.Contains("COUNT_STOCKBORDER") && dr["COUNT_STOCKBORDER"] != DBNull.Value)
                {
                    model.InventoryMin = Convert.ToInt32(dr["COUNT_STOCKBORDER"]);
                }

                if (col.Contains("COUNT_INVENTORY") && dr["COUNT_INVENTORY"] != DBNull.Value)
                {
                    model.Inventory = Convert.ToInt32(dr["COUNT_INVENTORY"]);
                }



                return model;
            }

            return null;
        }

        #region form stockView

        public static bool Insert(MyGoods entry)
        {

            DataWapper w = new DataWapper();
            w.action = DataAction.Insert;

            w.myGoods = entry;
            w.myGoods.Id = Guid.NewGuid().ToString();

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);

            return true;

        }

        public static bool Update(MyGoods entry)
        {
            DataWapper w = new DataWapper();

            w.myGoods = entry;
            w.action = DataAction.Update;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }

        public static bool Delete(String id)
        {
            DataWapper w = new DataWapper();

            w.myGoods.Id = id;
            w.action = DataAction.Delete;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }



        #endregion

        #region inventory manager


        /// <summary>
        /// 备货时增加库存
        /// </summary>
        /// <param name="goodId"></param>
        /// <returns></returns>
        internal static String[] GetUpdateInventorySQLByStock(String goodId)
        {

            String[] sql = new String[2];
            // 操作库存和记录

            MyGoodsFilter filter_Goods = new MyGoodsFilter();
            filter_Goods.Id = goodId;
            List<MyGoods> listGoods = GetList(filter_Goods);

            // update inventory count
            sql[0] = "  UPDATE MYINVENTORY SET COUNT_STOCKS = COUNT_STOCKS + '" + (listGoods == null ? 0 : listGoods[0].COUNT_ORDER_REQUIRE) + "'  WHERE GOODS_ID='" + (goodId ?? String.Empty).Replace("'", "''") + "' ;";

            // add stock record 
            if (listGoods != null && listGoods[0].COUNT_ORDER_REQUIRE > 0)
            {
                MyStock model_Stock = new MyStock();

                model_Stock.ID = Guid.NewGuid().ToString();
                model_Stock.Idx = goodId;
                model_Stock.Date = DateTime.Now;
                model_Stock.Count = listGoods[0].COUNT_ORDER_REQUIRE;
                model_Stock.Price = (decimal)listGoods[0].Price;

                sql[1] = StockManage.GetInsertString(model_Stock);
            }

            return sql;
        }

        /// <summary>
        /// 销售
        /// </summary>
        /// <param name="goodId"></param>
        /// <returns></returns>
        internal static String[] GetUpdateInventorySQLBySales(String goodId)
        {
            String[] sql = new String[2];
            // 操作库存和记录

            MyGoodsFilter filter_Goods = new MyGoodsFilter();
            filter_Goods.Id = goodId;
            List<MyGoods> listGoods = GetList(filter_Goods);

            // update inventory count
            sql[0] = "  UPDATE MYINVENTORY SET COUNT_SALES = COUNT_SALES + '" + (listGoods == null ? 0 : listGoods[0].COUNT_ORDER_REQUIRE) + "'  WHERE GOODS_ID='" + (goodId ?? String.Empty).Replace("'", "''") + "' ;";

            // add stock record 
            if (listGoods != null && listGoods[0].COUNT_ORDER_REQUIRE > 0)
            {
                MyStock model_Stock = new MyStock();

                model_Stock.ID = Guid.NewGuid().ToString();
                model_Stock.Idx = goodId;
                model_Stock.Date = DateTime.Now;
                model_Stock.Count = listGoods[0].COUNT_ORDER_REQUIRE;
                model_Stock.Price = (decimal)listGoods[0].Price;

                sql[1] = StockManage.GetInsertString(model_Stock);
            }

            return sql;
        }

        internal static String[] GetUpdateInventorySQLByParts(String goodId)
        {
            String[] sql = new String[2];
            // 操作库存和记录

            MyGoodsFilter filter_Goods = new MyGoodsFilter();
            filter_Goods.Id = goodId;
            List<MyGoods> listGoods = GetList(filter_Goods);


            // update inventory count
            sql[0] = "  UPDATE MYINVENTORY SET COUNT_PARTS = COUNT_PARTS + '" + (listGoods == null ? 0 : listGoods[0].COUNT_ORDER_REQUIRE) + "'  WHERE GOODS_ID='" + (goodId ?? String.Empty).Replace("'", "''") + "' ;";

            // add stock record 
            if (listGoods != null && listGoods[0].COUNT_ORDER_REQUIRE > 0)
            {
                MyStock model_Stock = new MyStock();

                model_Stock.ID = Guid.NewGuid().ToString();
                model_Stock.Idx = goodId;
                model_Stock.Date = DateTime.Now;
                model_Stock.Count = listGoods[0].COUNT_ORDER_REQUIRE;
                model_Stock.Price = (decimal)listGoods[0].Price;

                sql[1] = StockManage.GetInsertString(model_Stock);
            }
            return sql;
        }

        #endregion
    }

    public class UserProvider
    {
        #region 成员

        /// <summary>
        /// Query one record matching the filter.
        /// </summary>
        /// <param name="filter">Filter.</param>
        public static MyUser GetOne(MyUser filter)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            string strSql = "SELECT * FROM MYUSER " + where + " Limit 0,1 ; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count == 1)
            {
                return GetEntryFromRow(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public static List<MyUser> GetList(MyUser filter, int count = 0)
        {
            List<System.Data.SQLite.SQLiteParameter> paras;
            string where;

            ApplyFilter(filter, out where, out paras);

            return GetList(where, paras, count);
        }

        private static List<MyUser> GetList(string where, List<System.Data.SQLite.SQLiteParameter> paras, int count)
        {
            List<MyUser> list = null;
            string countStr = String.Empty;

            if (count > 0)
            {
                countStr = string.Format(" Limit 0,{0}", count);
            }

            string strSql = "SELECT * FROM MYUSER " + where + countStr + "; ";

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count > 0)
            {
                list = new List<MyUser>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(GetEntryFromRow(dr));
                }

            }
            return list;
        }

        private static void ApplyFilter(MyUser filter, out string where, out List<System.Data.SQLite.SQLiteParameter> paras)
        {
            List<System.Data.SQLite.SQLiteParameter> parasNew = new List<System.Data.SQLite.SQLiteParameter>();

            where = " WHERE (1=1) ";

            if (!string.IsNullOrWhiteSpace(filter.ID))
            {
                where += " AND ID = @ID";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@ID", filter.ID);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Name))
            {
                where += " AND NAME = @Name";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Name", filter.Name);
                parasNew.Add(myParameter);
            }

            if (!string.IsNullOrWhiteSpace(filter.Password))
            {
                where += " AND PASSWORD = @Password";
                System.Data.SQLite.SQLiteParameter myParameter = new System.Data.SQLite.SQLiteParameter("@Password", SecurityHelper.EncodeBase64(filter.Password));
                parasNew.Add(myParameter);
            }


            paras = parasNew;
        }


        internal static MyUser GetEntryFromRow(System.Data.DataRow dr)
        {
            if (dr != null && dr.Table != null)
            {
                MyUser model = new MyUser();
                DataColumnCollection col = dr.Table.Columns;

                if (col.Contains("ID") && dr["ID"] != DBNull.Value)
                {
                    model.ID = (string)dr["ID"];
                }

                if (col.Contains("NAME") && dr["NAME"] != DBNull.Value)
                {
                    model.Name = (string)dr["NAME"];
                }

                if (col.Contains("PASSWORD") && dr["PASSWORD"] != DBNull.Value)
                {
                    model.Password = SecurityHelper.DecodeBase64((string)dr["PASSWORD"]);
                }

                return model;
            }

            return null;
        }

        #region

        public static bool Insert(MyUser entry)
        {

            DataWapper w = new DataWapper();

            w.myUser = entry;
            w.action = DataAction.Insert;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);

            return true;

        }

        public static bool Update(MyUser entry)
        {
            DataWapper w = new DataWapper();

            w.myUser = entry;
            w.action = DataAction.Update;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }

        public static bool Delete(MyUser entry)
        {
            DataWapper w = new DataWapper();

            w.myUser = entry;
            w.action = DataAction.Delete;

            DatabaseProvider.baseProvider.ExecuteNonQuery(w);
            return true;
        }


        #endregion
        #endregion
    }
}
