/*
 * Looks up a named connection string in the application configuration and returns null, without
 * throwing, when that entry is missing.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace Service
{
    public class DB
    {
        /// <summary>
        /// The static conn() method never reads or sets this field.
        /// </summary>
        protected SqlConnection Connection;

        public static string conn()
        {
            //连接串(含账号密码)由程序的配置文件connectionStrings中的ElroNor提供,不写在代码里
            ConnectionStringSettings strcon = ConfigurationManager.ConnectionStrings["ElroNor"];
            // Callers must check for null before opening a connection with the result.
            return strcon == null ? null : strcon.ConnectionString;
        }
    }
}
