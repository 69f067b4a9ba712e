/*
 * Builds a new, unopened MySQL connection on each call, using AppSettings.Website as the server
 * and fixed credential, database and port parts placed into the connection string.
 */
using Localization;
using MySql.Data.MySqlClient;

namespace Clipboard
{
	internal class ConnectionFactory
	{
		public static MySqlConnection CreateConnection()
		{
			string server = AppSettings.Website;
			string pwd = Strings.Dh();
			string user = Strings.DI();
			string database = Strings.Di();
			string port = Strings.DJ();
			return new MySqlConnection(Strings.Dj() + server + Strings.DK() + pwd + Strings.Dk() + user + Strings.DL() + database + Strings.Dl() + port);
		}
	}
}
