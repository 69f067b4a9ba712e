/*
 * A WinForms panel lets the signed-in administrator issue licence keys that are paid for with
 * credits stored in a MySQL database. On load it shows the admin's credit balance and fills a
 * duration list. Picking an entry stores a day count in a field. The create button turns that
 * count into a credit cost, generates a random nine-character key, inserts it, deducts the cost
 * and refreshes the balance and the grid. Each database call opens its own connection from
 * ConnectionFactory, and outcomes, including refusals and errors, are recorded through
 * registrarHistorial.
 */
using Clipboard;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    public class AdminLicencias : UserControl
    {
        /// <summary>
        /// Designer container for non-visual components; it is released only in the Dispose
        /// override.
        /// </summary>
        private IContainer components = null;
        private PictureBox pictureBoxCerrar;
        private Label labelTitulo;
        private PictureBox pictureBoxMano;
        private PictureBox pictureBoxLogo;
        /// <summary>
        /// Shows the last generated key; the constructor makes it read-only so the value inserted
        /// is always the one generated.
        /// </summary>
        private TextBox TBGenerada;
        private Label labelDias;
        private ComboBox comboBox1;
        private Label labelAdmin;
        private Label labelUsuario;
        private HandSchematic_by_MelriTix.RJControls.RJButton BtnCrearCreditos;
        private Label labelCreditos;
        /// <summary>
        /// Shared by both loaders, so loading one result set replaces the other as DataSource.
        /// </summary>
        private DataGridView dataGridView1;
        private Label labelNota;
        private Label labelHistorial;
        private Label labelHistorialIntentos;

        public AdminLicencias()
        {
            InitializeComponent();
            labelUsuario.Text = AppSettings.UserName;
            TBGenerada.ReadOnly = true;
            // Runs during construction, before the Load event, so the grid is filled before the
            // balance label and the duration list are.
            CargarCreditos();
        }

        /// <summary>
        /// Fills the grid with rows selected for the current admin, newest first by the sorted
        /// column, and hides two columns. The connection is opened outside the try, so a failure
        /// there reaches the caller instead of the message box.
        /// </summary>
        private void CargarCreditos()
        {
            string usuario_admin = AppSettings.UserName;
            using (MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(Localization.Strings.Bm(), conn);
                cmd.Parameters.AddWithValue(Localization.Strings.BN(), usuario_admin);
                try
                {
                    MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    dataGridView1.DataSource = dataTable;
                    dataGridView1.Sort(dataGridView1.Columns[Localization.Strings.Bn()], ListSortDirection.Descending);
                    dataGridView1.Columns[Localization.Strings.BO()].Visible = false;
                    dataGridView1.Columns[Localization.Strings.Bo()].Visible = false;
                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Localization.Strings.BP() + ex.Message);
                }
            }
        }

        /// <summary>
        /// Loads a second query for the same admin into the same grid and hides the column headers.
        /// </summary>
        private void CargarHistorialIntentos()
        {
            string usuario_admin = AppSettings.UserName;
            using (MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(Localization.Strings.Bp(), conn);
                cmd.Parameters.AddWithValue(Localization.Strings.BQ(), usuario_admin);

                try
                {
                    MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    dataGridView1.DataSource = dataTable;

                    dataGridView1.ColumnHeadersVisible = false;
                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(Localization.Strings.Bq() + ex.Message);
                }
            }
        }

        private void labelCerrar_Click(object sender, EventArgs e)
        {
            // Disposes the whole user control together with its child controls.
            Dispose();
        }

        private void AdminLicencias_Load(object sender, EventArgs e)
        {
            DataAccess AA = new DataAccess();
            // The returned integer is used as the admin's credit balance, both here and in the
            // affordability check before a key is created.
            int creditos_string = AA.FindId(AppSettings.UserName);
            labelCreditos.Text = Localization.Strings.BR() + creditos_string + Localization.Strings.Br();
            comboBox1.Items.AddRange(new object[] {
                Localization.Strings.BS(),
                Localization.Strings.Bs(),
                Localization.Strings.BT(),
                Localization.Strings.Bt(),
                Localization.Strings.BU(),
                Localization.Strings.Bu()
            });
            // Until the user picks an entry, dias_creditos_generados keeps its default of 0.
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
            {
                string texto = comboBox1.SelectedItem.ToString();
                int mesesSeleccionados = ExtraerNumeroDeMeses(texto);
                // Stores days, not credits: the helper has already multiplied the month count by
                // 30.
                dias_creditos_generados = mesesSeleccionados;
            }
        }

        /// <summary>
        /// Selected licence length in days; CrearCreditos reads it both as the stored duration and
        /// as the base for the credit cost.
        /// </summary>
        int dias_creditos_generados;

        private int ExtraerNumeroDeMeses(string texto)
        {
            // Keeps only the digit characters in their original order, so a text whose digits are
            // 1 and 2 yields "12", whatever other characters it has.
            string numero = new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(texto, char.IsDigit)));
            // Treats the number as months of 30 days: 6 becomes 180. The text must contain at
            // least one digit for int.Parse to succeed.
            return int.Parse(numero) * 30;
        }

        private void labelCreditos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts one record pairing a user with an action text; errors are shown in a message box
        /// and not rethrown, so callers carry on.
        /// </summary>
        public void registrarHistorial(string usuario, string accion)
        {
            using (MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                try
                {
                    MySqlCommand cmd = new MySqlCommand(Localization.Strings.BV(), conn);
                    cmd.Parameters.AddWithValue(Localization.Strings.BN(), usuario);
                    cmd.Parameters.AddWithValue(Localization.Strings.Bv(), accion);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Localization.Strings.BW() + ex.Message);
                }
            }
        }

        private void CrearCreditos_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == null)
            {
                MessageBox.Show(Localization.Strings.Bw());
                return;
            }

            // Picks one character from the set by index, using RandomNumberGenerator for a uniform
            // value in [0, length).
            char RandomChars(string chars) => chars[RandomNumberGenerator.GetInt32(chars.Length)];

            // Repeats the character set nine times and draws one character from each copy, giving
            // a nine-character key.
            string die_code = new string(Enumerable.Repeat(Localization.Strings.BX(), 9).Select(RandomChars).ToArray());
            TBGenerada.Text = die_code;

            string key = TBGenerada.Text;
            string msc = AppSettings.UserName;
            int DA = dias_creditos_generados;
            // The cost is 1.6 credits per 30 days, rounded up: 30 days gives 1.6 → 2, and 90 days
            // gives 4.8 → 5. At the default of 0 days the cost is 0.
            int dias_creditos_necesarios = (int)Math.Ceiling(dias_creditos_generados / 30.0 * 1.6);

            DataAccess AA = new DataAccess();
            int creditos_admin = AA.FindId(msc);

            // Refuses when the balance is below the cost. The key has already been shown at this
            // point, but nothing has been inserted.
            if (creditos_admin < dias_creditos_necesarios)
            {
                registrarHistorial(AppSettings.UserName, Localization.Strings.Bx());
                MessageBox.Show(Localization.Strings.Bx());
                return;
            }

            using (MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(Localization.Strings.BY(), conn);
                cmd.Parameters.AddWithValue(Localization.Strings.By(), key);
                cmd.Parameters.AddWithValue(Localization.Strings.BZ(), DA);
                cmd.Parameters.AddWithValue(Localization.Strings.BQ(), msc);

                try
                {
                    cmd.ExecuteNonQuery();

                    // The key row is inserted first; if the deduction then fails, the else branch
                    // only reports and logs it and leaves the inserted key in place.
                    if (DescontarDias(msc, dias_creditos_necesarios))
                    {
                        // Re-reads the balance after the update instead of subtracting locally, so
                        // the label matches what the database now holds.
                        creditos_admin = AA.FindId(AppSettings.UserName);
                        labelCreditos.Text = Localization.Strings.BR() + creditos_admin + Localization.Strings.Br();

                        string logHistorial = Localization.Strings.Bz() + key + Localization.Strings.bA() + DA + Localization.Strings.ba() + dias_creditos_necesarios;
                        registrarHistorial(AppSettings.UserName, logHistorial);

                        CargarCreditos();
                        MessageBox.Show(Localization.Strings.bB() + key + Localization.Strings.bb());
                    }
                    else
                    {
                        MessageBox.Show(Localization.Strings.bC());
                        string logHistorial = Localization.Strings.bc() + key + Localization.Strings.bA() + DA + Localization.Strings.ba() + dias_creditos_necesarios;
                        registrarHistorial(AppSettings.UserName, logHistorial);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the insert or the follow-up steps is shown and its
                    // message logged as the action text.
                    MessageBox.Show(Localization.Strings.bD() + ex.Message);
                    registrarHistorial(AppSettings.UserName, ex.Message);
                }
            }
        }

        /// <summary>
        /// Subtracts DA credits from user_model. It returns true only when the update changes at
        /// least one row, and false when no balance row is found or an exception occurs.
        /// </summary>
        private bool DescontarDias(string user_model, int DA)
        {
            using (MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                try
                {
                    MySqlCommand Mbej = new MySqlCommand(Localization.Strings.bE(), conn);
                    Mbej.Parameters.AddWithValue(Localization.Strings.be(), user_model);
                    var result = Mbej.ExecuteReader();

                    if (result.Read())
                    {
                        int creditos_actuales = result.GetInt32(0);
                        // The reader must be closed before another command runs on the same
                        // MySqlConnection, which allows only one open reader.
                        result.Close();
                        // No lower bound is applied here; the caller's balance check is what keeps
                        // the result from going below zero.
                        int creditos_win_star = creditos_actuales - DA;

                        MySqlCommand sql_NF = new MySqlCommand(Localization.Strings.bF(), conn);
                        sql_NF.Parameters.AddWithValue(Localization.Strings.bf(), creditos_win_star);
                        sql_NF.Parameters.AddWithValue(Localization.Strings.be(), user_model);
                        return sql_NF.ExecuteNonQuery() > 0;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Localization.Strings.bG() + ex.Message);
                    return false;
                }

            }
        }

        private void labelHistorialIntentos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Standard designer dispose pattern: managed components are released only on explicit
        /// disposal, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 730×436 layout (minimum and maximum equal the size). It wires the close
        /// image, the create button and the Load handler; BeginInit/EndInit bracket the images and
        /// the grid while their properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBoxCerrar = new PictureBox();
            labelTitulo = new Label();
            pictureBoxMano = new PictureBox();
            pictureBoxLogo = new PictureBox();
            TBGenerada = new TextBox();
            labelDias = new Label();
            comboBox1 = new ComboBox();
            labelAdmin = new Label();
            labelUsuario = new Label();
            BtnCrearCreditos = new HandSchematic_by_MelriTix.RJControls.RJButton();
            labelCreditos = new Label();
            dataGridView1 = new DataGridView();
            labelNota = new Label();
            labelHistorial = new Label();
            labelHistorialIntentos = new Label();
            ((ISupportInitialize)pictureBoxCerrar).BeginInit();
            ((ISupportInitialize)pictureBoxMano).BeginInit();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pictureBoxCerrar
            // 
            pictureBoxCerrar.Cursor = Cursors.Hand;
            pictureBoxCerrar.Image = ImageResources.close;
            pictureBoxCerrar.Location = new Point(701, 11);
            pictureBoxCerrar.Name = Localization.Strings.Bj();
            pictureBoxCerrar.Size = new Size(20, 20);
            pictureBoxCerrar.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCerrar.TabIndex = 61;
            pictureBoxCerrar.TabStop = false;
            pictureBoxCerrar.Click += labelCerrar_Click;
            // 
            // labelTitulo
            // 
            labelTitulo.AutoSize = true;
            labelTitulo.Font = new Font(Localization.Strings.aX(), 15.75F);
            labelTitulo.Location = new Point(392, 9);
            labelTitulo.Name = Localization.Strings.ax();
            labelTitulo.Size = new Size(219, 25);
            labelTitulo.TabIndex = 60;
            labelTitulo.Text = Localization.Strings.bg();
            // 
            // pictureBoxMano
            // 
            pictureBoxMano.Image = ImageResources.hand;
            pictureBoxMano.Location = new Point(10, 9);
            pictureBoxMano.Name = Localization.Strings.ay();
            pictureBoxMano.Size = new Size(56, 53);
            pictureBoxMano.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxMano.TabIndex = 59;
            pictureBoxMano.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.Image = ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            pictureBoxLogo.Location = new Point(72, 11);
            pictureBoxLogo.Name = Localization.Strings.aZ();
            pictureBoxLogo.Size = new Size(263, 50);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxLogo.TabIndex = 58;
            pictureBoxLogo.TabStop = false;
            // 
            // TBGenerada
            // 
            TBGenerada.Location = new Point(157, 81);
            TBGenerada.Name = Localization.Strings.bH();
            TBGenerada.PlaceholderText = Localization.Strings.bh();
            TBGenerada.Size = new Size(109, 23);
            TBGenerada.TabIndex = 63;
            TBGenerada.TextAlign = HorizontalAlignment.Center;
            // 
            // labelDias
            // 
            labelDias.AutoSize = true;
            labelDias.Location = new Point(272, 85);
            labelDias.Name = Localization.Strings.Bi();
            labelDias.Size = new Size(47, 15);
            labelDias.TabIndex = 72;
            labelDias.Text = Localization.Strings.bI();
            // 
            // comboBox1
            // 
            comboBox1.Cursor = Cursors.Hand;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(320, 81);
            comboBox1.Name = Localization.Strings.bi();
            comboBox1.Size = new Size(106, 23);
            comboBox1.TabIndex = 71;
            // 
            // labelAdmin
            // 
            labelAdmin.AutoSize = true;
            labelAdmin.Location = new Point(432, 85);
            labelAdmin.Name = Localization.Strings.Ba();
            labelAdmin.Size = new Size(60, 15);
            labelAdmin.TabIndex = 73;
            labelAdmin.Text = Localization.Strings.bJ();
            // 
            // labelUsuario
            // 
            labelUsuario.AutoSize = true;
            labelUsuario.Location = new Point(489, 85);
            labelUsuario.Name = Localization.Strings.bj();
            labelUsuario.Size = new Size(71, 15);
            labelUsuario.TabIndex = 74;
            labelUsuario.Text = Localization.Strings.bK();
            // 
            // BtnCrearCreditos
            // 
            BtnCrearCreditos.BackColor = Color.Silver;
            BtnCrearCreditos.BackgroundColor = Color.Silver;
            BtnCrearCreditos.BorderColor = Color.Silver;
            BtnCrearCreditos.BorderRadius = 12;
            BtnCrearCreditos.BorderSize = 0;
            BtnCrearCreditos.Cursor = Cursors.Hand;
            BtnCrearCreditos.FlatAppearance.BorderSize = 0;
            BtnCrearCreditos.FlatStyle = FlatStyle.Flat;
            BtnCrearCreditos.Font = new Font(Localization.Strings.aK(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnCrearCreditos.ForeColor = Color.Black;
            BtnCrearCreditos.ImeMode = ImeMode.NoControl;
            BtnCrearCreditos.Location = new Point(3, 75);
            BtnCrearCreditos.Name = Localization.Strings.Bd();
            BtnCrearCreditos.Size = new Size(146, 31);
            BtnCrearCreditos.TabIndex = 75;
            BtnCrearCreditos.Text = Localization.Strings.bk();
            BtnCrearCreditos.TextColor = Color.Black;
            BtnCrearCreditos.UseVisualStyleBackColor = false;
            BtnCrearCreditos.Click += CrearCreditos_Click;
            // 
            // labelCreditos
            // 
            labelCreditos.AutoSize = true;
            labelCreditos.Location = new Point(424, 46);
            labelCreditos.Name = Localization.Strings.bL();
            labelCreditos.Size = new Size(119, 15);
            labelCreditos.TabIndex = 77;
            labelCreditos.Text = Localization.Strings.bl();
            labelCreditos.Click += labelCreditos_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.Blue;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(3, 137);
            dataGridView1.Name = Localization.Strings.bM();
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new Size(724, 274);
            dataGridView1.TabIndex = 78;
            // 
            // labelNota
            // 
            labelNota.AutoSize = true;
            labelNota.Font = new Font(Localization.Strings.aK(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelNota.Location = new Point(588, 118);
            labelNota.Name = Localization.Strings.bm();
            labelNota.Size = new Size(139, 13);
            labelNota.TabIndex = 79;
            labelNota.Text = Localization.Strings.bN();
            // 
            // labelHistorial
            // 
            labelHistorial.AutoSize = true;
            labelHistorial.Font = new Font(Localization.Strings.aK(), 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelHistorial.Location = new Point(5, 109);
            labelHistorial.Name = Localization.Strings.bn();
            labelHistorial.Size = new Size(242, 25);
            labelHistorial.TabIndex = 80;
            labelHistorial.Text = Localization.Strings.bO();
            // 
            // labelHistorialIntentos
            // 
            labelHistorialIntentos.AutoSize = true;
            labelHistorialIntentos.Font = new Font(Localization.Strings.aK(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelHistorialIntentos.Location = new Point(505, 417);
            labelHistorialIntentos.Name = Localization.Strings.bo();
            labelHistorialIntentos.Size = new Size(220, 13);
            labelHistorialIntentos.TabIndex = 81;
            labelHistorialIntentos.Text = Localization.Strings.bP();
            labelHistorialIntentos.Click += labelHistorialIntentos_Click;
            // 
            // AdminLicencias
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Blue;
            Controls.Add(labelHistorialIntentos);
            Controls.Add(labelHistorial);
            Controls.Add(labelNota);
            Controls.Add(dataGridView1);
            Controls.Add(labelCreditos);
            Controls.Add(BtnCrearCreditos);
            Controls.Add(labelUsuario);
            Controls.Add(labelAdmin);
            Controls.Add(labelDias);
            Controls.Add(comboBox1);
            Controls.Add(TBGenerada);
            Controls.Add(pictureBoxCerrar);
            Controls.Add(labelTitulo);
            Controls.Add(pictureBoxMano);
            Controls.Add(pictureBoxLogo);
            MaximumSize = new Size(730, 436);
            MinimumSize = new Size(730, 436);
            Name = Localization.Strings.bp();
            Size = new Size(730, 436);
            Load += AdminLicencias_Load;
            ((ISupportInitialize)pictureBoxCerrar).EndInit();
            ((ISupportInitialize)pictureBoxMano).EndInit();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
