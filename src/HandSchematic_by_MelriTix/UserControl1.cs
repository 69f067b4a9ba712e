using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// Nothing in the files says what this panel holds beyond its name.
    /// Form2 centres it over its client area (ToggleUserControl).
    /// A plain panel that can be placed and closed; the close picture disposes it, as in the
    /// other panels.
    /// </summary>
    public class UserControl1 : UserControl
    {
        private IContainer components = null;
        private PictureBox pictureBoxCerrar;

        public UserControl1()
        {
            InitializeComponent();
        }

        private void pictureBoxCerrar_Click(object sender, EventArgs e)
        {
            // Disposing removes the panel from its parent, which closes it.
            this.Dispose();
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
            pictureBoxCerrar = new PictureBox();
            ((ISupportInitialize)pictureBoxCerrar).BeginInit();
            SuspendLayout();

            pictureBoxCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxCerrar.Cursor = Cursors.Hand;
            pictureBoxCerrar.Image = ImageResources.close;
            pictureBoxCerrar.Location = new Point(277, 3);
            pictureBoxCerrar.Size = new Size(20, 20);
            pictureBoxCerrar.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCerrar.TabIndex = 0;
            pictureBoxCerrar.TabStop = false;
            pictureBoxCerrar.Click += pictureBoxCerrar_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 128);
            Controls.Add(pictureBoxCerrar);
            Size = new Size(300, 200);
            ((ISupportInitialize)pictureBoxCerrar).EndInit();
            ResumeLayout(false);
        }
    }
}
