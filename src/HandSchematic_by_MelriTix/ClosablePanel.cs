using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// A plain panel that can be placed and closed: the close picture at its top right disposes
    /// it, as in the other panels. Admin, UserControl1 and BuscadorPartes are such panels; nothing
    /// in the files says what they hold beyond their names.
    /// </summary>
    public class ClosablePanel : UserControl
    {
        private PictureBox pictureBoxCerrar;

        public ClosablePanel(Size size)
        {
            pictureBoxCerrar = new PictureBox();
            ((ISupportInitialize)pictureBoxCerrar).BeginInit();
            SuspendLayout();

            pictureBoxCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxCerrar.Cursor = Cursors.Hand;
            pictureBoxCerrar.Image = ImageResources.close;
            pictureBoxCerrar.Location = new Point(size.Width - 23, 3);
            pictureBoxCerrar.Size = new Size(20, 20);
            pictureBoxCerrar.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCerrar.TabIndex = 0;
            pictureBoxCerrar.TabStop = false;
            pictureBoxCerrar.Click += pictureBoxCerrar_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 128);
            Controls.Add(pictureBoxCerrar);
            Size = size;
            ((ISupportInitialize)pictureBoxCerrar).EndInit();
            ResumeLayout(false);
        }

        private void pictureBoxCerrar_Click(object sender, EventArgs e)
        {
            // Disposing removes the panel from its parent, which closes it.
            Dispose();
        }
    }
}
