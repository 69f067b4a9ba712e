/*
 * Shows a read-only table of entries from a MySQL database and lets the user filter it with a
 * search term. The constructor runs an unfiltered query once and fills the grid. The search button
 * runs a second, parameterised query and replaces the grid's data source. Each path opens its own
 * connection from ConnectionFactory and hides the IDN column. The close icon disposes the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HandSchematic_by_MelriTix.RJControls;
using MySql.Data.MySqlClient;
using Clipboard;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public class DiccionarioHS : UserControl
    {
        private IContainer components = null;
        private PictureBox diccionario_Close;
        private PictureBox pictureBox1;
        private DataGridView dataGridView1;
        private Label label3;
        private Label label2;
        private TextBox txtBusqueda;
        private RJButton diccionario_buscar;

        /// <summary>
        /// Loads every row when the control is created, so the grid is filled before any search.
        /// Exceptions from opening the connection or running the query are not caught here and
        /// leave the constructor.
        /// </summary>
        public DiccionarioHS()
        {
            InitializeComponent();

            label3.Text = AppText.DefaultText;

            // Dispara el buscador para que saque TODOS los datos
            dataGridView1.DataSource = null;
            dataGridView1.Columns.Clear();

            string query = Strings.Fn();
            var lista = new List<Dictionary<string, object>>();

            using (var conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();

                using (var cmd = new MySqlCommand(query, conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var fila = new Dictionary<string, object>();
                        // Each row becomes a dictionary keyed by column name, so if a column name
                        // repeats, only its last value is kept.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            fila[reader.GetName(i)] = reader.GetValue(i);
                        }
                        lista.Add(fila);
                    }
                }

                conn.Close();
            }

            // Convertir a DataTable
            var dt = new DataTable();
            // With zero rows the table gets no columns, so the grid shows nothing and the IDN
            // lookup below returns null, which the null check handles.
            if (lista.Count > 0)
            {
                // Columns are taken from the first row's keys and added with DataTable's default
                // string type. The search handler differs: there, dt.Load takes the types from the
                // reader.
                foreach (var col in lista[0].Keys)
                {
                    dt.Columns.Add(col);
                }

                foreach (var fila in lista)
                {
                    DataRow row = dt.NewRow();
                    foreach (var col in fila.Keys)
                    {
                        row[col] = fila[col];
                    }
                    dt.Rows.Add(row);
                }
            }

            // Asignar al DataGridView
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = dt;

            var columnaId = dataGridView1.Columns["IDN"];
            if (columnaId != null)
            {
                columnaId.Visible = false;
            }
            dataGridView1.ReadOnly = true;
            // Copying to the clipboard is turned off as well as editing.
            dataGridView1.ClipboardCopyMode =
                    DataGridViewClipboardCopyMode.Disable;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dataGridView1.Update();
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Disposes the control itself rather than hiding it, so it cannot be shown again
        /// afterwards.
        /// </summary>
        private void diccionario_Close_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void txtBusqueda_TextChanged(object sender, EventArgs e)
        {
        }

        private void diccionario_buscar_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is dropped, and an empty term still runs the query.
            string textoBusqueda = txtBusqueda.Text.Trim();

            // Consulta
            string query = Strings.FO();

            var dt = new DataTable();

            using (var conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();

                // The term is passed as a parameter value, wrapped on both sides by the same
                // affix, instead of being joined into the SQL text.
                using (var cmd = new MySqlCommand(query, conn))
                {
                    // Agregar parámetro
                    cmd.Parameters.AddWithValue(Strings.Fo(), Strings.bz() + textoBusqueda + Strings.bz());

                    // Ejecutar y cargar resultados
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Load takes the column names and types from the reader's schema.
                        dt.Load(reader);
                    }
                }
            }

            dataGridView1.DataSource = dt;
            // The search result is expected to carry an IDN column, which is hidden as in the
            // constructor.
            dataGridView1.Columns["IDN"].Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            diccionario_Close = new PictureBox();
            pictureBox1 = new PictureBox();
            dataGridView1 = new DataGridView();
            label3 = new Label();
            label2 = new Label();
            txtBusqueda = new TextBox();
            diccionario_buscar = new RJButton();
            ((ISupportInitialize)diccionario_Close).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();

            diccionario_Close.Cursor = Cursors.Hand;
            diccionario_Close.Image = ImageResources.close;
            diccionario_Close.Location = new Point(707, 3);
            diccionario_Close.Name = Strings.Bj();
            diccionario_Close.Size = new Size(20, 20);
            diccionario_Close.SizeMode = PictureBoxSizeMode.StretchImage;
            diccionario_Close.TabIndex = 13;
            diccionario_Close.TabStop = false;
            diccionario_Close.Click += diccionario_Close_Click;

            pictureBox1.Image = ImageResources.diccionarioaaaaaaaaaaaaaaaa;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Name = Strings.aZ();
            pictureBox1.Size = new Size(205, 67);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;

            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(2, 74);
            dataGridView1.Name = Strings.bM();
            dataGridView1.Size = new Size(725, 359);
            dataGridView1.TabIndex = 15;

            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(650, 55);
            label3.Name = Strings.Bi();
            label3.Size = new Size(45, 15);
            label3.TabIndex = 19;
            label3.Text = Strings.Fj();
            label3.Click += label3_Click;

            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(467, 40);
            label2.Name = Strings.ax();
            label2.Size = new Size(250, 15);
            label2.TabIndex = 18;
            label2.Text = Strings.FP();
            label2.Click += label2_Click;

            txtBusqueda.Location = new Point(214, 47);
            txtBusqueda.Name = Strings.CF();
            txtBusqueda.PlaceholderText = Strings.Fp();
            txtBusqueda.Size = new Size(109, 23);
            txtBusqueda.TabIndex = 20;
            txtBusqueda.TextChanged += txtBusqueda_TextChanged;

            diccionario_buscar.BackColor = Color.Silver;
            diccionario_buscar.BackgroundColor = Color.Silver;
            diccionario_buscar.BorderColor = Color.Silver;
            diccionario_buscar.BorderRadius = 12;
            diccionario_buscar.BorderSize = 0;
            diccionario_buscar.Cursor = Cursors.Hand;
            diccionario_buscar.FlatAppearance.BorderSize = 0;
            diccionario_buscar.FlatStyle = FlatStyle.Flat;
            diccionario_buscar.ForeColor = Color.Black;
            diccionario_buscar.ImeMode = ImeMode.NoControl;
            diccionario_buscar.Location = new Point(324, 47);
            diccionario_buscar.Name = Strings.FQ();
            diccionario_buscar.Size = new Size(54, 23);
            diccionario_buscar.TabIndex = 48;
            diccionario_buscar.Text = Strings.cd();
            diccionario_buscar.TextColor = Color.Black;
            diccionario_buscar.UseVisualStyleBackColor = false;
            diccionario_buscar.Click += diccionario_buscar_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 128);
            Controls.Add(diccionario_buscar);
            Controls.Add(txtBusqueda);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(dataGridView1);
            Controls.Add(pictureBox1);
            Controls.Add(diccionario_Close);
            Name = Strings.Fq();
            Size = new Size(730, 436);
            ((ISupportInitialize)diccionario_Close).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
