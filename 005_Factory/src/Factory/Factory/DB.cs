using System;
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
            ConnectionString = "Data Source=db-server.example;Initial Catalog=ElroNor;Persist Security Info=True;User ID=sa;Password=YOUR_PASSWORD";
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
