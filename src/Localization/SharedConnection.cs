using System.Data;
using System.Threading.Tasks;
using Clipboard;
using MySql.Data.MySqlClient;

namespace Localization
{
    /// <summary>
    /// One database connection shared by the download records: EnsureOpenAsync() makes and opens it, Connection is it.
    /// </summary>
    internal static class SharedConnection
    {
        public static MySqlConnection Connection;

        public static async Task EnsureOpenAsync()
        {
            if (Connection == null)
            {
                Connection = ConnectionFactory.CreateConnection();
            }
            if (Connection.State != ConnectionState.Open)
            {
                await Connection.OpenAsync();
            }
        }
    }
}
