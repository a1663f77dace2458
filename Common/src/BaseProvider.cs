/*
 * Wraps one open SQLite connection to a database file and runs SQL on it, encrypted when a
 * password is given. The constructor opens the connection at once. Every Execute method builds its
 * command through CreateCommand on that shared connection, which stays open until Close.
 * ExecuteNonQuery(DataWapper) asks the wrapper for its SQL and parameters and sends both through
 * the parameterised overload. RenameDatabase moves the file by path and expects Close to have been
 * called first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// 一个SQLite数据库文件的连接
    /// </summary>
    public class BaseProvider
    {
        private string dbPath;

        private SQLiteConnection connection;

        /// <summary>
        /// Runs once, before the first use of the class, so the native resolver is in place before
        /// any connection loads the engine. Any library name other than "e_sqlite3" returns
        /// IntPtr.Zero, which lets the default loading go on.
        /// </summary>
        static BaseProvider()
        {
            // System.Data.SQLite 加载 e_sqlite3，它不能加密：换成 sqlite3mc
            NativeLibrary.SetDllImportResolver(typeof(SQLiteConnection).Assembly, (name, assembly, searchPath) =>
                name == "e_sqlite3" ? NativeLibrary.Load("sqlite3mc", assembly, searchPath) : IntPtr.Zero);
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        /// <param name="dbPassword">数据库密码，为空时不加密</param>
        public BaseProvider(string dbPath, string dbPassword)
        {
            this.dbPath = dbPath;

            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = dbPath;
            // With a null or empty password the connection string has no Password key, and the
            // file is opened unencrypted.
            if (!String.IsNullOrEmpty(dbPassword))
            {
                builder.Password = dbPassword;
            }

            connection = new SQLiteConnection(builder.ToString());
            // If Open fails it throws here, so a constructed provider always holds an open
            // connection.
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public DataSet ExecuteDataSet(string sql, List<SQLiteParameter> paras)
        {
            DataSet ds = new DataSet();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(CreateCommand(sql, paras)))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// 执行SQL，有行改变时返回true
        /// </summary>
        public bool ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 按DataWapper的动作写入它的对象
        /// </summary>
        public bool ExecuteNonQuery(DataWapper w)
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = w.GetSql(paras);
            return ExecuteNonQuery(sql, paras);
        }

        public bool ExecuteNonQuery(string sql, List<SQLiteParameter> paras)
        {
            using (SQLiteCommand cmd = CreateCommand(sql, paras))
            {
                // Returns true only when at least one row changed. For example, an UPDATE whose
                // WHERE ID matches no row affects 0 rows and gives false.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        public object ExecuteScalar(string sql)
        {
            using (SQLiteCommand cmd = CreateCommand(sql, null))
            {
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 把已关闭的数据库文件移到newname
        /// </summary>
        public void RenameDatabase(string newname, string dbPassword)
        {
            // File.Move throws if dbPath no longer exists or if a file named newname already
            // exists.
            File.Move(dbPath, newname);
        }

        private SQLiteCommand CreateCommand(string sql, List<SQLiteParameter> paras)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, connection);
            // A null list adds no parameters, which the ExecuteNonQuery(string) overload and
            // ExecuteScalar rely on.
            if (paras != null)
            {
                cmd.Parameters.AddRange(paras.ToArray());
            }
            return cmd;
        }
    }
}
