using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Entity;

namespace DataProvider
{
    public class ConfigProvider
    {
        #region 数据库目录版本信息

        /// <summary>
        /// 数据库目录版本信息
        /// </summary>
        public static string DbVersion
        {
            get
            {
                return GetValue("DBVERSION");
            }
        }

        #endregion

        #region 扩展字段列


        private static System.Collections.ArrayList exProperies_ServiceSales;

        public static System.Collections.ArrayList ExProperies_ServiceSales
        {
            get
            {

                return exProperies_ServiceSales;
            }
            set
            {
                exProperies_ServiceSales = value;
            }
        }
        #endregion

        #region 操作DataBase

        /// <summary>
        /// 获取某属性
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetValue(string key)
        {
            String strSql = "SELECT VALUE FROM CONFIG WHERE KEY = @KEY";

            System.Data.SQLite.SQLiteParameter myParameterKey = new System.Data.SQLite.SQLiteParameter("@KEY", key);
            List<System.Data.SQLite.SQLiteParameter> paras = new List<System.Data.SQLite.SQLiteParameter>();
            paras.Add(myParameterKey);

            DataSet ds = DatabaseProvider.baseProvider.ExecuteDataSet(strSql, paras);
            if (ds.Tables[0].Rows.Count >= 1)
            {
                return (string)ds.Tables[0].Rows[0]["VALUE"];
            }
            return null;
        }

        /// <summary>
        /// 更新某属性
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool SetValue(string key, string value)
        {
            String strSql = "UPDATE  CONFIG SET VALUE = @VALUE WHERE KEY = @KEY ";

            System.Data.SQLite.SQLiteParameter myParameterKey = new System.Data.SQLite.SQLiteParameter("@KEY", key);
            System.Data.SQLite.SQLiteParameter myParameterValue = new System.Data.SQLite.SQLiteParameter("@VALUE", value);
            List<System.Data.SQLite.SQLiteParameter> paras = new List<System.Data.SQLite.SQLiteParameter>();
            paras.Add(myParameterKey);
            paras.Add(myParameterValue);

            return DatabaseProvider.baseProvider.ExecuteNonQuery(strSql, paras);
        }
        #endregion
    }
}
