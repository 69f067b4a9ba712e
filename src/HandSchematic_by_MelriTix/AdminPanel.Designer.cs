using Localization;

namespace HandSchematic_by_MelriTix
{
    partial class AdminPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.CambiarIC = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.SubirPdf = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.AñdirIC = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.vercertificado = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.eliminarIC = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.NuevoRegistro = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.rjButton1 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.rjButton2 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            this.CambiarPass = new HandSchematic_by_MelriTix.RJControls.RJButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::Clipboard.ImageResources.close;
            this.pictureBox2.Location = new System.Drawing.Point(702, 5);
            this.pictureBox2.Name = Strings.Bj();
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 59;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(Strings.aX(), 15.75F);
            this.label1.Location = new System.Drawing.Point(358, 30);
            this.label1.Name = Strings.ax();
            this.label1.Size = new System.Drawing.Size(277, 25);
            this.label1.TabIndex = 58;
            this.label1.Text = Strings.br();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::Clipboard.ImageResources.hand;
            this.pictureBoxLogo.Location = new System.Drawing.Point(11, 3);
            this.pictureBoxLogo.Name = Strings.ay();
            this.pictureBoxLogo.Size = new System.Drawing.Size(56, 53);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 57;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Image = global::Clipboard.ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            this.pictureBoxTitle.Location = new System.Drawing.Point(73, 5);
            this.pictureBoxTitle.Name = Strings.aZ();
            this.pictureBoxTitle.Size = new System.Drawing.Size(263, 50);
            this.pictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTitle.TabIndex = 56;
            this.pictureBoxTitle.TabStop = false;
            // 
            // CambiarIC
            // 
            this.CambiarIC.BackColor = System.Drawing.Color.Silver;
            this.CambiarIC.BackgroundColor = System.Drawing.Color.Silver;
            this.CambiarIC.BorderColor = System.Drawing.Color.Silver;
            this.CambiarIC.BorderRadius = 12;
            this.CambiarIC.BorderSize = 0;
            this.CambiarIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CambiarIC.FlatAppearance.BorderSize = 0;
            this.CambiarIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CambiarIC.ForeColor = System.Drawing.Color.Black;
            this.CambiarIC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CambiarIC.Location = new System.Drawing.Point(3, 141);
            this.CambiarIC.Name = Strings.BK();
            this.CambiarIC.Size = new System.Drawing.Size(236, 51);
            this.CambiarIC.TabIndex = 60;
            this.CambiarIC.Text = Strings.bS();
            this.CambiarIC.TextColor = System.Drawing.Color.Black;
            this.CambiarIC.UseVisualStyleBackColor = false;
            this.CambiarIC.Click += new System.EventHandler(this.CambiarIC_Click);
            // 
            // SubirPdf
            // 
            this.SubirPdf.BackColor = System.Drawing.Color.Silver;
            this.SubirPdf.BackgroundColor = System.Drawing.Color.Silver;
            this.SubirPdf.BorderColor = System.Drawing.Color.Silver;
            this.SubirPdf.BorderRadius = 12;
            this.SubirPdf.BorderSize = 0;
            this.SubirPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SubirPdf.FlatAppearance.BorderSize = 0;
            this.SubirPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SubirPdf.ForeColor = System.Drawing.Color.Black;
            this.SubirPdf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SubirPdf.Location = new System.Drawing.Point(245, 141);
            this.SubirPdf.Name = Strings.Bd();
            this.SubirPdf.Size = new System.Drawing.Size(236, 51);
            this.SubirPdf.TabIndex = 61;
            this.SubirPdf.Text = Strings.bs();
            this.SubirPdf.TextColor = System.Drawing.Color.Black;
            this.SubirPdf.UseVisualStyleBackColor = false;
            this.SubirPdf.Click += new System.EventHandler(this.SubirPdf_Click);
            // 
            // AñdirIC
            // 
            this.AñdirIC.BackColor = System.Drawing.Color.Silver;
            this.AñdirIC.BackgroundColor = System.Drawing.Color.Silver;
            this.AñdirIC.BorderColor = System.Drawing.Color.Silver;
            this.AñdirIC.BorderRadius = 12;
            this.AñdirIC.BorderSize = 0;
            this.AñdirIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AñdirIC.FlatAppearance.BorderSize = 0;
            this.AñdirIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AñdirIC.ForeColor = System.Drawing.Color.Black;
            this.AñdirIC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AñdirIC.Location = new System.Drawing.Point(487, 141);
            this.AñdirIC.Name = Strings.Bf();
            this.AñdirIC.Size = new System.Drawing.Size(236, 51);
            this.AñdirIC.TabIndex = 62;
            this.AñdirIC.Text = Strings.bT();
            this.AñdirIC.TextColor = System.Drawing.Color.Black;
            this.AñdirIC.UseVisualStyleBackColor = false;
            this.AñdirIC.Click += new System.EventHandler(this.AñdirIC_Click);
            // 
            // vercertificado
            // 
            this.vercertificado.BackColor = System.Drawing.Color.Silver;
            this.vercertificado.BackgroundColor = System.Drawing.Color.Silver;
            this.vercertificado.BorderColor = System.Drawing.Color.Silver;
            this.vercertificado.BorderRadius = 12;
            this.vercertificado.BorderSize = 0;
            this.vercertificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vercertificado.FlatAppearance.BorderSize = 0;
            this.vercertificado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vercertificado.ForeColor = System.Drawing.Color.Black;
            this.vercertificado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vercertificado.Location = new System.Drawing.Point(244, 247);
            this.vercertificado.Name = Strings.Bg();
            this.vercertificado.Size = new System.Drawing.Size(236, 51);
            this.vercertificado.TabIndex = 65;
            this.vercertificado.Text = Strings.bt();
            this.vercertificado.TextColor = System.Drawing.Color.Black;
            this.vercertificado.UseVisualStyleBackColor = false;
            this.vercertificado.Click += new System.EventHandler(this.vercertificado_Click);
            // 
            // eliminarIC
            // 
            this.eliminarIC.BackColor = System.Drawing.Color.Silver;
            this.eliminarIC.BackgroundColor = System.Drawing.Color.Silver;
            this.eliminarIC.BorderColor = System.Drawing.Color.Silver;
            this.eliminarIC.BorderRadius = 12;
            this.eliminarIC.BorderSize = 0;
            this.eliminarIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eliminarIC.FlatAppearance.BorderSize = 0;
            this.eliminarIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.eliminarIC.ForeColor = System.Drawing.Color.Black;
            this.eliminarIC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.eliminarIC.Location = new System.Drawing.Point(245, 193);
            this.eliminarIC.Name = Strings.Bh();
            this.eliminarIC.Size = new System.Drawing.Size(236, 51);
            this.eliminarIC.TabIndex = 64;
            this.eliminarIC.Text = Strings.bU();
            this.eliminarIC.TextColor = System.Drawing.Color.Black;
            this.eliminarIC.UseVisualStyleBackColor = false;
            this.eliminarIC.Click += new System.EventHandler(this.eliminarIC_Click);
            // 
            // NuevoRegistro
            // 
            this.NuevoRegistro.BackColor = System.Drawing.Color.Silver;
            this.NuevoRegistro.BackgroundColor = System.Drawing.Color.Silver;
            this.NuevoRegistro.BorderColor = System.Drawing.Color.Silver;
            this.NuevoRegistro.BorderRadius = 12;
            this.NuevoRegistro.BorderSize = 0;
            this.NuevoRegistro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NuevoRegistro.FlatAppearance.BorderSize = 0;
            this.NuevoRegistro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NuevoRegistro.ForeColor = System.Drawing.Color.Black;
            this.NuevoRegistro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NuevoRegistro.Location = new System.Drawing.Point(3, 193);
            this.NuevoRegistro.Name = Strings.bu();
            this.NuevoRegistro.Size = new System.Drawing.Size(236, 51);
            this.NuevoRegistro.TabIndex = 63;
            this.NuevoRegistro.Text = Strings.bV();
            this.NuevoRegistro.TextColor = System.Drawing.Color.Black;
            this.NuevoRegistro.UseVisualStyleBackColor = false;
            // 
            // rjButton1
            // 
            this.rjButton1.BackColor = System.Drawing.Color.Silver;
            this.rjButton1.BackgroundColor = System.Drawing.Color.Silver;
            this.rjButton1.BorderColor = System.Drawing.Color.Silver;
            this.rjButton1.BorderRadius = 12;
            this.rjButton1.BorderSize = 0;
            this.rjButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rjButton1.FlatAppearance.BorderSize = 0;
            this.rjButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton1.ForeColor = System.Drawing.Color.Black;
            this.rjButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rjButton1.Location = new System.Drawing.Point(486, 247);
            this.rjButton1.Name = Strings.BL();
            this.rjButton1.Size = new System.Drawing.Size(236, 51);
            this.rjButton1.TabIndex = 68;
            this.rjButton1.TextColor = System.Drawing.Color.Black;
            this.rjButton1.UseVisualStyleBackColor = false;
            // 
            // rjButton2
            // 
            this.rjButton2.BackColor = System.Drawing.Color.Silver;
            this.rjButton2.BackgroundColor = System.Drawing.Color.Silver;
            this.rjButton2.BorderColor = System.Drawing.Color.Silver;
            this.rjButton2.BorderRadius = 12;
            this.rjButton2.BorderSize = 0;
            this.rjButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rjButton2.FlatAppearance.BorderSize = 0;
            this.rjButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton2.ForeColor = System.Drawing.Color.Black;
            this.rjButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rjButton2.Location = new System.Drawing.Point(486, 193);
            this.rjButton2.Name = Strings.bv();
            this.rjButton2.Size = new System.Drawing.Size(236, 51);
            this.rjButton2.TabIndex = 67;
            this.rjButton2.Text = Strings.bW();
            this.rjButton2.TextColor = System.Drawing.Color.Black;
            this.rjButton2.UseVisualStyleBackColor = false;
            this.rjButton2.Click += new System.EventHandler(this.rjButton2_Click);
            // 
            // CambiarPass
            // 
            this.CambiarPass.BackColor = System.Drawing.Color.Silver;
            this.CambiarPass.BackgroundColor = System.Drawing.Color.Silver;
            this.CambiarPass.BorderColor = System.Drawing.Color.Silver;
            this.CambiarPass.BorderRadius = 12;
            this.CambiarPass.BorderSize = 0;
            this.CambiarPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CambiarPass.FlatAppearance.BorderSize = 0;
            this.CambiarPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CambiarPass.ForeColor = System.Drawing.Color.Black;
            this.CambiarPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CambiarPass.Location = new System.Drawing.Point(2, 247);
            this.CambiarPass.Name = Strings.bw();
            this.CambiarPass.Size = new System.Drawing.Size(236, 51);
            this.CambiarPass.TabIndex = 66;
            this.CambiarPass.Text = Strings.bX();
            this.CambiarPass.TextColor = System.Drawing.Color.Black;
            this.CambiarPass.UseVisualStyleBackColor = false;
            this.CambiarPass.Click += new System.EventHandler(this.CambiarPass_Click);
            // 
            // AdminPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.rjButton1);
            this.Controls.Add(this.rjButton2);
            this.Controls.Add(this.CambiarPass);
            this.Controls.Add(this.vercertificado);
            this.Controls.Add(this.eliminarIC);
            this.Controls.Add(this.NuevoRegistro);
            this.Controls.Add(this.AñdirIC);
            this.Controls.Add(this.SubirPdf);
            this.Controls.Add(this.CambiarIC);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.pictureBoxTitle);
            this.MaximumSize = new System.Drawing.Size(730, 436);
            this.MinimumSize = new System.Drawing.Size(730, 436);
            this.Name = Strings.bx();
            this.Size = new System.Drawing.Size(730, 436);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private HandSchematic_by_MelriTix.RJControls.RJButton CambiarIC;
        private HandSchematic_by_MelriTix.RJControls.RJButton SubirPdf;
        private HandSchematic_by_MelriTix.RJControls.RJButton AñdirIC;
        private HandSchematic_by_MelriTix.RJControls.RJButton vercertificado;
        private HandSchematic_by_MelriTix.RJControls.RJButton eliminarIC;
        private HandSchematic_by_MelriTix.RJControls.RJButton NuevoRegistro;
        private HandSchematic_by_MelriTix.RJControls.RJButton rjButton1;
        private HandSchematic_by_MelriTix.RJControls.RJButton rjButton2;
        private HandSchematic_by_MelriTix.RJControls.RJButton CambiarPass;
    }
}
