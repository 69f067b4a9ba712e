/*
 * Gives an admin panel whose buttons open the sub-panels Admin, AdminPDF, AñadirIC and
 * AdminLicencias. The current user's name, compared with Strings.bQ(), and user role gate each
 * button, both read from Clipboard.AppSettings. The constructor greys out buttons for other users.
 * The opening handlers repeat the check and show a message when it fails. Each opened panel is
 * added as a child control, centred over this one, and the close picture disposes the whole panel
 * with its children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public partial class AdminPanel : UserControl
    {
        public AdminPanel()
        {
            InitializeComponent();
            // Only the user matching Strings.bQ() keeps these enabled, and role 5 keeps CambiarIC,
            // whose handler lets it in. rjButton1 and rjButton2 are never disabled, and a disabled
            // button raises no Click.
            if (global::Clipboard.AppSettings.UserName != Strings.bQ())
            {
                CambiarIC.Enabled = global::Clipboard.AppSettings.UserRole == 5;
                SubirPdf.Enabled = false;
                AñdirIC.Enabled = false;
                NuevoRegistro.Enabled = false;
                eliminarIC.Enabled = false;
                vercertificado.Enabled = false;
                CambiarPass.Enabled = false;
            }

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

            // Disposing a control removes it from its parent's Controls and disposes its children,
            // so any sub-panels opened here go with it.
            this.Dispose();
        }


        private void CambiarIC_Click(object sender, EventArgs e)
        {
            // This is the same name-or-role-5 rule the constructor uses for CambiarIC, so an
            // enabled button always passes.
            if (global::Clipboard.AppSettings.UserName == Strings.bQ() || global::Clipboard.AppSettings.UserRole == 5)
            {
                Admin nuevo = new Admin();
                // A new panel is created on every click, and BringToFront places it above the
                // buttons.
                this.Controls.Add(nuevo);
                // Integer centring: with the fixed 730x436 client area and a 400x300 panel, x =
                // 365 - 200 = 165 and y = 218 - 150 = 68.
                nuevo.Location = new Point(this.ClientSize.Width / 2 - nuevo.Size.Width / 2, this.ClientSize.Height / 2 - nuevo.Size.Height / 2);
                nuevo.BringToFront();
            }
            else MessageBox.Show(Strings.bq());
            

        }

        /// <summary>
        /// subir pdf
        /// </summary>
        private void SubirPdf_Click(object sender, EventArgs e)
        {
            // Role 5 does not pass here, only the matching user name.
            if (global::Clipboard.AppSettings.UserName == Strings.bQ())
            {
                AdminPDF adminPDF = new AdminPDF();
                this.Controls.Add(adminPDF);
                adminPDF.Location = new Point(this.ClientSize.Width / 2 - adminPDF.Size.Width / 2, this.ClientSize.Height / 2 - adminPDF.Size.Height / 2);
                adminPDF.BringToFront();
               
            }
            else MessageBox.Show(Strings.bq());
        }

        private void AñdirIC_Click(object sender, EventArgs e)
        {
            if (global::Clipboard.AppSettings.UserName == Strings.bQ())
            {
                AñadirIC añadirIC = new AñadirIC();
                this.Controls.Add(añadirIC);
                añadirIC.Location = new Point(this.ClientSize.Width / 2 - añadirIC.Size.Width / 2, this.ClientSize.Height / 2 - añadirIC.Size.Height / 2);
                añadirIC.BringToFront();
            }
            else MessageBox.Show(Strings.bR());
        }

        
        private void CambiarPass_Click(object sender, EventArgs e)
        {
            if (global::Clipboard.AppSettings.UserName == Strings.bQ())
            {
                AdminLicencias a = new AdminLicencias();
                this.Controls.Add(a);
                a.Location = new Point(this.ClientSize.Width / 2 - a.Size.Width / 2, this.ClientSize.Height / 2 - a.Size.Height / 2);
                a.BringToFront();
            }
            else MessageBox.Show(Strings.bR());

        }

        /// <summary>
        /// For the matching user this handler takes no action.
        /// </summary>
        private void rjButton2_Click(object sender, EventArgs e)
        {
            if (global::Clipboard.AppSettings.UserName != Strings.bQ())
            {
                MessageBox.Show(Strings.bR());

            }
            

        }

        private void eliminarIC_Click(object sender, EventArgs e)
        {

        }

        private void vercertificado_Click(object sender, EventArgs e)
        {

        }
    }
}
