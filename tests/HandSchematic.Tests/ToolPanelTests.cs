using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Clipboard;
using HandSchematic_by_MelriTix;
using Localization;
using Xunit;

namespace HandSchematic.Tests
{
    public class ToolPanelTests
    {
        [Fact]
        public void DividerGivesTheOutputVoltageAndRefusesEmptyOrNonNumericBoxes()
        {
            using (DivisorTension divider = new DivisorTension())
            {
                TextBox r2 = Ui.Field<TextBox>(divider, "R2");
                Ui.Field<TextBox>(divider, "VT").Text = "12";
                Ui.Field<TextBox>(divider, "R1").Text = "1000";
                r2.Text = "2000";
                Ui.Click(divider, "Divisor_Click");
                // Output is VT × R2 / (R1 + R2): 12 × 2000 / 3000 = 8.
                Assert.Equal("8", Ui.Field<TextBox>(divider, "VO").Text);

                // A blank and a suffixed value each give one message and leave the last result, 8,
                // in place.
                foreach (string refused in new[] { " ", "2k" })
                {
                    r2.Text = refused;
                    Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(divider, "Divisor_Click")));
                    Assert.Equal("8", Ui.Field<TextBox>(divider, "VO").Text);
                }
            }
        }

        [Fact]
        public void BoardLogAnalysisTurnsTheLedsAndLabelsFromTheMarkers()
        {
            PuertosCOM panel = null;
            // Building the panel can raise message boxes, so they are closed here.
            Ui.ClosingDialogs(() => panel = new PuertosCOM());
            using (panel)
            {
                string[] leds = { "ledUController2", "ledFPGAControl1", "ledVideoControl2", "ledUCControl2", "ledFuenteControl4", "ledAtmelControl3" };
                string label(string name) => Ui.Field<Label>(panel, name).Text;
                int popups() => panel.Controls.OfType<UserControlErrors>().Count();

                Ui.Field<TextBox>(panel, "textBox1").Text =
                    string.Join("\r\n", new DataAccess().BuildDefaultCategories().Values.SelectMany(markers => markers));
                Ui.Click(panel, "ButtonAnalizar_Click");
                Assert.All(leds, name => Assert.True(Ui.Field<LedControl>(panel, name).IsOn, name));
                Assert.Equal(Color.Lime, Ui.Field<LedControl>(panel, "ledFuenteControl4").LedColor);
                Assert.Equal(": " + Strings.LW(), label("labelVoltageSourceControl2"));
                Assert.Equal(Strings.kz(), label("labelRFTXUnitControl2"));
                Assert.Equal(Strings.LA(), label("labelVideoRFControl2"));
                Assert.Equal(1, popups());

                // A line that matches no marker turns every LED off and sets the fallback labels.
                Ui.Field<TextBox>(panel, "textBox1").Text = "boot 1\r\n";
                Ui.Click(panel, "ButtonAnalizar_Click");
                Assert.All(leds, name => Assert.False(Ui.Field<LedControl>(panel, name).IsOn, name));
                Assert.Equal(Color.Red, Ui.Field<LedControl>(panel, "ledFuenteControl4").LedColor);
                Assert.Equal(Strings.Lw(), label("labelVoltageSourceControl2"));
                Assert.Equal(Strings.LX(), label("labelRFUnionUnitControl2"));
                Assert.Equal("---", label("labelRFTXUnitControl2"));
                Assert.Equal("---", label("labelVideoRFControl2"));
                // A second analysis still leaves exactly one error popup.
                Assert.Equal(1, popups());

                // A bases-positivo marker alone still lights the UC LED.
                Ui.Field<TextBox>(panel, "textBox1").Text = Strings.kr() + "\r\n";
                Ui.Click(panel, "ButtonAnalizar_Click");
                Assert.True(Ui.Field<LedControl>(panel, "ledUController2").IsOn);
                Assert.Equal(Color.Lime, Ui.Field<LedControl>(panel, "ledUController2").LedColor);
            }
        }

        [Fact]
        public void PasswordChangeRefusesShortOrDifferentPasswords()
        {
            AppSettings.UserName = "user";
            foreach (string[] pair in new[] { new[] { "short12", "short12" }, new[] { "password1", "password2" }, new[] { "password1", "password1" } })
            {
                CambiarPassword change = new CambiarPassword();
                Ui.Field<TextBox>(change, "textBox1").Text = pair[0];
                Ui.Field<TextBox>(change, "textBox2").Text = pair[1];
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(change, "button1_Click")));
                // Only the accepted pair reaches the confirmation, after which the panel closes itself.
                Assert.Equal(pair[0] == pair[1] && pair[0].Length >= 8, change.IsDisposed);
                // The refused pairs leave the panel open, so it is disposed here; disposing a
                // control twice does nothing.
                change.Dispose();
            }
        }

        [Fact]
        public void AdminPanelOpensItsToolsOnlyForTheAdministratorOrRoleFive()
        {
            AppSettings.UserName = "user";
            AppSettings.UserRole = 3;
            using (AdminPanel admin = new AdminPanel())
            {
                Assert.False(Ui.Field<Button>(admin, "CambiarIC").Enabled);
                // Calling the handler directly on a disabled button is still refused, with one
                // message and no Admin panel.
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(admin, "CambiarIC_Click")));
                Assert.Empty(admin.Controls.OfType<Admin>());
            }
            AppSettings.UserRole = 5;
            using (AdminPanel admin = new AdminPanel())
            {
                Assert.True(Ui.Field<Button>(admin, "CambiarIC").Enabled);
                Ui.Click(admin, "CambiarIC_Click");
                Assert.Single(admin.Controls.OfType<Admin>());
            }
            AppSettings.UserName = Strings.bQ();
            using (AdminPanel admin = new AdminPanel())
            {
                Assert.True(Ui.Field<Button>(admin, "CambiarIC").Enabled);
            }
        }

        [Fact]
        public void IcPanelSendsEveryFullQuickLineAndAddsNoRowBeforeASearch()
        {
            using (AñadirIC panel = new AñadirIC())
            {
                // Adding before any search leaves the grid without a data source.
                Ui.Click(panel, "añadir_Click");
                Assert.Null(Ui.Field<DataGridView>(panel, "DataGridView").DataSource);

                Ui.Field<TextBox>(panel, "Name").Text = "IC1";
                // Of the three lines, only "AB2,x 12 34 56 78" is full. The one without a comma
                // and the empty one are skipped, and "AB2" is what lands in List.
                Ui.Field<TextBox>(panel, "listRapid").Text = string.Join(System.Environment.NewLine, "AB1", "AB2,x 12 34 56 78", "");
                // The full line reaches the insert, whose failed connection shows one message.
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(panel, "InfoRapid_Click")));
                Assert.Equal("AB2", Ui.Field<TextBox>(panel, "List").Text);
            }
        }

        [Fact]
        public void SerialPanelReleasesItsPortOnReconnectAndOnClose()
        {
            PuertosCOM panel = null;
            Ui.ClosingDialogs(() => panel = new PuertosCOM());
            HeldPort held = new HeldPort();
            // The panel's port is swapped for one that records its disposal.
            Ui.SetField(panel, "serialPort", held);
            ComboBox ports = Ui.Field<ComboBox>(panel, "comboBoxPuertosCOM");
            // The made-up entry is selected so the connect handler has a port name and baud rate
            // to use.
            ports.SelectedIndex = ports.Items.Add("COM99: ---");
            Ui.Field<ComboBox>(panel, "comboBoxBaudRate").SelectedIndex = 0;
            // Reconnecting must dispose the port held before.
            Ui.ClosingDialogs(() => Ui.Click(panel, "ButtonConectar_Click"));
            Assert.True(held.Released);

            held = new HeldPort();
            Ui.SetField(panel, "serialPort", held);
            Ui.Click(panel, "PictureBoxCerrar_Click");
            Assert.True(held.Released);
        }

        /// <summary>Stands for a port the panel holds open, since Mono opens none here.</summary>
        private class HeldPort : SerialPort
        {
            public bool Released;

            protected override void Dispose(bool disposing)
            {
                this.Released = true;
                base.Dispose(disposing);
            }
        }
    }
}
