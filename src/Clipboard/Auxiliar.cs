/*
 * Provides MySQL data-access helpers for users, licenses, sessions and category lists. Each method
 * opens its own connection from ConnectionFactory and runs one command whose text and parameter
 * names come from Strings. It then turns the result into a bool, an int, a list or a UserLicense.
 * Some methods share state through the static AppSettings. CheckLicense can write
 * AppSettings.Company, which InsertUser splices into its command text, so InsertUser's statement
 * depends on whether CheckLicense ran first. LoadAllCategories calls GetStringsByKey once per key
 * and falls back to BuildDefaultCategories when a query fails.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Net;
using System.Windows.Forms;
using Localization;

namespace Clipboard
{
    internal class LicenseInfo
    {
        string vendedor;
        string idLicencia;
        string codigo;
        int dias;
        string correoUsuario;

        public string Vendedor { get => vendedor; set => vendedor = value; }
        public string IdLicencia { get => idLicencia; set => idLicencia = value; }
        public string Codigo { get => codigo; set => codigo = value; }
        public int Dias { get => dias; set => dias = value; }
        /// <summary>
        /// Despite the trailing 1 in its name, this property reads and writes correoUsuario.
        /// </summary>
        public string CorreoUsuario1 { get => correoUsuario; set => correoUsuario = value; }
    }

    internal class DataAccess
    {
        /// <summary>
        /// Binds IdLicense and doneBy and returns true only when at least one row changed. Query
        /// errors go to a MessageBox and come back as false instead of being thrown, and the
        /// finally block closes the connection on both paths.
        /// </summary>
        public Boolean UpdateRecord(string doneBy, int IdLicense)
        {
            MySqlConnection conn = ConnectionFactory.CreateConnection();
            // The connection is opened before the try block, so a failure to connect propagates to
            // the caller instead of reaching the message box.
            conn.Open();

            try
            {
                MySqlCommand command = new MySqlCommand(Strings.bF(), conn);
                command.Parameters.AddWithValue(Strings.bf(), IdLicense);
                command.Parameters.AddWithValue(Strings.be(), doneBy);

                int rowsAffected = command.ExecuteNonQuery();

                return rowsAffected > 0; // true si se actualizó la fila
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.bG() + ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }

        }


        /// <summary>
        /// Returns the first column of the first matching row as an int. A return of 0 means no row
        /// matched.
        /// </summary>
        public int FindId(String iloid)
        {
            using var conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.bE(), conn);
            command.Parameters.AddWithValue(Strings.be(), iloid);

            using var reader = command.ExecuteReader();
            if (reader.Read())
            {
                return reader.GetInt32(0);
            }
            return 0;
        }

        /// <summary>
        /// Gathers the column named by Strings.KY() from every row matching name, and returns an
        /// empty list when nothing matches. Exceptions are not caught here, and LoadAllCategories
        /// depends on that to pick its fallback.
        /// </summary>
        public List<String> GetStringsByKey(string name)
        {
            List<String> retornar = new List<String>();

                using (var conn = ConnectionFactory.CreateConnection())
                {
                conn.Open();

                
                    MySqlCommand command = new MySqlCommand(Strings.KX(), conn);
                    command.Parameters.AddWithValue(Strings.Kx(), name);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            retornar.Add(reader.GetString(Strings.KY()));
                        }
                    }
                }
                return retornar;
        }

        

        /// <summary>
        /// Runs one query per key, so 15 queries in total. A KeyNotFoundException is swallowed and
        /// returns only the keys loaded so far. Any other exception throws away the partial result
        /// and returns the built-in lists. For example, if the third query hits a connection error,
        /// the two lists already loaded are discarded.
        /// </summary>
        public Dictionary<String, List<String>> LoadAllCategories()
        {

            Dictionary<string, List<string>> dic = new();

            // These are the same 15 keys that BuildDefaultCategories uses, so both paths return
            // the same key set.
            String[] arrayIds = new String[]
            {
            Strings.Ky(),
            Strings.KZ(),
            Strings.Kz(),
            Strings.kA(),
            Strings.ka(),
            Strings.kB(),
            Strings.kb(),
            Strings.kC(),
            Strings.kc(),
            Strings.kD(),
            Strings.kd(),
            Strings.kE(),
            Strings.ke(),
            Strings.kF(),
            Strings.kf()
            };

            try
            {
                foreach (var item in arrayIds)
                {
                    dic[item] = GetStringsByKey(item);
                }
            }
            catch (KeyNotFoundException)
            {

            }
            catch (Exception e)
            {
                dic = BuildDefaultCategories();
            }

            return dic;
        }

        /// <summary>
        /// Builds a fixed dictionary used when loading from the database fails. An entry can sit
        /// under more than one key: Strings.kj() appears under both Kz() and kb(), and Strings.kt()
        /// under both kb() and kC().
        /// </summary>
        public Dictionary<String, List<String>> BuildDefaultCategories()
        {

            Dictionary<string, List<string>> dic = new()
            {
                [Strings.Ky()] = new List<string> {
                    Strings.kG()
                },

                [Strings.KZ()] = new List<string> {
                    Strings.kg(),
                    Strings.kH(),
                    Strings.kh()
                },

                [Strings.Kz()] = new List<string> {
                    Strings.kI(),
                    Strings.ki(),
                    Strings.kJ(),
                    Strings.kj(),
                    Strings.kK()
                },
                [Strings.kA()] = new List<string> {
                    Strings.kk(),
                    Strings.kL(),
                    Strings.kl(),
                    Strings.kM(),
                    Strings.km(),
                    Strings.kN()
                },
                [Strings.ka()] = new List<string> {
                    Strings.kn()
                },
                [Strings.kB()] = new List<string> {
                    Strings.kO(),
                    Strings.ko(),
                    Strings.kP(),
                    Strings.kp(),
                    Strings.kQ(),
                    Strings.kq(),
                    Strings.kR()
                },

                [Strings.kb()] = new List<string> {
                    Strings.kj(),
                    Strings.kr(),
                    Strings.kS(),
                    Strings.ks(),
                    Strings.kT(),
                    Strings.kt(),
                    Strings.kU(),
                    Strings.ku(),
                    Strings.kV()
                },
                [Strings.kC()] = new List<string> {
                    Strings.kt()
                },
                [Strings.kc()] = new List<string> {
                    Strings.kv(),
                    Strings.kW(),
                    Strings.kw()
                },
                [Strings.kD()] = new List<string> {
                    Strings.kX(),
                    Strings.kx(),
                    Strings.kY()
                },
                [Strings.kd()] = new List<string> {
                    Strings.ky()
                },
                [Strings.kE()] = new List<string> {
                    Strings.kZ()
                },
                [Strings.ke()] = new List<string> {
                    Strings.kz()
                },
                [Strings.kF()] = new List<string> {
                    Strings.LA()
                },
                [Strings.kf()] = new List<string> {
                    Strings.La()
                }
            };
            return dic;
        }

        /// <summary>
        /// Runs a query with no parameters and collects the column named by Strings.Bo() from every
        /// row. GetAllCodes and GetAllLicenses follow the same pattern and differ only in the query
        /// they run.
        /// </summary>
        public List<String> GetAllSellers()
        {
            List<String> retornar = new List<String>();
            MySqlConnection conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.LB(), conn); ;
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                retornar.Add(reader.GetString(Strings.Bo()));
            }
            conn.Close();

            return retornar;
        }

        public List<String> GetAllCodes()
        {
            List<String> retornar = new List<String>();
            MySqlConnection conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.Lb(), conn); ;
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                retornar.Add(reader.GetString(Strings.Bo()));
            }
            conn.Close();

            return retornar;
        }

        public List<String> GetAllLicenses()
        {
            List<String> retornar = new List<String>();
            MySqlConnection conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.LC(), conn); ;
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                retornar.Add(reader.GetString(Strings.Bo()));
            }
            conn.Close();

            return retornar;

        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery. The command text is Strings.Lc(),
        /// then the current AppSettings.Company, then Strings.LD(). The parameter named by
        /// Strings.LE() is always bound to the constant 1, not to a field of user.
        /// </summary>
        public int InsertUser(UserLicense user)
        {

            using var conn = ConnectionFactory.CreateConnection();
            conn.Open();
            String extra = AppSettings.Company;
            MySqlCommand command = new MySqlCommand(Strings.Lc() +
                                                extra +
                                                Strings.LD(), conn);
            command.Parameters.AddWithValue(Strings.BN(), user.Usuario);
            command.Parameters.AddWithValue(Strings.dE(), user.Password);
            command.Parameters.AddWithValue(Strings.Ld(), user.Nombre);
            command.Parameters.AddWithValue(Strings.LE(), 1);
            command.Parameters.AddWithValue(Strings.dl(), user.CodeId);
            command.Parameters.AddWithValue(Strings.Le(), user.Codigov);

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true as soon as the query yields any row, without reading that row.
        /// </summary>
        public Boolean UserExists(String usuario) //Usuario registrado
        {
            using var conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.LF(), conn);
            command.Parameters.AddWithValue(Strings.BN(), usuario);
            using var reader = command.ExecuteReader();
            if (reader.HasRows)
            {
                return true;
            }
            else
            {
                return false;

            }

        }

        /// <summary>
        /// An input equal to Strings.Lf() returns true without touching the database. Otherwise the
        /// scalar result must convert to a positive int: a count of 2 gives true and 0 gives false.
        /// A null result (no rows) converts to 0 and gives false.
        /// </summary>
        public Boolean IsValidCode(string usuario)
        {
            if(usuario == Strings.Lf())
            {
                return true;
            }
            using (var conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                using (MySqlCommand command = new MySqlCommand(Strings.LG(), conn))
                {
                    command.Parameters.AddWithValue(Strings.By(), usuario);
                    return Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }
        }

        /// <summary>
        /// This check is reversed from IsValidCode: Strings.Lf() gives false here, and so does
        /// Strings.Lg(). Otherwise it applies the same positive-scalar test, binding the parameter
        /// name that InsertUser uses for Codigov.
        /// </summary>
        public Boolean IsCodeAvailable(string usuario)
        {
            if (usuario == Strings.Lf())
            {
                return false;
            }

            if (usuario == Strings.Lg())
            {
                return false;
            }
            using (var conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                using (MySqlCommand command = new MySqlCommand(Strings.LH(), conn))
                {
                    command.Parameters.AddWithValue(Strings.Le(), usuario);
                    return Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, a new object is built for each
        /// one, so the last row wins. The id fields go through int.Parse on ToString(), so a
        /// non-numeric or null column throws FormatException.
        /// </summary>
        public UserLicense LoadUser(String Usuario)
        {

            var conn = ConnectionFactory.CreateConnection();
            conn.Open();

            MySqlCommand command = new MySqlCommand(Strings.Lh(), conn);
            command.Parameters.AddWithValue(Strings.BN(), Usuario);
            var reader = command.ExecuteReader();
            UserLicense usuario = null;
            while (reader.Read())
            {
                usuario = new UserLicense();
                usuario.Id = int.Parse(reader[Strings.BO()].ToString());
                usuario.Nombre = reader[Strings.LI()].ToString();
                usuario.Password = reader[Strings.Li()].ToString();
                usuario.Id_tipo = int.Parse(reader[Strings.LJ()].ToString());
                usuario.CodeId = reader[Strings.Lj()].ToString();
                usuario.Codigov = reader[Strings.LK()].ToString();
                usuario.Fecha_Creado1 = reader[Strings.Lk()].ToString();
			 
                // AppSettings.Phone, Address and Email are filled from the same three columns
                // already read into Fecha_Expiracion1, Codigov and Fecha_Creado1.
                usuario.Fecha_Expiracion1 = reader[Strings.LL()].ToString();
                AppSettings.Phone = reader[Strings.LL()].ToString();
                AppSettings.Address = reader[Strings.LK()].ToString();
                AppSettings.Email = reader[Strings.Lk()].ToString();
            }
            conn.Close();
            return usuario;
        }

        /// <summary>
        /// Looks only at the first row. It returns false only when the column Strings.LM() parses
        /// to a number above 0 and the column Strings.Lm() is non-empty, and in that case it stores
        /// that number in AppSettings.Company. For example, 42 with a non-empty code gives Company
        /// "42" and false. No row, a value of 0, or an empty code gives true and leaves Company
        /// unchanged.
        /// </summary>
        public bool CheckLicense(String User)
        {

            var conn = ConnectionFactory.CreateConnection();
            conn.Open();
            MySqlCommand command = new MySqlCommand(Strings.Ll(), conn);
            command.Parameters.AddWithValue(Strings.By(),User);
            var reader = command.ExecuteReader();

            if (reader.Read())
            {
                int existingDeviceCode = int.Parse(reader[Strings.LM()].ToString());
                string existingCode = reader[Strings.Lm()].ToString();

                if (existingDeviceCode > 0 && !string.IsNullOrEmpty(existingCode))
                {

                    AppSettings.Company = existingDeviceCode.ToString();
                    return false;

                }

            }
            return true;
        }
        //Check
        public bool RemoveSession(string user)
        {
            using var conn = ConnectionFactory.CreateConnection();
            conn.Open();


            MySqlCommand command = new MySqlCommand(Strings.LN(), conn);
            command.Parameters.AddWithValue(Strings.By(), user);

            using var reader = command.ExecuteReader();


            if (reader.HasRows)   // <<-- CRUCIAL
            {
                reader.Close();    // <<-- liberar el reader antes de ejecutar otro comando en la misma conexión

                MySqlCommand command1 = new MySqlCommand(Strings.Ln(), conn);
                command1.Parameters.AddWithValue(Strings.By(), user);

                command1.ExecuteNonQuery();

                return true;
            }


            return false;
        }

        /// <summary>
        /// Fetches the external address before opening the connection, then stores the user, that
        /// address, and the local time formatted by Strings.dI(). If the fetch fails, the fallback
        /// value from FetchExternalAddress is what gets stored.
        /// </summary>
        public void LogAccess(String userName)
        {
            string IpAddress = FetchExternalAddress();

            var conn = ConnectionFactory.CreateConnection();
            conn.Open();
            string Hora = DateTime.Now.ToString(Strings.dI());

            MySqlCommand command = new MySqlCommand(Strings.LO(), conn);

            command.Parameters.AddWithValue(Strings.be(), userName);
            command.Parameters.AddWithValue(Strings.Lo(), IpAddress);
            command.Parameters.AddWithValue(Strings.LP(), Hora);
            command.ExecuteNonQuery();
            conn.Close();
        }

       
        /// <summary>
        /// Downloads the response from the address in Strings.Lp() and returns it unchanged, with
        /// no trimming. Any exception is written to the console, and the method returns the initial
        /// value from Strings.C().
        /// </summary>
        public String FetchExternalAddress()
        {
            String ip = Strings.C();

            try
            {
                using (var webClient = new WebClient())
                {
                    ip = webClient.DownloadString(Strings.Lp());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Strings.LQ() + e.Message);
            }
            return ip;
        }
    }
}
