using System.Data;
using System.Threading.Tasks;
using Clipboard;
using MySql.Data.MySqlClient;

namespace Localization
{
    /// <summary>
    /// One database connection shared by the download records: DN() makes and opens it, DO is it.
    /// </summary>
    internal static class so
    {
        public static MySqlConnection DO;

        public static async Task DN()
        {
            if (DO == null)
            {
                DO = ConnectionFactory.CreateConnection();
            }
            if (DO.State != ConnectionState.Open)
            {
                await DO.OpenAsync();
            }
        }
    }
}
