using System.Drawing;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    partial class AñadirIC
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox4;
        private RJControls.RJButton Search;
        private DataGridView DataGridView;
        private TextBox nameIC;
        private RJControls.RJButton saveChanges;
        private RJControls.RJButton addRow;
        private TextBox Name;
        private TextBox List;
        private TextBox Level;
        private TextBox Observation;
        private TextBox Propotionate;
        private RJControls.RJButton add;
        private PictureBox pictureBox1;
        private Label MMs;
        private Label DHS;
        private PictureBox DHSIcon;
        private RJControls.RJButton clearFields;
        private TextBox listRapid;
        private RJControls.RJButton InfoRapid;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            pictureBox4 = new PictureBox();
            Search = new RJControls.RJButton();
            DataGridView = new DataGridView();
            nameIC = new TextBox();
            saveChanges = new RJControls.RJButton();
            addRow = new RJControls.RJButton();
            Name = new TextBox();
            List = new TextBox();
            Level = new TextBox();
            Observation = new TextBox();
            Propotionate = new TextBox();
            add = new RJControls.RJButton();
            pictureBox1 = new PictureBox();
            MMs = new Label();
            DHS = new Label();
            DHSIcon = new PictureBox();
            clearFields = new RJControls.RJButton();
            listRapid = new TextBox();
            InfoRapid = new RJControls.RJButton();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DHSIcon).BeginInit();
            SuspendLayout();
            // 
            // pictureBox4
            // 
            pictureBox4.Cursor = Cursors.Hand;
            pictureBox4.Image = global::Clipboard.ImageResources.close;
            pictureBox4.Location = new Point(707, 3);
            pictureBox4.Name = Localization.Strings.Bj();
            pictureBox4.Size = new Size(20, 20);
            pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 13;
            pictureBox4.TabStop = false;
            pictureBox4.Click += pictureBox4_Click;
            // 
            // Search
            // 
            Search.BackColor = Color.Silver;
            Search.BackgroundColor = Color.Silver;
            Search.BorderColor = Color.Silver;
            Search.BorderRadius = 12;
            Search.BorderSize = 0;
            Search.Cursor = Cursors.Hand;
            Search.FlatAppearance.BorderSize = 0;
            Search.FlatStyle = FlatStyle.Flat;
            Search.ForeColor = Color.Black;
            Search.ImeMode = ImeMode.NoControl;
            Search.Location = new Point(169, 3);
            Search.Name = Localization.Strings.Bd();
            Search.Size = new Size(96, 23);
            Search.TabIndex = 51;
            Search.Text = Localization.Strings.Cs();
            Search.TextColor = Color.Black;
            Search.UseVisualStyleBackColor = false;
            Search.Click += Search_Click;
            //// 
            // DataGridView
            // 
            DataGridView.AllowUserToAddRows = false;
            DataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.Orange;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            DataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridView.BackgroundColor = Color.FromArgb(128, 128, 255);
            DataGridView.BorderStyle = BorderStyle.None;
            DataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridView.GridColor = Color.Yellow;
            DataGridView.Location = new Point(3, 29);
            DataGridView.Name = Localization.Strings.bM();
            DataGridView.ReadOnly = true;
            DataGridView.Size = new Size(724, 156);
            DataGridView.TabIndex = 50;
            // 
            // nameIC
            // 
            nameIC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameIC.Location = new Point(3, 3);
            nameIC.Name = Localization.Strings.CF();
            nameIC.PlaceholderText = Localization.Strings.CT();
            nameIC.Size = new Size(160, 23);
            nameIC.TabIndex = 49;
            nameIC.KeyDown += NameIC_KeyDown;
            // 
            // saveChanges
            // 
            saveChanges.BackColor = Color.Silver;
            saveChanges.BackgroundColor = Color.Silver;
            saveChanges.BorderColor = Color.Silver;
            saveChanges.BorderRadius = 12;
            saveChanges.BorderSize = 0;
            saveChanges.Cursor = Cursors.Hand;
            saveChanges.FlatAppearance.BorderSize = 0;
            saveChanges.FlatStyle = FlatStyle.Flat;
            saveChanges.ForeColor = Color.Black;
            saveChanges.ImeMode = ImeMode.NoControl;
            saveChanges.Location = new Point(373, 3);
            saveChanges.Name = Localization.Strings.Ct();
            saveChanges.Size = new Size(110, 23);
            saveChanges.TabIndex = 52;
            saveChanges.Text = Localization.Strings.CU();
            saveChanges.TextColor = Color.Black;
            saveChanges.UseVisualStyleBackColor = false;
            saveChanges.Click += guardarCambios_Click;
            // 
            // addRow
            // 
            addRow.BackColor = Color.Silver;
            addRow.BackgroundColor = Color.Silver;
            addRow.BorderColor = Color.Silver;
            addRow.BorderRadius = 12;
            addRow.BorderSize = 0;
            addRow.Cursor = Cursors.Hand;
            addRow.FlatAppearance.BorderSize = 0;
            addRow.FlatStyle = FlatStyle.Flat;
            addRow.ForeColor = Color.Black;
            addRow.ImeMode = ImeMode.NoControl;
            addRow.Location = new Point(271, 3);
            addRow.Name = Localization.Strings.Bf();
            addRow.Size = new Size(96, 23);
            addRow.TabIndex = 53;
            addRow.Text = Localization.Strings.Cu();
            addRow.TextColor = Color.Black;
            addRow.UseVisualStyleBackColor = false;
            addRow.Click += añadir_Click;
            // 
            // Name
            // 
            Name.Location = new Point(7, 191);
            Name.Name = Localization.Strings.CV();
            Name.PlaceholderText = Localization.Strings.CV();
            Name.Size = new Size(108, 23);
            Name.TabIndex = 54;
            // 
            // List
            // 
            List.Location = new Point(121, 191);
            List.Name = Localization.Strings.Cl();
            List.PlaceholderText = Localization.Strings.Cl();
            List.Size = new Size(108, 23);
            List.TabIndex = 55;
            // 
            // Level
            // 
            Level.Location = new Point(235, 191);
            Level.Name = Localization.Strings.Cm();
            Level.PlaceholderText = Localization.Strings.Cm();
            Level.Size = new Size(108, 23);
            Level.TabIndex = 56;
            // 
            // Observation
            // 
            Observation.Location = new Point(349, 191);
            Observation.Name = Localization.Strings.Cn();
            Observation.PlaceholderText = Localization.Strings.Cn();
            Observation.Size = new Size(108, 23);
            Observation.TabIndex = 57;
            // 
            // Propotionate
            // 
            Propotionate.Location = new Point(463, 191);
            Propotionate.Name = Localization.Strings.Co();
            Propotionate.PlaceholderText = Localization.Strings.Co();
            Propotionate.Size = new Size(108, 23);
            Propotionate.TabIndex = 58;
            // 
            // add
            // 
            add.BackColor = Color.Silver;
            add.BackgroundColor = Color.Silver;
            add.BorderColor = Color.Silver;
            add.BorderRadius = 12;
            add.BorderSize = 0;
            add.Cursor = Cursors.Hand;
            add.FlatAppearance.BorderSize = 0;
            add.FlatStyle = FlatStyle.Flat;
            add.ForeColor = Color.Black;
            add.ImeMode = ImeMode.NoControl;
            add.Location = new Point(577, 191);
            add.Name = Localization.Strings.Bg();
            add.Size = new Size(138, 23);
            add.TabIndex = 59;
            add.Text = Localization.Strings.Cv();
            add.TextColor = Color.Black;
            add.UseVisualStyleBackColor = false;
            add.Click += añadirManualmente;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::Clipboard.ImageResources.hand;
            pictureBox1.Location = new Point(2, 391);
            pictureBox1.Name = Localization.Strings.ay();
            pictureBox1.Size = new Size(42, 43);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 60;
            pictureBox1.TabStop = false;
            // 
            // MMs
            // 
            MMs.AutoSize = true;
            MMs.Location = new Point(70, 418);
            MMs.Name = Localization.Strings.Ba();
            MMs.Size = new Size(38, 15);
            MMs.TabIndex = 61;
            MMs.Text = Localization.Strings.Ba();
            MMs.Click += MMs_Click;
            // 
            // DHS
            // 
            DHS.AutoSize = true;
            DHS.Font = new Font(Localization.Strings.aX(), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DHS.Location = new Point(492, 3);
            DHS.Name = Localization.Strings.ax();
            DHS.Size = new Size(206, 24);
            DHS.TabIndex = 62;
            DHS.Text = Localization.Strings.aY();
            // 
            // DHSIcon
            // 
            DHSIcon.BackColor = SystemColors.MenuHighlight;
            DHSIcon.Image = global::Clipboard.ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            DHSIcon.Location = new Point(44, 393);
            DHSIcon.Name = Localization.Strings.aZ();
            DHSIcon.Size = new Size(203, 23);
            DHSIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            DHSIcon.TabIndex = 63;
            DHSIcon.TabStop = false;
            // 
            // clearFields
            // 
            clearFields.BackColor = Color.Red;
            clearFields.BackgroundColor = Color.Red;
            clearFields.BorderColor = Color.Silver;
            clearFields.BorderRadius = 12;
            clearFields.BorderSize = 0;
            clearFields.Cursor = Cursors.Hand;
            clearFields.FlatAppearance.BorderSize = 0;
            clearFields.FlatStyle = FlatStyle.Flat;
            clearFields.ForeColor = Color.Black;
            clearFields.ImeMode = ImeMode.NoControl;
            clearFields.Location = new Point(577, 410);
            clearFields.Name = Localization.Strings.Bh();
            clearFields.Size = new Size(138, 23);
            clearFields.TabIndex = 64;
            clearFields.Text = Localization.Strings.CW();
            clearFields.TextColor = Color.Black;
            clearFields.UseVisualStyleBackColor = false;
            clearFields.Click += clearFields_Click;
            // 
            // listRapid
            // 
            listRapid.BackColor = SystemColors.InfoText;
            listRapid.Cursor = Cursors.IBeam;
            listRapid.Font = new Font(Localization.Strings.aK(), 6.25f);
            listRapid.ForeColor = Color.Blue;
            listRapid.Location = new Point(3, 218);
            listRapid.Multiline = true;
            listRapid.Name = Localization.Strings.Cw();
            listRapid.PlaceholderText = Localization.Strings.CX();
            listRapid.ScrollBars = ScrollBars.Both;
            listRapid.Size = new Size(724, 167);
            listRapid.TabIndex = 65;
            listRapid.TextChanged += listRapid_TextChanged;
            // 
            // InfoRapid
            // 
            InfoRapid.BackColor = Color.Silver;
            InfoRapid.BackgroundColor = Color.Silver;
            InfoRapid.BorderColor = Color.Silver;
            InfoRapid.BorderRadius = 12;
            InfoRapid.BorderSize = 0;
            InfoRapid.Cursor = Cursors.Hand;
            InfoRapid.FlatAppearance.BorderSize = 0;
            InfoRapid.FlatStyle = FlatStyle.Flat;
            InfoRapid.ForeColor = Color.Black;
            InfoRapid.ImeMode = ImeMode.NoControl;
            InfoRapid.Location = new Point(577, 386);
            InfoRapid.Name = Localization.Strings.bu();
            InfoRapid.Size = new Size(138, 23);
            InfoRapid.TabIndex = 66;
            InfoRapid.Text = Localization.Strings.Cx();
            InfoRapid.TextColor = Color.Black;
            InfoRapid.UseVisualStyleBackColor = false;
            InfoRapid.Click += InfoRapid_Click;
            // 
            // AñadirIC
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.MenuHighlight;
            Controls.Add(InfoRapid);
            Controls.Add(listRapid);
            Controls.Add(clearFields);
            Controls.Add(DHSIcon);
            Controls.Add(DHS);
            Controls.Add(MMs);
            Controls.Add(pictureBox1);
            Controls.Add(add);
            Controls.Add(Propotionate);
            Controls.Add(Observation);
            Controls.Add(Level);
            Controls.Add(List);
            Controls.Add(Name);
            Controls.Add(addRow);
            Controls.Add(saveChanges);
            Controls.Add(Search);
            Controls.Add(DataGridView);
            Controls.Add(nameIC);
            Controls.Add(pictureBox4);
            MaximumSize = new Size(730, 436);
            MinimumSize = new Size(730, 436);
            base.Name = Localization.Strings.CY();
            Size = new Size(730, 436);
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)DHSIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    #endregion
}
