/*
 * Creates an empty SQLite database file at the given path through SQLiteConnection.CreateFile.
 */
using System.Data.SQLite;

namespace Common
{
    public class SQLiteManage
    {
        /// <summary>
        /// 创建新的空数据库文件；有密码时，第一次用密码打开它就加密
        /// </summary>
        public static void CreateDataBase(string dbPath, string dbPassword)
        {
            SQLiteConnection.CreateFile(dbPath);
        }
    }
}
