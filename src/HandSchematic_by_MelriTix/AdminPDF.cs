/*
 * Fills a grid with rows from the products table: Refresh loads every row, and Search loads rows
 * whose name contains the search box text. Each handler opens its own connection from the
 * connection factory, loads the reader into a DataTable and binds it as the grid's data source. A
 * failure while opening, querying or loading is reported in a message box.
 */
using MySql.Data.MySqlClient;
using System;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    public partial class AdminPDF : UserControl
    {
        public AdminPDF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the control releases its designer components and takes it off its parent, so
        /// the close image acts as a close button.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void RJButton2_Click(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection databaseConnection = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    databaseConnection.Open();
                    string selectQuery = "SELECT * FROM products";
                    MySqlCommand command = new MySqlCommand(selectQuery, databaseConnection);
                    MySqlDataReader reader = command.ExecuteReader();
                    var dataTable = new System.Data.DataTable();
                    // Load reads all rows before the using block closes the connection, so the
                    // bound table still holds data afterwards.
                    dataTable.Load(reader);
                    dataGridView1.DataSource = dataTable;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error with MySQL: " + ex.Message);
            }
        }

        private void RJButton3_Click(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection databaseConnection = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    databaseConnection.Open();
                    string selectQuery = "SELECT * FROM products WHERE name LIKE @Name";
                    using (MySqlCommand command = new MySqlCommand(selectQuery, databaseConnection))
                    {
                        // The % wildcards match the text anywhere in the name; an empty box gives
                        // "%%", which matches every non-null name.
                        string name = "%" + textBox1.Text + "%";
                        command.Parameters.AddWithValue("@Name", name);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            var dataTable = new System.Data.DataTable();
                            dataTable.Load(reader);
                            dataGridView1.DataSource = dataTable;
                            // Columns stretch to fill the grid width only after a search; Refresh
                            // leaves the sizing mode unchanged.
                            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error with MySQL: " + ex.Message);
            }
        }
    }
}
