using System;
using System.IO;
using Common;

namespace DataProvider
{
    /// <summary>
    /// 数据仓库提供
    /// </summary>
    public class DatabaseProvider
    {
        internal static Common.BaseProvider baseProvider;

        /// <summary>
        /// 返回数据库版本
        /// </summary>
        public static Version DatabaseVersion
        {
            get
            {
                return new Version(ConfigProvider.DbVersion);
            }
        }

        /// <summary>
        /// 设定数据库
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        /// <param name="dbPassword">数据库密码</param>
        public static void DatabaseSet(string dbPath, string dbPassword)
        {
            // 关闭连接

            DatabaseClose();

            // 设定连接

            baseProvider = new BaseProvider(dbPath, dbPassword);
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public static void DatabaseClose()
        {
            if (baseProvider != null)
            {
                baseProvider.Close();
                baseProvider = null;
            }
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        /// <param name="dbPassword">数据库密码</param>
        public static string DatabasCreate(string dbPath, string dbPassword)
        {
            // 关闭连接

            DatabaseClose();


            // 创建数据库

            if (!String.IsNullOrWhiteSpace(dbPath))
            {
                var dbDir = Path.GetDirectoryName(dbPath);

                if (!String.IsNullOrEmpty(dbDir) && !Directory.Exists(dbDir))
                {
                    Directory.CreateDirectory(dbDir);
                }

                SQLiteManage.CreateDataBase(dbPath, dbPassword);
            }

            // 建立连接
            baseProvider = new BaseProvider(dbPath, dbPassword);


            // 创建数据表

            baseProvider.ExecuteNonQuery(SQLScript.ConfigDatabaseCreate);

            baseProvider.ExecuteNonQuery(SQLScript.CreateAndInitBookDatabase);

            return dbPath;
        }

        /// <summary>
        /// 数据库重命名
        /// </summary>
        public static void DatabaseRename(string newname, string dbPassword)
        {
            if (baseProvider != null)
            {
                BaseProvider oldProvider = baseProvider;

                // 关闭连接
                DatabaseClose();

                oldProvider.RenameDatabase(newname, dbPassword);

                baseProvider = new BaseProvider(newname, dbPassword);
            }
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <returns></returns>
        public static string DatabaseUpdate(Version current)
        {
            if (current != null)
            {
                string updateSql = SQLScript.GetUpdateSql(current);
                if (updateSql != String.Empty)
                {
                    baseProvider.ExecuteNonQuery(updateSql);
                    return ConfigProvider.DbVersion;
                }
            }

            return ConfigProvider.DbVersion;

        }
    }
}
