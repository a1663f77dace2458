/*
 * Maps a MyStock record to the MYSTOCK columns and builds its insert statement. GetValues is
 * shared with DataWapper, which uses it for inserts, updates and deletes of stock.
 */
using System;
using System.Collections.Generic;
using Entity;

namespace Common
{
    public class StockManage
    {
        /// <summary>
        /// 库存记录的 INSERT，值作参数
        /// </summary>
        public static string GetInsertString(MyStock entry)
        {
            // The insert column list includes CREATETIME, so it matches the columns DataWapper
            // inserts for stock.
            return DataWapper.GetInsertString("MYSTOCK", GetValues(entry, DataAction.Insert).Keys);
        }

        /// <summary>
        /// MYSTOCK 的列和值；CREATETIME 只在插入时写
        /// </summary>
        internal static Dictionary<string, object> GetValues(MyStock entry, DataAction action)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("ID", entry.ID);
            values.Add("GOODS_ID", entry.Idx);
            values.Add("COUNT", entry.Count);
            values.Add("PRICE", entry.Price);
            values.Add("USE_COUNT", entry.Level);
            values.Add("USETIME", entry.Date);
            // A null user is written as "", which the tests read back for a record saved without a
            // user.
            values.Add("USER_ID", entry.User_ID ?? String.Empty);
            values.Add("MESSAGE", String.Empty);
            if (action == DataAction.Insert)
            {
                // Added only for inserts, so an update never overwrites the creation time. The
                // value is taken at the moment the values are built.
                values.Add("CREATETIME", DateTime.Now);
            }
            return values;
        }
    }
}
