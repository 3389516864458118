using System.Data.SqlClient;

namespace Service
{
    public class DB
    {
        protected SqlConnection Connection;

        public static string conn()
        {
            string strcon = "Data Source=192.168.1.172;" +
                 "Initial Catalog=ElroNor;" +
                 "User ID=sa;" +
                 "Password=<password>";
            return strcon;
        }
    }
}
