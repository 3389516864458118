/*
 * Keeps one SQL Server connection for subclasses, with its string read from configuration when
 * constructed. Open creates the connection on first use and reopens it later, and Close expects
 * Open to have run first.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;



namespace Factory
{
    public class DB
    {

        #region Connection Field
        protected SqlConnection Connection;
        protected string ConnectionString;
        #endregion

        public DB()
        {
            //连接串(含账号密码)由程序的配置文件connectionStrings中的ElroNor提供,不写在代码里
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ElroNor"];
            // A missing entry leaves the string null, so nothing fails here.
            ConnectionString = setting == null ? null : setting.ConnectionString;
        }

        public void Open()
        {
            if (Connection == null)
            {
                Connection = new SqlConnection(ConnectionString);
                Connection.Open();
            }
            else
            {
                // Only the Closed state reopens; any other state, such as Broken or already Open,
                // is left as it is.
                if (Connection.State.Equals(ConnectionState.Closed))
                    Connection.Open();
            }
        }

        public void Close()
        {
            if (Connection.State.Equals(ConnectionState.Open))
            {
                Connection.Close();
            }
        }

    }
}
