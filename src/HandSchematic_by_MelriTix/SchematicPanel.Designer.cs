using System.Drawing;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    partial class SchematicPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                serialPort?.Dispose();
                timer?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pb_close = new PictureBox();
            lbl_scan = new Label();
            rjButton2 = new JalmeTix.RJButton();
            rjButton3 = new JalmeTix.RJButton();
            rjButton1 = new JalmeTix.RJButton();
            rjButton4 = new JalmeTix.RJButton();
            cb_velocidad = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            tb_destino = new TextBox();
            cb_puerto = new ComboBox();
            tv_datos = new TreeView();
            tb_destino_manual = new TextBox();
            rjButton5 = new JalmeTix.RJButton();
            tb_log = new RichTextBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            pb_hand = new PictureBox();
            pb_Logo = new PictureBox();
            lbl_version = new Label();
            lbl_puerto = new Label();
            ((System.ComponentModel.ISupportInitialize)pb_close).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb_hand).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb_Logo).BeginInit();
            SuspendLayout();
            // 
            // pb_close
            // 
            pb_close.Cursor = Cursors.Hand;
            pb_close.Image = global::Clipboard.ImageResources.close;
            pb_close.Location = new Point(707, 3);
            pb_close.Name = "pb_close";
            pb_close.Size = new Size(20, 20);
            pb_close.SizeMode = PictureBoxSizeMode.StretchImage;
            pb_close.TabIndex = 62;
            pb_close.TabStop = false;
            pb_close.Click += pb_close_Click;
            // 
            // lbl_scan
            // 
            lbl_scan.AutoSize = true;
            lbl_scan.Cursor = Cursors.Hand;
            lbl_scan.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_scan.ForeColor = Color.Red;
            lbl_scan.Location = new Point(573, 421);
            lbl_scan.Name = "lbl_scan";
            lbl_scan.Size = new Size(157, 13);
            lbl_scan.TabIndex = 75;
            lbl_scan.Text = "Actualizar puertos series";
            lbl_scan.Click += lbl_scan_Click;
            // 
            // rjButton2
            // 
            rjButton2.BackColor = Color.Silver;
            rjButton2.BackgroundColor = Color.Silver;
            rjButton2.BorderColor = Color.Silver;
            rjButton2.BorderRadius = 12;
            rjButton2.BorderSize = 0;
            rjButton2.Cursor = Cursors.Hand;
            rjButton2.FlatAppearance.BorderSize = 0;
            rjButton2.FlatStyle = FlatStyle.Flat;
            rjButton2.ForeColor = Color.Black;
            rjButton2.ImeMode = ImeMode.NoControl;
            rjButton2.Location = new Point(648, 94);
            rjButton2.Name = "rjButton2";
            rjButton2.Size = new Size(76, 23);
            rjButton2.TabIndex = 74;
            rjButton2.Text = "Comparar";
            rjButton2.TextColor = Color.Black;
            rjButton2.UseVisualStyleBackColor = false;
            rjButton2.Click += rjButton2_Click;
            // 
            // rjButton3
            // 
            rjButton3.BackColor = Color.Silver;
            rjButton3.BackgroundColor = Color.Silver;
            rjButton3.BorderColor = Color.Silver;
            rjButton3.BorderRadius = 12;
            rjButton3.BorderSize = 0;
            rjButton3.Cursor = Cursors.Hand;
            rjButton3.FlatAppearance.BorderSize = 0;
            rjButton3.FlatStyle = FlatStyle.Flat;
            rjButton3.ForeColor = Color.Black;
            rjButton3.ImeMode = ImeMode.NoControl;
            rjButton3.Location = new Point(571, 94);
            rjButton3.Name = "rjButton3";
            rjButton3.Size = new Size(76, 23);
            rjButton3.TabIndex = 73;
            rjButton3.Text = "rjButton3";
            rjButton3.TextColor = Color.Black;
            rjButton3.UseVisualStyleBackColor = false;
            rjButton3.Click += rjButton3_Click;
            // 
            // rjButton1
            // 
            rjButton1.BackColor = Color.Silver;
            rjButton1.BackgroundColor = Color.Silver;
            rjButton1.BorderColor = Color.Silver;
            rjButton1.BorderRadius = 12;
            rjButton1.BorderSize = 0;
            rjButton1.Cursor = Cursors.Hand;
            rjButton1.FlatAppearance.BorderSize = 0;
            rjButton1.FlatStyle = FlatStyle.Flat;
            rjButton1.ForeColor = Color.Black;
            rjButton1.ImeMode = ImeMode.NoControl;
            rjButton1.Location = new Point(258, 63);
            rjButton1.Name = "rjButton1";
            rjButton1.Size = new Size(117, 23);
            rjButton1.TabIndex = 72;
            rjButton1.Text = "Comparar desde CSV";
            rjButton1.TextColor = Color.Black;
            rjButton1.UseVisualStyleBackColor = false;
            rjButton1.Click += rjButton1_Click;
            // 
            // rjButton4
            // 
            rjButton4.BackColor = Color.Silver;
            rjButton4.BackgroundColor = Color.Silver;
            rjButton4.BorderColor = Color.Silver;
            rjButton4.BorderRadius = 12;
            rjButton4.BorderSize = 0;
            rjButton4.Cursor = Cursors.Hand;
            rjButton4.FlatAppearance.BorderSize = 0;
            rjButton4.FlatStyle = FlatStyle.Flat;
            rjButton4.ForeColor = Color.Black;
            rjButton4.ImeMode = ImeMode.NoControl;
            rjButton4.Location = new Point(496, 94);
            rjButton4.Name = "rjButton4";
            rjButton4.Size = new Size(73, 23);
            rjButton4.TabIndex = 71;
            rjButton4.Text = "Comparar";
            rjButton4.TextColor = Color.Black;
            rjButton4.UseVisualStyleBackColor = false;
            rjButton4.Click += rjButton4_Click;
            // 
            // cb_velocidad
            // 
            cb_velocidad.Cursor = Cursors.Hand;
            cb_velocidad.FormattingEnabled = true;
            cb_velocidad.Location = new Point(610, 63);
            cb_velocidad.Name = "cb_velocidad";
            cb_velocidad.Size = new Size(110, 23);
            cb_velocidad.TabIndex = 68;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(381, 67);
            label1.Name = "label1";
            label1.Size = new Size(42, 15);
            label1.TabIndex = 70;
            label1.Text = "Puerto:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(569, 67);
            label2.Name = "label2";
            label2.Size = new Size(39, 15);
            label2.TabIndex = 69;
            label2.Text = "Baudi:";
            // 
            // tb_destino
            // 
            tb_destino.BackColor = SystemColors.InfoText;
            tb_destino.Cursor = Cursors.IBeam;
            tb_destino.ForeColor = Color.Lime;
            tb_destino.Location = new Point(255, 93);
            tb_destino.Multiline = true;
            tb_destino.Name = "tb_destino";
            tb_destino.PlaceholderText = "Escribe cuál es el dato actual del equipo";
            tb_destino.Size = new Size(237, 310);
            tb_destino.TabIndex = 67;
            // 
            // cb_puerto
            // 
            cb_puerto.Cursor = Cursors.Hand;
            cb_puerto.FormattingEnabled = true;
            cb_puerto.Location = new Point(424, 63);
            cb_puerto.Name = "cb_puerto";
            cb_puerto.Size = new Size(141, 23);
            cb_puerto.TabIndex = 66;
            // 
            // tv_datos
            // 
            tv_datos.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tv_datos.Location = new Point(3, 93);
            tv_datos.Name = "tv_datos";
            tv_datos.Size = new Size(246, 190);
            tv_datos.TabIndex = 76;
            // 
            // tb_destino_manual
            // 
            tb_destino_manual.BackColor = SystemColors.InfoText;
            tb_destino_manual.Cursor = Cursors.IBeam;
            tb_destino_manual.ForeColor = Color.Lime;
            tb_destino_manual.Location = new Point(3, 289);
            tb_destino_manual.Multiline = true;
            tb_destino_manual.Name = "tb_destino_manual";
            tb_destino_manual.PlaceholderText = "Escribe cuál es el dato deseado a enviar";
            tb_destino_manual.Size = new Size(246, 114);
            tb_destino_manual.TabIndex = 77;
            // 
            // rjButton5
            // 
            rjButton5.BackColor = Color.Silver;
            rjButton5.BackgroundColor = Color.Silver;
            rjButton5.BorderColor = Color.Silver;
            rjButton5.BorderRadius = 12;
            rjButton5.BorderSize = 0;
            rjButton5.Cursor = Cursors.Hand;
            rjButton5.FlatAppearance.BorderSize = 0;
            rjButton5.FlatStyle = FlatStyle.Flat;
            rjButton5.ForeColor = Color.Black;
            rjButton5.ImeMode = ImeMode.NoControl;
            rjButton5.Location = new Point(3, 409);
            rjButton5.Name = "rjButton5";
            rjButton5.Size = new Size(81, 23);
            rjButton5.TabIndex = 78;
            rjButton5.Text = "Actualizar";
            rjButton5.TextColor = Color.Black;
            rjButton5.UseVisualStyleBackColor = false;
            rjButton5.Click += rjButton5_Click;
            // 
            // tb_log
            // 
            tb_log.BackColor = SystemColors.InfoText;
            tb_log.ForeColor = Color.FromArgb(0, 192, 0);
            tb_log.Location = new Point(496, 123);
            tb_log.Name = "tb_log";
            tb_log.ScrollBars = RichTextBoxScrollBars.Vertical;
            tb_log.Size = new Size(228, 280);
            tb_log.TabIndex = 79;
            tb_log.Text = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(4, 75);
            label3.Name = "label3";
            label3.Size = new Size(93, 15);
            label3.TabIndex = 80;
            label3.Text = "Dato recibido:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(57, 26);
            label4.Name = "label4";
            label4.Size = new Size(182, 45);
            label4.TabIndex = 81;
            label4.Text = "Plan98 Tools";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Cursor = Cursors.Hand;
            label5.ForeColor = Color.Black;
            label5.Location = new Point(645, 6);
            label5.Name = "label5";
            label5.Size = new Size(44, 15);
            label5.TabIndex = 82;
            label5.Text = "v1.0.0.0";
            label5.Click += label5_Click_1;
            // 
            // pb_hand
            // 
            pb_hand.BackColor = Color.FromArgb(255, 255, 128);
            pb_hand.Image = global::Clipboard.ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            pb_hand.Location = new Point(65, 9);
            pb_hand.Name = "pb_hand";
            pb_hand.Size = new Size(193, 25);
            pb_hand.SizeMode = PictureBoxSizeMode.StretchImage;
            pb_hand.TabIndex = 84;
            pb_hand.TabStop = false;
            // 
            // pb_Logo
            // 
            pb_Logo.Image = global::Clipboard.ImageResources.hand;
            pb_Logo.Location = new Point(3, 7);
            pb_Logo.Name = "pb_Logo";
            pb_Logo.Size = new Size(57, 54);
            pb_Logo.SizeMode = PictureBoxSizeMode.StretchImage;
            pb_Logo.TabIndex = 83;
            pb_Logo.TabStop = false;
            pb_Logo.Click += pb_Logo_Click;
            // 
            // lbl_version
            // 
            lbl_version.AutoSize = true;
            lbl_version.BackColor = Color.Transparent;
            lbl_version.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_version.Location = new Point(120, 35);
            lbl_version.Name = "lbl_version";
            lbl_version.Size = new Size(13, 15);
            lbl_version.TabIndex = 85;
            lbl_version.Text = " ";
            // 
            // lbl_puerto
            // 
            lbl_puerto.AutoSize = true;
            lbl_puerto.Cursor = Cursors.Hand;
            lbl_puerto.ForeColor = Color.Black;
            lbl_puerto.Location = new Point(365, 26);
            lbl_puerto.Name = "lbl_puerto";
            lbl_puerto.Size = new Size(127, 15);
            lbl_puerto.TabIndex = 86;
            lbl_puerto.Text = "Conectado al puerto";
            // 
            // SchematicPanel
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 128);
            Controls.Add(lbl_puerto);
            Controls.Add(lbl_version);
            Controls.Add(pb_hand);
            Controls.Add(pb_Logo);
            Controls.Add(label5);
            Controls.Add(label3);
            Controls.Add(tb_log);
            Controls.Add(rjButton5);
            Controls.Add(tb_destino_manual);
            Controls.Add(tv_datos);
            Controls.Add(lbl_scan);
            Controls.Add(rjButton2);
            Controls.Add(rjButton3);
            Controls.Add(rjButton1);
            Controls.Add(rjButton4);
            Controls.Add(cb_velocidad);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tb_destino);
            Controls.Add(cb_puerto);
            Controls.Add(pb_close);
            Controls.Add(label4);
            MaximumSize = new Size(730, 436);
            MinimumSize = new Size(730, 436);
            Name = "SchematicPanel";
            Size = new Size(730, 436);
            Load += SchematicPanel_Load;
            ((System.ComponentModel.ISupportInitialize)pb_close).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb_hand).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb_Logo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private PictureBox pb_close;
        private Label lbl_scan;
        private JalmeTix.RJButton rjButton2;
        private JalmeTix.RJButton rjButton3;
        private JalmeTix.RJButton rjButton1;
        private JalmeTix.RJButton rjButton4;
        private ComboBox cb_velocidad;
        private Label label1;
        private Label label2;
        private TextBox tb_destino;
        private ComboBox cb_puerto;
        private TreeView tv_datos;
        private TextBox tb_destino_manual;
        private JalmeTix.RJButton rjButton5;
        private RichTextBox tb_log;
        private Label label3;
        private Label label4;
        private Label label5;
        private PictureBox pb_Logo;
        private PictureBox pb_hand;
        private Label lbl_version;
        private Label lbl_puerto;
    }
}
