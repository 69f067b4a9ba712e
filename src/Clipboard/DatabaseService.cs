/*
 * Runs the account and license queries against MySQL, and each method opens its own connection
 * from ConnectionFactory and passes values as command parameters. Passwords go through
 * HashPassword before they are stored or compared, so every method that writes or checks a
 * password depends on that one hash form. Error handling differs by method: some swallow
 * exceptions, some let them reach the caller, and RegisterUser and AuthenticateUser report
 * outcomes as message strings.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using HandSchematic_by_MelriTix;
using Localization;
using MySql.Data.MySqlClient;

namespace Clipboard
{
	internal class DatabaseService
	{
		/// <summary>
		/// Returns the number of rows the update affected, or 0 when anything throws, because the
		/// exception is only written to the console.
		/// </summary>
		public int ChangePassword(string userName, string password)
		{
			int result = 0;
			MySqlConnection mySqlConnection = null;
			try
			{
				mySqlConnection = ConnectionFactory.CreateConnection();
				mySqlConnection.Open();
				string cmdText = Strings.dd();
				MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection);
				mySqlCommand.Parameters.AddWithValue(Strings.BN(), userName);
				mySqlCommand.Parameters.AddWithValue(Strings.dE(), HashPassword(password));
				result = mySqlCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				Console.WriteLine(Strings.de() + ex.Message);
			}
			finally
			{
				// The null-conditional is needed because the variable stays null if
				// CreateConnection itself throws.
				mySqlConnection?.Close();
			}

			return result;
		}

		/// <summary>
		/// There is no catch here, so connection and command errors reach the caller.
		/// </summary>
		public int InsertLicense(string userName, string password, string licenseCode)
		{
			MySqlConnection mySqlConnection = ConnectionFactory.CreateConnection();
			mySqlConnection.Open();
			string cmdText = Strings.dF();
			MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection);
			mySqlCommand.Parameters.AddWithValue(Strings.BN(), userName);
			mySqlCommand.Parameters.AddWithValue(Strings.dE(), HashPassword(password));
			mySqlCommand.Parameters.AddWithValue(Strings.df(), licenseCode);
			return mySqlCommand.ExecuteNonQuery();
		}

		public int ExtendLicense(string userName, string code, string days)
		{
			MySqlConnection mySqlConnection = ConnectionFactory.CreateConnection();
			mySqlConnection.Open();
			string cmdText = Strings.dG();
			MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection);
			// Reads one date value. Convert.ToString turns null into an empty string, which
			// DateTime.Parse rejects with a FormatException.
			Object obj = mySqlCommand.ExecuteScalar();
			String objString = Convert.ToString(obj);
			DateTime dateTime = DateTime.Parse(objString);
			// days must be integer text: "30" moves the date read above forward by thirty days,
			// and any non-numeric text throws a FormatException.
			int num = int.Parse(days);
			DateTime dateTime2 = dateTime.AddDays(num);
			string cmdText2 = Strings.dg();
			MySqlCommand mySqlCommand2 = new MySqlCommand(cmdText2, mySqlConnection);
			mySqlCommand2.Parameters.AddWithValue(Strings.BN(), userName);
			mySqlCommand2.Parameters.AddWithValue(Strings.dH(), code);
			mySqlCommand2.Parameters.AddWithValue(Strings.dh(), dateTime2.ToString(Strings.dI()));
			return mySqlCommand2.ExecuteNonQuery();
		}

		/// <summary>
		/// Ends the process when the first column of the first matching row differs from
		/// AppSettings.Nickname. If there is no row, the check is skipped; if the connection fails
		/// or the query exceeds the 5-second timeout, the empty catch swallows it. Either way the
		/// method returns normally.
		/// </summary>
		public void CheckAccessOrExit(string userName, string password, string key)
		{
			try
			{
				using MySqlConnection mySqlConnection = ConnectionFactory.CreateConnection();
				mySqlConnection.Open();
				string sql = Strings.di();
				using MySqlCommand mySqlCommand = new MySqlCommand(sql, mySqlConnection);
				mySqlCommand.Parameters.AddWithValue(Strings.BN(), userName);
				mySqlCommand.Parameters.AddWithValue(Strings.dE(), HashPassword(password));
				mySqlCommand.CommandTimeout = 5;
				using MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
				if (mySqlDataReader.Read())
				{
					string @string = mySqlDataReader.GetString(0);
					if (@string != AppSettings.Nickname)
					{
						MessageBox.Show(Strings.dJ());
						Environment.Exit(0);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Validation runs in a fixed order and returns the first failing message: missing fields,
		/// mismatched confirmation, existing user name, then the code checks. Only when all of them
		/// pass does it save settings, insert the user, open Form1 and return Strings.C().
		/// </summary>
		public string RegisterUser(UserLicense license)
		{
			DataAccess dataAccess = new DataAccess();
			if (string.IsNullOrEmpty(license.Usuario) || string.IsNullOrEmpty(license.Password) || string.IsNullOrEmpty(license.ConPassword) || string.IsNullOrEmpty(license.Nombre) || string.IsNullOrEmpty(license.CodeId))
			{
				return Strings.dj();
			}
			if (license.Password != license.ConPassword)
			{
				return Strings.dK();
			}
			if (dataAccess.UserExists(license.Usuario))
			{
				return Strings.dk();
			}
			// When no code is entered, CodeId is looked up instead. A count above zero stops
			// registration with a message that embeds the hash of that CodeId; otherwise fixed
			// values fill Codigov and AppSettings.Company.
			if (string.IsNullOrEmpty(license.Codigov))
			{
				try
				{
					using (MySqlConnection mySqlConnection = ConnectionFactory.CreateConnection())
					{
						mySqlConnection.Open();
						string sql = Strings.dL();
						using MySqlCommand mySqlCommand = new MySqlCommand(sql, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue(Strings.dl(), license.CodeId);
						if (Convert.ToInt32(mySqlCommand.ExecuteScalar()) > 0)
						{
							String text = Strings.dM();
							string text2 = HashPassword(license.CodeId);
							return text + Strings.dm() + text2 + Strings.dN();
						}
					}
					license.Codigov = Strings.dn();
					AppSettings.Company = Strings.dO();
				}
				catch (Exception ex)
				{
					return Strings.@do() + ex.Message;
				}
			}
			else if (!dataAccess.IsValidCode(license.Codigov))
			{
				return Strings.dP();
			}
			else if (dataAccess.IsCodeAvailable(license.Codigov))
			{
				return Strings.dp();
			}
			else if (dataAccess.CheckLicense(license.Codigov))
			{
				return Strings.dQ();
			}

			UserSettings.Default.Usuario = license.Usuario;
			UserSettings.Default.Password = license.Password;
			UserSettings.Default.Save();
			// InsertUser receives the hashed form, which matches what AuthenticateUser compares
			// against.
			license.Password = HashPassword(license.Password);
			dataAccess.InsertUser(license);
			new Form1().Show();
			return Strings.C();
		}

		public string AuthenticateUser(string userName, string password, string key)
		{
			MachineIdentifier machineIdentifier = new MachineIdentifier();
			string empresaGUID = machineIdentifier.ReadMachineRegistryValue();
			string wmi = machineIdentifier.GetMacAddress();
			// Joins the registry value and the MAC address in the same order as
			// GetMachineFingerprint, and the result must equal the stored CodeId.
			string text = empresaGUID + wmi;
			DataAccess dataAccess = new DataAccess();
			// result keeps this initial value only when every check passes, and that is also the
			// only case that fills the AppSettings user fields.
			string result = Strings.C();
			UserLicense user = null;
			if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(key))
			{
				result = Strings.dq();
			}
			else
			{
				user = dataAccess.LoadUser(userName);
				if (user == null)
				{
					result = ((!dataAccess.UserExists(userName)) ? Strings.dr() : Strings.dR());
				}
				else if (user.Password != HashPassword(password))
				{
					result = Strings.dS();
				}
				else if (user.CodeId != text)
				{
					result = Strings.ds();
				}
				else
				{
					AppSettings.UserId = user.Id;
					AppSettings.UserRole = user.Id_tipo;
					AppSettings.UserName = userName;
					AppSettings.FullName = user.Nombre;
				}
			}

			return 
				result;
		}

		/// <summary>
		/// Computes SHA-1 over the UTF-8 bytes and formats each byte with Strings.dt(); a byte
		/// equal to 16 gets Strings.dT() placed before it. Stored passwords are compared with this
		/// output, so changing any step stops existing accounts from matching.
		/// </summary>
		private string HashPassword(string text)
		{
			byte[] bytes = new UTF8Encoding().GetBytes(text);
			SHA1CryptoServiceProvider sHA1CryptoServiceProvider = new SHA1CryptoServiceProvider();
			byte[] array = sHA1CryptoServiceProvider.ComputeHash(bytes);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i] == 16)
				{
					stringBuilder.Append(Strings.dT());
				}

				stringBuilder.Append(array[i].ToString(Strings.dt()));
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Adds each dictionary entry as a parameter under its key, discards the affected-row
		/// count, and disposes the connection on exit.
		/// </summary>
		public void ExecuteCommand(string sql, Dictionary<string, Object> parameters)
		{
			using MySqlConnection mySqlConnection = ConnectionFactory.CreateConnection();
			mySqlConnection.Open();
			using MySqlCommand mySqlCommand = new MySqlCommand(sql, mySqlConnection);
			foreach (KeyValuePair<string, Object> item in parameters)
			{
				mySqlCommand.Parameters.AddWithValue(item.Key, item.Value);
			}

			mySqlCommand.ExecuteNonQuery();
		}
	}
}
