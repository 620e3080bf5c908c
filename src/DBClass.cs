using System;
using System.Configuration;
using MySqlConnector;

namespace Print_Delivery_Order
{
    public static class DBClass
    {
        /// <summary>
        /// The first column of the first row on the host database as a string; null when there is
        /// no row or the host can't be reached.
        /// </summary>
        public static string GetDataValueHost(string stSQL)
        {
            string ret = null;
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["Host"].ConnectionString))
                {
                    conn.Open();
                    using (MySqlCommand cmd = new MySqlCommand(stSQL, conn))
                    {
                        object value = cmd.ExecuteScalar();
                        if (value != null && value != DBNull.Value)
                        {
                            ret = value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassUtil.WriteLogFile("Error on GetDataValueHost() - " + ex.Message);
            }
            return ret;
        }
    }
}
