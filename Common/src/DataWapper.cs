/*
 * Turns one entity into a parameterised INSERT, UPDATE or DELETE for its table. GetSql calls
 * GetValues, which picks the table from the first non-null of myStock, then myUser, then myGoods,
 * and maps the entity's properties to column names. Each column becomes a parameter named "@" plus
 * the column, so the SQL text never holds the values. StockManage shares GetInsertString and
 * supplies the stock columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Entity;

namespace Common
{
    /// <summary>
    /// DataWapper 要做的写入
    /// </summary>
    public enum DataAction
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>
    /// 带一个要写入的对象：myStock、myUser，都为空时是myGoods
    /// </summary>
    public class DataWapper
    {
        public MyStock myStock;

        /// <summary>
        /// Starts non-null, so a wrapper with neither myStock nor myUser set writes goods.
        /// </summary>
        public MyGoods myGoods = new MyGoods();

        public MyUser myUser;

        public DataAction action;

        /// <summary>
        /// 按action生成对象的 INSERT、按ID的 UPDATE 或按ID的 DELETE，值放入paras
        /// </summary>
        internal string GetSql(List<SQLiteParameter> paras)
        {
            string table;
            Dictionary<string, object> values = GetValues(out table);

            if (action == DataAction.Delete)
            {
                // A delete needs only the ID, so the other columns are built but not passed.
                paras.Add(new SQLiteParameter("@ID", values["ID"]));
                return "DELETE FROM " + table + " WHERE ID = @ID ;";
            }

            foreach (KeyValuePair<string, object> item in values)
            {
                paras.Add(new SQLiteParameter("@" + item.Key, item.Value));
            }

            if (action == DataAction.Update)
            {
                List<string> sets = new List<string>();
                foreach (string column in values.Keys)
                {
                    // ID is in the SET list too and is set to its own value, because every column
                    // is written. For users this gives "UPDATE MYUSER SET ID = @ID, NAME = @NAME,
                    // PASSWORD = @PASSWORD WHERE ID = @ID ;".
                    sets.Add(column + " = @" + column);
                }
                return "UPDATE " + table + " SET " + String.Join(", ", sets) + " WHERE ID = @ID ;";
            }

            return GetInsertString(table, values.Keys);
        }

        internal static string GetInsertString(string table, IEnumerable<string> columns)
        {
            // For example, table MYUSER with columns ID and NAME gives "INSERT INTO MYUSER (ID,
            // NAME) VALUES (@ID, @NAME) ;". The placeholder names match the parameters GetSql
            // adds, so the order of the columns does not matter.
            return "INSERT INTO " + table + " (" + String.Join(", ", columns) + ") VALUES (@" + String.Join(", @", columns) + ") ;";
        }

        private Dictionary<string, object> GetValues(out string table)
        {
            // myStock is checked first, so a wrapper with both myStock and myUser set writes the
            // stock.
            if (myStock != null)
            {
                table = "MYSTOCK";
                return StockManage.GetValues(myStock, action);
            }

            if (myUser != null)
            {
                table = "MYUSER";
                Dictionary<string, object> user = new Dictionary<string, object>();
                user.Add("ID", myUser.ID);
                user.Add("NAME", myUser.Name);
                // The password is stored as Base64 of its UTF-8 bytes. A null password becomes the
                // encoding of the empty string.
                user.Add("PASSWORD", SecurityHelper.EncodeBase64(myUser.Password ?? String.Empty));
                return user;
            }

            table = "MYGOODS";
            Dictionary<string, object> goods = new Dictionary<string, object>();
            goods.Add("ID", myGoods.Id);
            goods.Add("NAME", myGoods.Name);
            goods.Add("PRICE", myGoods.Price);
            goods.Add("COUNT", myGoods.Count);
            // A null category, remark or Orig_ID is written as an empty string, so reading the row
            // back gives "" rather than null.
            goods.Add("TYPE_ID", myGoods.Cate?.Id ?? String.Empty);
            goods.Add("MESSAGE", myGoods.Remark ?? String.Empty);
            goods.Add("orig_ID", myGoods.Orig_ID ?? String.Empty);
            goods.Add("COUNT_LOWLEVELS", myGoods.Count_LowLevels);
            goods.Add("COUNT_STOCKBORDER", myGoods.InventoryMin);
            return goods;
        }
    }
}
