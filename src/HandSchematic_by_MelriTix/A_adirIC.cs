using MySql.Data.MySqlClient;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;


namespace HandSchematic_by_MelriTix
{
    public partial class AñadirIC : UserControl
    {
        public AñadirIC()
        {
            InitializeComponent();
            MMs.Text = global::Clipboard.AppText.DefaultText;
        }
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        /// <summary>
        /// Wired to the Search button. It loads every row matching nameIC into the grid and
        /// then allows editing, overriding the designer's read-only grid.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            DataGridView.DataSource = null;
            DataGridView.Columns.Clear();

            string query = Strings.CI();

            using (MySqlConnection connection = global::Clipboard.ConnectionFactory.CreateConnection())
            {
                connection.Open();
                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue(Strings.Ci(), nameIC.Text);
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        DataTable dataTable = new DataTable();
                        dataTable.Load(reader);

                        DataGridView.AutoGenerateColumns = true;
                        DataGridView.DataSource = dataTable;
                        DataGridView.ReadOnly = false;
                        DataGridView.AllowUserToAddRows = true;
                        DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                        DataGridView.Update();
                        DataGridView.Refresh();
                    }
                }
                connection.Close();
            }
        }
        /// <summary>
        /// Wired to the saveChanges button. It sends one UPDATE or INSERT per grid row over a single
        /// connection, so a failure part way keeps the earlier writes and skips the success message.
        /// </summary>
        private void guardarCambios_Click(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection conexion = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    conexion.Open();
                    foreach (DataGridViewRow row in DataGridView.Rows)
                    {
                        DataGridViewCell idCell = row.Cells[Strings.CJ()];

                        // The blank new-row placeholder is skipped. Rows the search loaded are
                        // updated by id; rows added since, in the grid or by añadir_Click, have no
                        // original version, whatever id the table gave them, and are inserted.
                        if (!row.IsNewRow)
                        {
                            string query = ((DataRowView)row.DataBoundItem).Row.HasVersion(DataRowVersion.Original) ? Strings.Cj() : Strings.Cq();
                            using (MySqlCommand command = new MySqlCommand(query, conexion))
                            {
                                command.Parameters.AddWithValue(Strings.CK(), row.Cells[Strings.Ck()].Value);
                                command.Parameters.AddWithValue(Strings.CL(), row.Cells[Strings.Cl()].Value);
                                command.Parameters.AddWithValue(Strings.CM(), row.Cells[Strings.Cm()].Value);
                                command.Parameters.AddWithValue(Strings.CN(), row.Cells[Strings.Cn()].Value);
                                command.Parameters.AddWithValue(Strings.CO(), row.Cells[Strings.Co()].Value);
                                command.Parameters.AddWithValue(Strings.CP(), idCell.Value);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    MessageBox.Show(Strings.Cp());
                    // Reloads the grid so the inserted rows carry their ids and a second save does
                    // not insert them again.
                    Search.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.CQ() + ex.Message);
            }

        }
        /// <summary>
        /// Wired to addRow. It does nothing until a search has loaded the grid.
        /// </summary>
        private void añadir_Click(object sender, EventArgs e)
        {
            DataTable dataTable = (DataTable)DataGridView.DataSource;
            if (dataTable == null)
            {
                return;
            }

            // Crear una nueva fila vacía
            DataRow newRow = dataTable.NewRow();

            // Añadir la nueva fila a la tabla
            dataTable.Rows.Add(newRow);
        }
        /// <summary>
        /// Wired to the add button. It inserts one row from the five boxes, then shows that part by
        /// copying Name into nameIC and running the grid load.
        /// </summary>
        private void añadirManualmente(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection connection = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    connection.Open();
                    string query = Strings.Cq();

                    using (MySqlCommand command = new MySqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue(Strings.CK(), Name.Text);
                        command.Parameters.AddWithValue(Strings.CL(), List.Text);
                        command.Parameters.AddWithValue(Strings.CM(), Level.Text);
                        command.Parameters.AddWithValue(Strings.CN(), Observation.Text);
                        command.Parameters.AddWithValue(Strings.CO(), Propotionate.Text);

                        command.ExecuteNonQuery();
                    }                   
                    connection.Close();
                    // Name and List are kept, so the bulk loop can reuse Name for every line.
                    Level.Clear();
                    Observation.Clear();
                    Propotionate.Clear();

                    nameIC.Text = Name.Text;
                    Search.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.CR() + ex.Message);
            }
        }
        /// <summary>
        /// Wired to clearFields. It clears only direct child text boxes, including nameIC and
        /// listRapid.
        /// </summary>
        private void clearFields_Click(object sender, EventArgs e)
        {
            // Recorrer todos los controles del usercontrol
            foreach (Control control in this.Controls)
            {
                // Si el control es un textbox, borrar el texto
                if (control is TextBox)
                {
                    ((TextBox)control).Clear();
                }
            }
        }
        /// <summary>
        /// Wired to InfoRapid. Each pasted line becomes one insert under the current Name.
        /// </summary>
        private void InfoRapid_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (string.IsNullOrEmpty(Name.Text))
                {
                    MessageBox.Show(Strings.Cr());
                    return;
                }

                string[] lines = listRapid.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                List<string[]> parsedData = new List<string[]>();


                foreach (string line in lines)
                {
                    // For "AB1,x 12 34 56 78", List gets "AB1", Propotionate gets the last three
                    // tokens each prefixed by Strings.CS(), and Observation gets "12".
                    string[] parts = line.Split(' ');
                    if (parts.Length >= 3)
                    {
                        parsedData.Add(parts);
                    }
                }

                // Lines with fewer than three tokens, blank ones included, were left out above.
                foreach (var tokens in parsedData)
                {
                    List.Text = tokens[0].Split(',')[0];
                    Propotionate.Text = Strings.CS() + tokens[tokens.Length - 3] + Strings.CS() + tokens[tokens.Length - 2] + Strings.CS() + tokens[tokens.Length - 1];
                    Level.Clear();

                    if (tokens.Length >= 4)
                    {
                        Observation.Text = tokens[tokens.Length - 4].Trim();
                    }
                    else
                    {
                        Observation.Text = tokens[tokens.Length - 1].Trim();
                    }

                    // Database errors are caught inside añadirManualmente, so they do not stop
                    // this loop.
                    add.PerformClick();

                    // This runs on the UI thread, so 50 lines take at least 35 s.
                    System.Threading.Thread.Sleep(700);
                }

            }           
            catch (Exception)
            {
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            
        }
        private void MMs_Click(object sender, EventArgs e)
        {
           
        }
        private void NameIC_KeyDown(object sender, KeyEventArgs e)
        {
           
        }
        private void listRapid_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
