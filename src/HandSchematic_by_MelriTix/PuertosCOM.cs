/*
 * Shows the serial ports with their WMI manufacturer, opens the chosen port and streams received
 * text into a multiline box, and lets the user save, load or analyse that text. Analysis in
 * clasificarPlaca checks the text against marker lists and regex patterns that the constructor
 * loads once through DataAccess. It then sets LEDs and labels, and it can open centred
 * UserControlErrors panels. The constructor must run InitializeComponent before the loaders,
 * because they fill controls that it creates. Load then applies the language texts and shows the
 * elevation link to non-admin users, and the serialPort field is shared by the connect, disconnect
 * and Dispose paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Clipboard;
using HandSchematic_by_MelriTix.RJControls;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public class PuertosCOM : UserControl
    {
        /// <summary>
        /// Holds the open port, if any; AbrirPuertoSerial disposes and replaces it on each connect,
        /// ButtonDesconectar only closes it, and Dispose releases it.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Source of the marker categories; it is read once in the constructor and not used again
        /// here.
        /// </summary>
        private DataAccess dataAccess;
        /// <summary>
        /// The eleven array fields hold text markers that clasificarPlaca looks for as plain
        /// substrings through ContainsAnyMarker; they stay fixed after the constructor.
        /// </summary>
        private string[] portosBasesNegativo;
        private string[] portosMosfetG1;
        private string[] portosMosfetG2;
        private string[] portaMosfetG1G2;
        private string[] portosFonteNegativaNoData;
        private string[] portosFonteNegativaNoP1;
        private string[] portosBasesPositivo;
        private string[] portosRegulador;
        private string[] portosMosfet5V;
        private string[] portosMosfetP1P2;
        private string[] portosFonte;
        /// <summary>
        /// The four string fields are regex patterns; each is the first entry of its category, so
        /// an empty category leaves the field null.
        /// </summary>
        private string portosVideoRF1;
        private string portosRF1;
        private string portosRF2;
        private string portosFonte5V180mA;
        /// <summary>
        /// Replaced with a new instance on every ButtonConectar_Click; VerificarTipoPlacaTick stops
        /// it and clears Verificar.
        /// </summary>
        private System.Windows.Forms.Timer verificar_tipo_placa;
        /// <summary>
        /// Set by TextBox1_TextChanged once the box holds more than ten lines, and cleared by
        /// VerificarTipoPlacaTick.
        /// </summary>
        private bool Verificar;
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxPuertosCOM;
        private TextBox textBox1;
        private ComboBox comboBoxBaudRate;
        private Label labelTituloPrincipal;
        private Label labelBaudRate;
        private Label labelPuerto;
        private PictureBox pictureBoxCerrar;
        private Label labelVersion;
        private RJButton buttonConectar;
        private RJButton buttonActualizar;
        private RJButton buttonDesconectar;
        private RJButton buttonGuardar;
        private LedControl ledUController2;
        private Label labelUController;
        private Label labelFPGA;
        private LedControl ledFPGAControl1;
        private Label labelVideo;
        private LedControl ledVideoControl2;
        private Label labelVoltageSourceControl1;
        private Label labelVoltageSourceControl2;
        private Label labelRFUnionUnitControl2;
        private Label labelRFUnionUnitControl1;
        private RJButton buttonAbrir;
        private Label labelRFTXUnitControl2;
        private Label labelRFTXUnitControl1;
        private Label labelUC;
        private LedControl ledUCControl2;
        private Label labelTitulo;
        private Label labelHora;
        private Label labelModeloMsSupperadmin;
        private Label labelPuertosCOM;
        private Label labelVelocidadSerial;
        private Label labelBufferDados;
        private Label labelModelo;
        private Label labelLinea;
        private RJButton buttonLimpiar;
        private LedControl ledFuenteControl4;
        private Label labelFuente;
        private LedControl ledAtmelControl3;
        private Label labelAtmel;
        private Label labelModo;
        private Label labelInfo;
        private Label labelVideoRFControl2;
        private Label labelVideoRFControl1;
        private RJButton buttonAnalizar;
        /// <summary>
        /// One shared ToolTip, so a new message from the disconnect button replaces the one shown
        /// before.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// These texts start with the field initializer values and are reassigned per language in
        /// PuertosCOM_Load; the fallback branch there reassigns only textoSchematic, so the others
        /// keep these values.
        /// </summary>
        private string textoConectando = Strings.Lq();
        private string textoPuertoNoEncontrado = Strings.LR();
        private string textoPuertoDesconectado = Strings.Lr();
        private string textoToolTipDesconectado = Strings.jY();
        private string textoToolTipSinConexion = Strings.jy();
        private string textoError = Strings.jZ();
        private string textoTituloGuardar = Strings.LS();
        private string textoArchivoGuardado = Strings.Ls();
        private string textoErrorGuardar = Strings.LT();
        private string textoTituloArchivoGuardado = Strings.Lt();
        private string textoTituloError = Strings.IQ();
        private string textoAdminNegado = Strings.LU();
        private string textoTituloAdmin = Strings.Lu();
        private string textoSchematic = Strings.LV();
        /// <summary>
        /// Order matters: the controls must exist before the port list, the baud list and the
        /// marker arrays are filled, and the marker arrays must be loaded before any classification
        /// runs.
        /// </summary>
        public PuertosCOM()
        {
            this.InitializeComponent();
            this.dataAccess = new DataAccess();
            // Throws if any of the fifteen category keys is missing from the dictionary, so the
            // control cannot be built without all of them.
            this.CarregarConfiguracoes();
            this.ActualizarPuertosCOM();
            this.CargarConfiguracoesSerial();
            // Repeats the designer setting and adds a vertical scrollbar, since streamed data can
            // run past the box height.
            this.textBox1.Multiline = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
        }
        /// <summary>
        /// Checks the current Windows token for the built-in Administrators role; PuertosCOM_Load
        /// uses the result to show or hide the elevation link.
        /// </summary>
        private bool IsAdministrador()
        {
            WindowsIdentity identidade = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identidade);
            return principal.IsInRole(WindowsBuiltInRole.Administrator); 
        }
        
        /// <summary>
        /// Rebuilds the port list from scratch, so a refresh drops ports that have gone and adds
        /// new ones. Each entry has the form "name: manufacturer", and ButtonConectar_Click depends
        /// on that shape to recover the name. The first entry is selected so that Connect works
        /// without a pick.
        /// </summary>
        private void ActualizarPuertosCOM()
        {
            string[] portas = SerialPort.GetPortNames();
            this.comboBoxPuertosCOM.Items.Clear();
            foreach (string porta in portas)
            {
                // One WMI query runs per port; a failing query shows a message box for that port
                // and labels it with the fallback text.
                string fabricante = this.ObterInformacaoFabricante(porta);
                this.comboBoxPuertosCOM.Items.Add(porta + ": " + fabricante);
            }
            if (this.comboBoxPuertosCOM.Items.Count > 0) // que no esté vacío
            {
                this.comboBoxPuertosCOM.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Adds the rates as boxed ints and selects none, so AbrirPuertoSerial refuses to open
        /// until the user chooses one. A second call would add the rates again, because the list is
        /// not cleared.
        /// </summary>
        private void CargarConfiguracoesSerial()
        {
            this.comboBoxBaudRate.Items.Add(9600);
            this.comboBoxBaudRate.Items.Add(19200);
            this.comboBoxBaudRate.Items.Add(38400);
            this.comboBoxBaudRate.Items.Add(57600);
            this.comboBoxBaudRate.Items.Add(115200);
            this.comboBoxBaudRate.Items.Add(921600);
        }
        /// <summary>
        /// Returns the manufacturer of the first Plug and Play entity whose caption contains the
        /// port name in brackets, as in "(COM1)", so COM1 does not match COM10. With no match, or
        /// after an error, it returns the fixed fallback text.
        /// </summary>
        private string ObterInformacaoFabricante(string portaNome)
        {
            try
            {
                // Escapes backslashes and single quotes so the port name stays inside the quoted
                // WQL LIKE literal.
                string portaEscapada = portaNome.Replace("\\", "\\\\").Replace("'", "\\'");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption LIKE '%(" + portaEscapada + ")%'"))
                {
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        string fabricante = obj["Manufacturer"]?.ToString();
                        string nome = obj["Name"]?.ToString();

                        // Returns on the first matching entity; a match with a null Manufacturer
                        // property gives "---" and not the fallback.
                        return fabricante ?? "---";
                    }
                }
            }
            catch (Exception ex)
            {
                // After the message the method falls through to the fallback return, so the caller
                // still gets a label.
                MessageBox.Show("Error al leer la información del puerto: " + ex.Message);
            }

            return "Desconocido";
        }
        /// <summary>
        /// Opens the port as 8 data bits, no parity, one stop bit, at the chosen rate. A baud rate
        /// must be selected first. Each call releases the port held before, then builds a new
        /// SerialPort and stores it in the field.
        /// </summary>
        private void AbrirPuertoSerial(string portaNome)
        {
            try
            {
                if (this.comboBoxBaudRate.SelectedItem == null)
                {
                    // Clearing here also removes the port name and connecting lines just written
                    // by ButtonConectar_Click.
                    MessageBox.Show("Seleccione un Baud Rate válido.");
                    this.textBox1.Clear();
                    return;

                }
                // The item is a boxed int, so ToString and int.Parse give back the same number,
                // for example 115200.
                int baudRate = int.Parse(this.comboBoxBaudRate.SelectedItem.ToString());
                // Releases any earlier port, open or closed, before the field is pointed at the
                // new one, so no handle is left behind.
                this.serialPort?.Dispose();
                this.serialPort = new SerialPort(portaNome, baudRate, Parity.None, 8, StopBits.One);
                // Both the DTR and RTS lines are asserted for as long as the port is open.
                this.serialPort.DtrEnable = true;
                this.serialPort.RtsEnable = true;
                
                // The handler is attached before Open, so data arriving right after opening
                // already reaches the text box.
                this.serialPort.DataReceived += this.SerialPort_DataReceived;
                
                // Open throws UnauthorizedAccessException when access to the port is denied, for
                // example when another process holds it; the first catch handles that case.
                this.serialPort.Open();
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("No se puede acceder al puerto " + portaNome + ". Error: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al intentar conectar al puerto " + portaNome + ". Error: " + ex.Message);
                // Open may have succeeded before a later failure, so the port is closed only when
                // it reports IsOpen.
                if (this.serialPort != null && this.serialPort.IsOpen)
                {
                    this.serialPort.Close();
                    MessageBox.Show("Puerto serie cerrado.");
                }
            }
        }
        /// <summary>
        /// DataReceived fires on a thread-pool thread, so the text box is only touched through
        /// BeginInvoke on the UI thread; it does not wait, so Close on the UI thread cannot hang.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                // ReadExisting returns whatever is buffered right now, so one burst from the
                // device can arrive over several events, split at any point.
                string data = sp.ReadExisting();
                // The local data is captured by the delegate, so each queued append keeps its own
                // chunk, and chunks reach the box in queue order.
                this.BeginInvoke(new MethodInvoker(delegate { this.textBox1.AppendText(data); }));
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Treats the received text as a file path, reads that file and runs the same
        /// load-and-classify steps as ButtonAbrirSchematic_Click. Invoke blocks this thread until
        /// the UI thread has finished.
        /// </summary>
        private void SerialPort_DataReceivedFileEditor(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                string caminho_do_arquivo = sp.ReadExisting();
                this.Invoke((MethodInvoker)delegate
                {
                    this.textBox1.AppendText(caminho_do_arquivo + Strings.av());
                    // The whole received chunk is used as the path, so trailing characters such as
                    // a newline become part of the file name.
                    string conteudo = File.ReadAllText(caminho_do_arquivo);
                    this.textBox1.Text = conteudo;
                    this.clasificarPlaca(conteudo);
                });
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Builds a new two-second timer wired to VerificarTipoPlacaTick, then opens the selected
        /// port.
        /// </summary>
        private void ButtonConectar_Click(object sender, EventArgs e)
        {
            this.verificar_tipo_placa = new System.Windows.Forms.Timer();
            this.verificar_tipo_placa.Interval = 2000;
            this.verificar_tipo_placa.Tick += new System.EventHandler(this.VerificarTipoPlacaTick);
            if (this.comboBoxPuertosCOM.SelectedItem != null)
            {
                // Recovers the port name from the display entry; for example "COM3: Desconocido"
                // splits to "COM3:" and TrimEnd gives "COM3".
                string portaNome = this.comboBoxPuertosCOM.SelectedItem.ToString().Split(' ')[0].TrimEnd(':');
                this.textBox1.AppendText(portaNome + Environment.NewLine);
                this.textBox1.AppendText(this.textoConectando + Environment.NewLine);
                this.AbrirPuertoSerial(portaNome);
            }
            else
            {
                this.textBox1.AppendText(this.textoPuertoNoEncontrado + Environment.NewLine);
            }
        }
        /// <summary>
        /// Disposing the control runs the Dispose override below, which also releases the serial
        /// port.
        /// </summary>
        private void PictureBoxCerrar_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void ButtonPuertosCOMActualizar(object sender, EventArgs e)
        {
            this.ActualizarPuertosCOM();
        }
        /// <summary>
        /// Only closes the port; the SerialPort object stays in the field until the next connect or
        /// Dispose.
        /// </summary>
        private void ButtonDesconectar(object sender, EventArgs e)
        {
            try
            {
                // A port that failed to open or was already closed takes the else branch and only
                // shows the no-connection tip.
                if (this.serialPort != null && this.serialPort.IsOpen)
                {
                    this.serialPort.Close();
                    this.textBox1.AppendText(this.textoPuertoDesconectado + Environment.NewLine);
                    // The tip is anchored to the clicked control and hides after 2000 ms.
                    this.toolTip.Show(this.textoToolTipDesconectado, (Control)sender, 2000);
                }
                else
                {
                    this.toolTip.Show(this.textoToolTipSinConexion, (Control)sender, 2000);
                } 
            }
            catch (Exception ex)
            {
                // Close can throw, for example when the device has been removed; the error text is
                // shown as a tip, not a dialog.
                this.toolTip.Show(this.textoError + ex.Message, (Control)sender, 2000);
            }
        }

        /// <summary>
        /// Writes the text box content as it is shown, with no transformation, to the path the user
        /// picks; the dialog opens at the Desktop.
        /// </summary>
        private void ButtonGuardarSchematic_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog.Filter = Strings.Lv();
            saveFileDialog.Title = this.textoTituloGuardar;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string novoArquivoCaminho = saveFileDialog.FileName;
                try
                {
                    // WriteAllText with no encoding argument writes UTF-8 and overwrites an
                    // existing file.
                    System.IO.File.WriteAllText(novoArquivoCaminho, this.textBox1.Text);
                    MessageBox.Show(this.textoArchivoGuardado, this.textoTituloArchivoGuardado, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this.textoErrorGuardar + ": " + ex.Message, this.textoTituloError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void LedUController2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns true at the first marker found as an ordinal, case-sensitive substring of the
        /// input; an empty marker array gives false.
        /// </summary>
        private bool ContainsAnyMarker(string texto_entrada, string[] marcadores)
        {
            foreach (string marcador in marcadores)
            {
                if (texto_entrada.Contains(marcador))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Maps each category key from the string table to a field. The first eleven are copied
        /// into arrays, and the last four keep only their first entry, which serves as a regex
        /// pattern.
        /// </summary>
        private void CarregarConfiguracoes()
        {
            Dictionary<string, List<string>> categorias = this.dataAccess.LoadAllCategories();
            this.portosBasesNegativo = categorias[Strings.Ky()].ToArray();
            this.portosMosfetG1 = categorias[Strings.KZ()].ToArray();
            this.portosMosfetG2 = categorias[Strings.Kz()].ToArray();
            this.portaMosfetG1G2 = categorias[Strings.kA()].ToArray();
            this.portosFonteNegativaNoData = categorias[Strings.ka()].ToArray();
            this.portosFonteNegativaNoP1 = categorias[Strings.kB()].ToArray();
            this.portosBasesPositivo = categorias[Strings.kb()].ToArray();
            this.portosRegulador = categorias[Strings.kC()].ToArray();
            this.portosMosfet5V = categorias[Strings.kc()].ToArray();
            this.portosMosfetP1P2 = categorias[Strings.kD()].ToArray();
            this.portosFonte = categorias[Strings.kd()].ToArray();
            this.portosVideoRF1 = categorias[Strings.kE()].FirstOrDefault();
            this.portosRF1 = categorias[Strings.ke()].FirstOrDefault();
            this.portosRF2 = categorias[Strings.kF()].FirstOrDefault();
            this.portosFonte5V180mA = categorias[Strings.kf()].FirstOrDefault();
        }
        /// <summary>
        /// Derives the whole status panel from one text, either streamed, loaded from a file or
        /// typed. The substring flags drive the LEDs and error panels, and the regexes fill the
        /// voltage and part labels. A final key/value scan fills the header labels, so a second
        /// call fully rebuilds everything except the error panels, which are only ever added.
        /// </summary>
        private void clasificarPlaca(string texto)
        {
            // These two labels are cleared up front, as each is written below only when its
            // pattern matches.
            this.labelRFTXUnitControl2.Text = "---";
            this.labelVideoRFControl2.Text = "---";
            // All flags are computed up front, so the later branches only read booleans and their
            // order does not affect detection.
            bool fonte_negativa_no_p1 = this.ContainsAnyMarker(texto, this.portosFonteNegativaNoP1);
            bool bases_positivo = this.ContainsAnyMarker(texto, this.portosBasesPositivo);
            bool bases_negativo = this.ContainsAnyMarker(texto, this.portosBasesNegativo);
            bool falla_g2 = this.ContainsAnyMarker(texto, this.portosMosfetG2);
            bool mosfet_p1_p2 = this.ContainsAnyMarker(texto, this.portosMosfetP1P2);
            bool falla_5v = this.ContainsAnyMarker(texto, this.portosMosfet5V);
            bool regulador = this.ContainsAnyMarker(texto, this.portosRegulador);
            bool falla_g1 = this.ContainsAnyMarker(texto, this.portosMosfetG1);
            bool mosfet_g1_g2 = this.ContainsAnyMarker(texto, this.portaMosfetG1G2);
            // A null pattern field makes Regex.Match throw, and that escapes this method, because
            // only the last block is wrapped in try.
            Match fuente_encedida = Regex.Match(texto, this.portosFonte5V180mA);
            Match partNumber = Regex.Match(texto, this.portosVideoRF1);
            Match partNumber1 = Regex.Match(texto, this.portosRF1);
            Match partNumber2 = Regex.Match(texto, this.portosRF2);
            bool fonte_negativa_no_data = this.ContainsAnyMarker(texto, this.portosFonteNegativaNoData);
            // IsOn for these four LEDs simply mirrors one flag each; the colour set below follows
            // the same flag.
            this.ledVideoControl2.IsOn = falla_5v;
            this.ledUCControl2.IsOn = mosfet_p1_p2;
            this.ledAtmelControl3.IsOn = fonte_negativa_no_p1;
            this.ledFuenteControl4.IsOn = fonte_negativa_no_data;
            if (fonte_negativa_no_data)
            {
                this.ledFuenteControl4.LedColor = Color.Lime;
            }
            else
            {
                this.ledFuenteControl4.LedColor = Color.Red;
            }
            if (fonte_negativa_no_p1)
            {
                this.ledAtmelControl3.LedColor = Color.Lime;
            }
            else
            {
                this.ledAtmelControl3.LedColor = Color.OrangeRed;
            }

            if (fuente_encedida.Success)
            {
                // Group 1 of the pattern carries the value; for example a capture of "5.0" shows
                // as ": 5.0" followed by the suffix from the string table.
                string fuente_valor = fuente_encedida.Groups[1].Value;
                this.labelVoltageSourceControl2.Text = ": " + fuente_valor + Strings.LW();
            }
            else
            {
                this.labelVoltageSourceControl2.Text = Strings.Lw();
            }
            if (partNumber.Success)
            {
                // If the pattern has no capture group 1, Value is an empty string, so the label
                // ends up blank.
                this.labelRFUnionUnitControl2.Text = partNumber.Groups[1].Value ?? "---";
            }
            else
            {
                this.labelRFUnionUnitControl2.Text = Strings.LX();
            }
            if (partNumber1.Success)
            {
                // Unlike the two labels above, these use the whole match and not a capture group.
                this.labelRFTXUnitControl2.Text = partNumber1.Value;
                // Refresh forces an immediate repaint, so the label updates even while the UI
                // thread stays busy in this method.
                this.labelRFTXUnitControl2.Refresh();
            }
            if (partNumber2.Success)
            {
                this.labelVideoRFControl2.Text = partNumber2.Value;
            }
            // UC 
            if (bases_positivo)
            {
                this.ledUController2.IsOn = true;
                this.ledUController2.LedColor = Color.Lime;
            }
            else if (falla_g2)
            {
                this.ledUController2.IsOn = true;
                this.ledUController2.LedColor = Color.Orange;
                // Each call where the case holds adds another panel; earlier ones are not removed.
                // It is centred in the client area: with a 730 by 436 client area and a 300 by 200
                // panel, the location is (365 - 150, 218 - 100) = (215, 118).
                UserControlErrors falla_uc_error = new UserControlErrors(Strings.Lx(), Strings.DX());
                this.Controls.Add(falla_uc_error);
                falla_uc_error.Location = new Point(this.ClientSize.Width / 2 - falla_uc_error.Size.Width / 2,this.ClientSize.Height / 2 - falla_uc_error.Size.Height / 2);
                // BringToFront places the panel above the LEDs and labels that were added earlier
                // in InitializeComponent.
                falla_uc_error.BringToFront();
            }
            else
            {
                this.ledUController2.IsOn = false;
            }
            if (bases_negativo)
            {
                UserControlErrors falla_placa_bases_negativo_erro = new UserControlErrors(Strings.LY(), Strings.DX());
                this.Controls.Add(falla_placa_bases_negativo_erro);
                falla_placa_bases_negativo_erro.Location = new Point(this.ClientSize.Width / 2 - falla_placa_bases_negativo_erro.Size.Width / 2,this.ClientSize.Height / 2 - falla_placa_bases_negativo_erro.Size.Height / 2);
                falla_placa_bases_negativo_erro.BringToFront();
            }
            else
            {
                // This can switch off the LED that the block above had just turned on; the
                // regulador block below decides its final state.
                this.ledUController2.IsOn = false;
            }
            // FPGA
            if (mosfet_g1_g2)
            {
                this.ledFPGAControl1.IsOn = true;
                this.ledFPGAControl1.LedColor = Color.Lime;
            }
            else if (falla_g1)
            {
                this.ledFPGAControl1.IsOn = true;
                this.ledFPGAControl1.LedColor = Color.Red;
                UserControlErrors falla_fpga_error = new UserControlErrors(Strings.kH(), Strings.DX());
                this.Controls.Add(falla_fpga_error);
                falla_fpga_error.Location = new Point(this.ClientSize.Width / 2 - falla_fpga_error.Size.Width / 2, this.ClientSize.Height / 2 - falla_fpga_error.Size.Height / 2);
                falla_fpga_error.BringToFront();
            }
            else
            {
                this.ledFPGAControl1.IsOn = false;
            }

            // Final state of ledUController2 across the three blocks: if regulador matched, it is
            // on and lime. Otherwise it is on only if bases_positivo or falla_g2 matched, and it
            // keeps the lime or orange set in the first block. When none of them matched, it is
            // off and gray.
            if (regulador)
            {
                this.ledUController2.IsOn = true;
                this.ledUController2.LedColor = Color.Lime;
            }
            else
            {
                this.ledUController2.IsOn = bases_positivo || falla_g2;
                if (!bases_positivo && !falla_g2)
                {
                    this.ledUController2.LedColor = Color.Gray;
                }
            }
            try
            {
                // The labels are first reset to their bare prefixes, so a key missing from this
                // text does not leave a value from an earlier analysis.
                this.labelTitulo.Text = Strings.Ly(); 
                this.labelModeloMsSupperadmin.Text = Strings.LZ();
                this.labelPuertosCOM.Text = Strings.Lz();
                this.labelVelocidadSerial.Text = Strings.lA();
                this.labelBufferDados.Text = Strings.la();
                this.labelModelo.Text = Strings.lB();
                this.labelLinea.Text = Strings.lb();
                this.labelHora.Text = Strings.lC();

                Dictionary<string, string> values = new Dictionary<string, string>();
                string pattern = Strings.lc();
                // The pattern must yield a key in group 1 and a value in group 2; a key that
                // appears twice keeps its last value, because the indexer overwrites.
                MatchCollection matches = Regex.Matches(texto, pattern);
                foreach (Match match in matches)
                {
                    string key = match.Groups[1].Value;
                    string value = match.Groups[2].Value;
                    values[key] = value;
                }
                // Each header label is the prefix plus the captured value, and it is set only when
                // its key was found.
                if (values.ContainsKey(Strings.lD()))
                {
                    this.labelTitulo.Text = Strings.Ly() + values[Strings.lD()];
                }

                if (values.ContainsKey(Strings.ld()))
                {
                    this.labelModeloMsSupperadmin.Text = Strings.LZ() + values[Strings.ld()];
                }

                if (values.ContainsKey(Strings.lE()))
                {
                    this.labelPuertosCOM.Text = Strings.Lz() + values[Strings.lE()];
                }

                if (values.ContainsKey(Strings.le()))
                {
                    this.labelVelocidadSerial.Text = Strings.lA() + values[Strings.le()];
                }

                if (values.ContainsKey(Strings.lF()))
                {
                    this.labelBufferDados.Text = Strings.la() + values[Strings.lF()];
                }

                if (values.ContainsKey(Strings.lf()))
                {
                    this.labelModelo.Text = Strings.lB() + values[Strings.lf()];
                }
                if (values.ContainsKey(Strings.lG()))
                {
                    this.labelLinea.Text = Strings.lb() + values[Strings.lG()];
                }
                if (values.ContainsKey(Strings.lg()))
                {
                    this.labelHora.Text = Strings.lC() + values[Strings.lg()];
                }

            }
            catch (Exception)
            { 
            }
        }
        /// <summary>
        /// Loads the whole file into the text box, replacing what was there, then classifies it; a
        /// read error leaves the box and the panel unchanged.
        /// </summary>
        private void ButtonAbrirSchematic_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Strings.Lv();

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string caminho_do_arquivo = openFileDialog.FileName;
                try
                {
                    string conteudo = File.ReadAllText(caminho_do_arquivo);
                    this.textBox1.Text = conteudo;
                    this.clasificarPlaca(conteudo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.textoTituloError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        private void LabelVelocidadSerial_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears only the text; the LEDs, labels and error panels keep their last analysis.
        /// </summary>
        private void ButtonLimparTela_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
        }
        /// <summary>
        /// Writes a header line into the text box, shows the elevation link only to non-admin
        /// users, then applies texts for the language stored in the user settings.
        /// </summary>
        private void PuertosCOM_Load(object sender, EventArgs e)
        {
            this.textBox1.AppendText(this.textoSchematic + ": " + AppText.DefaultText + Environment.NewLine);
            // labelModo is the link that starts LInicializarATelaAdmin, so it is hidden when the
            // process already runs as administrator.
            if (this.IsAdministrador())
            {
                this.labelModo.Visible = false;
            }
            else
            {
                this.labelModo.Visible = true;
            }
            string cultureName = UserSettings.Default.Idioma;
            // The language setting is compared with seven keys from the string table; each branch
            // sets the same controls and message texts for its language.
            if (cultureName == Strings.cA())
            {
                this.labelModo.Text = Strings.KO();
                this.labelTituloPrincipal.Text = Strings.lH();
                this.labelVersion.Text = Strings.LV();
                this.buttonActualizar.Text = Strings.KP();
                this.labelPuerto.Text = Strings.Kq();
                this.buttonConectar.Text = Strings.Kp();
                this.buttonLimpiar.Text = Strings.Bl();
                this.buttonDesconectar.Text = Strings.Ko();
                this.buttonGuardar.Text = Strings.lh();
                this.buttonAbrir.Text = Strings.lI();
                this.textoConectando = Strings.Lq();
                this.textoPuertoNoEncontrado = Strings.LR();
                this.textoPuertoDesconectado = Strings.li();
                this.textoToolTipDesconectado = Strings.jY();
                this.textoToolTipSinConexion = Strings.jy();
                this.textoError = Strings.jZ();
                this.textoTituloGuardar = Strings.LS();
                this.textoArchivoGuardado = Strings.Ls();
                this.textoErrorGuardar = Strings.LT();
                this.textoTituloArchivoGuardado = Strings.Lt();
                this.textoTituloError = Strings.IQ();
                this.textoAdminNegado = Strings.LU();
                this.textoTituloAdmin = Strings.Lu();
                this.textoSchematic = Strings.LV();
            }
            else if (cultureName == Strings.ca())
            {
                this.labelModo.Text = Strings.lJ();
                this.labelTituloPrincipal.Text = Strings.lj();
                this.labelVersion.Text = Strings.lK();
                this.buttonActualizar.Text = Strings.lk();
                this.labelPuerto.Text = Strings.lL();
                this.buttonConectar.Text = Strings.ll();
                this.buttonLimpiar.Text = Strings.lM();
                this.buttonDesconectar.Text = Strings.lm();
                this.buttonGuardar.Text = Strings.lN();
                this.buttonAbrir.Text = Strings.ln();
                this.textoConectando = Strings.lO();
                this.textoPuertoNoEncontrado = Strings.lo();
                this.textoPuertoDesconectado = Strings.lP();
                this.textoToolTipDesconectado = Strings.lp();
                this.textoToolTipSinConexion = Strings.lQ();
                this.textoError = Strings.lq();
                this.textoTituloGuardar = Strings.lR();
                this.textoArchivoGuardado = Strings.lr();
                this.textoErrorGuardar = Strings.lS();
                this.textoTituloArchivoGuardado = Strings.ls();
                this.textoTituloError = Strings.IQ();
                this.textoAdminNegado = Strings.lT();
                this.textoTituloAdmin = Strings.lt();
                this.textoSchematic = Strings.lK();
            }
            else if (cultureName == Strings.cB())
            {
                this.labelModo.Text = Strings.Mp();
                this.labelTituloPrincipal.Text = Strings.MQ();
                this.labelVersion.Text = Strings.Mq();
                this.buttonActualizar.Text = Strings.MR();
                this.labelPuerto.Text = Strings.Mr();
                this.buttonConectar.Text = Strings.MS();
                this.buttonLimpiar.Text = Strings.Ms();
                this.buttonDesconectar.Text = Strings.MT();
                this.buttonGuardar.Text = Strings.Mt();
                this.buttonAbrir.Text = Strings.MU();
                this.textoConectando = Strings.Mu();
                this.textoPuertoNoEncontrado = Strings.MV();
                this.textoPuertoDesconectado = Strings.Mv();
                this.textoToolTipDesconectado = Strings.MW();
                this.textoToolTipSinConexion = Strings.Mw();
                this.textoError = Strings.MX();
                this.textoTituloGuardar = Strings.Mx();
                this.textoArchivoGuardado = Strings.MY();
                this.textoErrorGuardar = Strings.My();
                this.textoTituloArchivoGuardado = Strings.MZ();
                this.textoTituloError = Strings.Mz();
                this.textoAdminNegado = Strings.mA();
                this.textoTituloAdmin = Strings.ma();
                this.textoSchematic = Strings.mB();
            }
            else if (cultureName == Strings.cb())
            {
                this.labelModo.Text = Strings.mb();
                this.labelTituloPrincipal.Text = Strings.mC();
                this.labelVersion.Text = Strings.mc();
                this.buttonActualizar.Text = Strings.mD();
                this.labelPuerto.Text = Strings.md();
                this.buttonConectar.Text = Strings.JW();
                this.buttonLimpiar.Text = Strings.mE();
                this.buttonDesconectar.Text = Strings.me();
                this.buttonGuardar.Text = Strings.mF();
                this.buttonAbrir.Text = Strings.mf();
                this.textoConectando = Strings.mG();
                this.textoPuertoNoEncontrado = Strings.mg();
                this.textoPuertoDesconectado = Strings.mH();
                this.textoToolTipDesconectado = Strings.mh();
                this.textoToolTipSinConexion = Strings.mI();
                this.textoError = Strings.mi();
                this.textoTituloGuardar = Strings.mJ();
                this.textoArchivoGuardado = Strings.mj();
                this.textoErrorGuardar = Strings.mK();
                this.textoTituloArchivoGuardado = Strings.mk();
                this.textoTituloError = Strings.mL();
                this.textoAdminNegado = Strings.ml();
                this.textoTituloAdmin = Strings.mM();
                this.textoSchematic = Strings.mc();
            }
            else if (cultureName == Strings.cC())
            {
                this.labelModo.Text = Strings.lU();
                this.labelTituloPrincipal.Text = Strings.lu();
                this.labelVersion.Text = Strings.lV();
                this.buttonActualizar.Text = Strings.lv();
                this.labelPuerto.Text = Strings.lW();
                this.buttonConectar.Text = Strings.Kp();
                this.buttonLimpiar.Text = Strings.lw();
                this.buttonDesconectar.Text = Strings.Ko();
                this.buttonGuardar.Text = Strings.lX();
                this.buttonAbrir.Text = Strings.lx();
                this.textoConectando = Strings.lY();
                this.textoPuertoNoEncontrado = Strings.ly();
                this.textoPuertoDesconectado = Strings.lZ();
                this.textoToolTipDesconectado = Strings.lz();
                this.textoToolTipSinConexion = Strings.MA();
                this.textoError = Strings.Ma();
                this.textoTituloGuardar = Strings.MB();
                this.textoArchivoGuardado = Strings.Mb();
                this.textoErrorGuardar = Strings.MC();
                this.textoTituloArchivoGuardado = Strings.Mc();
                this.textoTituloError = Strings.MD();
                this.textoAdminNegado = Strings.Md();
                this.textoTituloAdmin = Strings.ME();
                this.textoSchematic = Strings.lV();
            }
            else if (cultureName == Strings.cc())
            {
                this.labelModo.Text = Strings.Me();
                this.labelTituloPrincipal.Text = Strings.MF();
                this.labelVersion.Text = Strings.Mf();
                this.buttonActualizar.Text = Strings.MG();
                this.labelPuerto.Text = Strings.lL();
                this.buttonConectar.Text = Strings.Mg();
                this.buttonLimpiar.Text = Strings.MH();
                this.buttonDesconectar.Text = Strings.Mh();
                this.buttonGuardar.Text = Strings.MI();
                this.buttonAbrir.Text = Strings.Mi();
                this.textoConectando = Strings.MJ();
                this.textoPuertoNoEncontrado = Strings.Mj();
                this.textoPuertoDesconectado = Strings.MK();
                this.textoToolTipDesconectado = Strings.Mk();
                this.textoToolTipSinConexion = Strings.ML();
                this.textoError = Strings.Ml();
                this.textoTituloGuardar = Strings.MM();
                this.textoArchivoGuardado = Strings.Mm();
                this.textoErrorGuardar = Strings.MN();
                this.textoTituloArchivoGuardado = Strings.Mn();
                this.textoTituloError = Strings.MO();
                this.textoAdminNegado = Strings.Mo();
                this.textoTituloAdmin = Strings.MP();
                this.textoSchematic = Strings.Mf();
            }
            else if (cultureName == Strings.cD())
            {
                this.labelTituloPrincipal.Text = Strings.mm();
                this.labelVersion.Text = Strings.mN();
                this.buttonActualizar.Text = Strings.mn();
                this.labelPuerto.Text = Strings.mO();
                this.buttonConectar.Text = Strings.Gq();
                this.buttonLimpiar.Text = Strings.mo();
                this.buttonDesconectar.Text = Strings.mP();
                this.buttonGuardar.Text = Strings.mp();
                this.buttonAbrir.Text = Strings.mQ();
                this.labelModo.Text = Strings.mq();
                this.textoConectando = Strings.mR();
                this.textoPuertoNoEncontrado = Strings.mr();
                this.textoPuertoDesconectado = Strings.mS();
                this.textoToolTipDesconectado = Strings.ms();
                this.textoToolTipSinConexion = Strings.mT();
                this.textoError = Strings.mt();
                this.textoTituloGuardar = Strings.mU();
                this.textoArchivoGuardado = Strings.mu();
                this.textoErrorGuardar = Strings.mV();
                this.textoTituloArchivoGuardado = Strings.mv();
                this.textoTituloError = Strings.mW();
                this.textoAdminNegado = Strings.mw();
                this.textoTituloAdmin = Strings.mX();
                this.textoSchematic = Strings.mx();
            }
            else
            {
                this.labelTituloPrincipal.Text = Strings.lH();
                this.labelVersion.Text = Strings.LV();
                this.buttonActualizar.Text = Strings.KP();
                this.labelPuerto.Text = Strings.Kq();
                this.buttonConectar.Text = Strings.Kp();
                this.buttonLimpiar.Text = Strings.Bl();
                this.buttonDesconectar.Text = Strings.Ko();
                this.buttonGuardar.Text = Strings.lh();
                this.buttonAbrir.Text = Strings.lI();
                this.textoSchematic = Strings.LV();
            }
        }
        /// <summary>
        /// Latches Verificar to true once the box holds more than ten lines; it stays set until
        /// VerificarTipoPlacaTick clears it.
        /// </summary>
        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox1.Lines.Length > 10 && !this.Verificar)
            { 
                this.Verificar = true;
            }
        }
        /// <summary>
        /// Stopping first makes this a single shot: the flag is cleared once for each timer start.
        /// </summary>
        private void VerificarTipoPlacaTick(object sender, EventArgs e)
        {
            this.verificar_tipo_placa.Stop();
            this.Verificar = false;
        }

        /// <summary>
        /// Starts a new instance of the current executable through the shell with the verb read
        /// from the string table. It exits this instance only when the start succeeds.
        /// </summary>
        private void LInicializarATelaAdmin(object sender, EventArgs args)
        {
            ProcessStartInfo procInfo = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName);
            procInfo.UseShellExecute = true;
            procInfo.Verb = Strings.mY();
            try
            {
                Process.Start(procInfo);
                Application.Exit();
            }
            catch (Win32Exception)
            {
                MessageBox.Show(this.textoAdminNegado, this.textoTituloAdmin, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Runs the same analysis on whatever the text box holds now, including text the user has
        /// edited by hand.
        /// </summary>
        private void ButtonAnalizar_Click(object sender, EventArgs e)
        {
            this.clasificarPlaca(this.textBox1.Text);
        }
        /// <summary>
        /// When disposing, it releases the designer components and then the port, and the base
        /// class goes last; on the finalizer path (disposing false) only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                this.serialPort?.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every control, sets its fixed position, size and style, and wires the click
        /// handlers and the Load event. The caption texts set here are defaults that
        /// PuertosCOM_Load replaces for known languages.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxPuertosCOM = new ComboBox();
            this.textBox1 = new TextBox();
            this.comboBoxBaudRate = new ComboBox();
            this.labelTituloPrincipal = new Label();
            this.labelBaudRate = new Label();
            this.labelPuerto = new Label();
            this.pictureBoxCerrar = new PictureBox();
            this.labelVersion = new Label();
            this.buttonConectar = new RJButton();
            this.buttonActualizar = new RJButton();
            this.buttonDesconectar = new RJButton();
            this.buttonGuardar = new RJButton();
            this.ledUController2 = new LedControl();
            this.labelUController = new Label();
            this.labelFPGA = new Label();
            this.ledFPGAControl1 = new LedControl();
            this.labelVideo = new Label();
            this.ledVideoControl2 = new LedControl();
            this.labelVoltageSourceControl1 = new Label();
            this.labelVoltageSourceControl2 = new Label();
            this.labelRFUnionUnitControl2 = new Label();
            this.labelRFUnionUnitControl1 = new Label();
            this.buttonAbrir = new RJButton();
            this.labelRFTXUnitControl2 = new Label();
            this.labelRFTXUnitControl1 = new Label();
            this.labelUC = new Label();
            this.ledUCControl2 = new LedControl();
            this.labelTitulo = new Label();
            this.labelHora = new Label();
            this.labelModeloMsSupperadmin = new Label();
            this.labelPuertosCOM = new Label();
            this.labelVelocidadSerial = new Label();
            this.labelBufferDados = new Label();
            this.labelModelo = new Label();
            this.labelLinea = new Label();
            this.buttonLimpiar = new RJButton();
            this.ledFuenteControl4 = new LedControl();
            this.labelFuente = new Label();
            this.ledAtmelControl3 = new LedControl();
            this.labelAtmel = new Label();
            this.labelModo = new Label();
            this.labelInfo = new Label();
            this.labelVideoRFControl2 = new Label();
            this.labelVideoRFControl1 = new Label();
            this.buttonAnalizar = new RJButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCerrar)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPuertosCOM
            // 
            this.comboBoxPuertosCOM.Cursor = Cursors.Hand;
            this.comboBoxPuertosCOM.FormattingEnabled = true;
            this.comboBoxPuertosCOM.Location = new Point(46, 62);
            this.comboBoxPuertosCOM.Name = Strings.bi();
            this.comboBoxPuertosCOM.Size = new Size(106, 23);
            this.comboBoxPuertosCOM.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.InfoText;
            this.textBox1.Cursor = Cursors.IBeam;
            this.textBox1.ForeColor = Color.Lime;
            this.textBox1.Location = new Point(10, 90);
            this.textBox1.Multiline = true;
            this.textBox1.Name = Strings.CF();
            this.textBox1.Size = new Size(562, 342);
            this.textBox1.TabIndex = 3;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Cursor = Cursors.Hand;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Location = new Point(292, 62);
            this.comboBoxBaudRate.Name = Strings.KQ();
            this.comboBoxBaudRate.Size = new Size(110, 23);
            this.comboBoxBaudRate.TabIndex = 4;
            // 
            // labelTituloPrincipal
            // 
            this.labelTituloPrincipal.AutoSize = true;
            this.labelTituloPrincipal.Font = new Font(Strings.aK(), 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTituloPrincipal.Location = new Point(12, 16);
            this.labelTituloPrincipal.Name = Strings.Ba();
            this.labelTituloPrincipal.Size = new Size(431, 40);
            this.labelTituloPrincipal.TabIndex = 5;
            this.labelTituloPrincipal.Text = Strings.my();
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new Point(251, 66);
            this.labelBaudRate.Name = Strings.ax();
            this.labelBaudRate.Size = new Size(39, 15);
            this.labelBaudRate.TabIndex = 6;
            this.labelBaudRate.Text = Strings.KR();
            // 
            // labelPuerto
            // 
            this.labelPuerto.AutoSize = true;
            this.labelPuerto.Location = new Point(3, 66);
            this.labelPuerto.Name = Strings.Bi();
            this.labelPuerto.Size = new Size(42, 15);
            this.labelPuerto.TabIndex = 7;
            this.labelPuerto.Text = Strings.Kq();
            // 
            // pictureBoxCerrar
            // 
            this.pictureBoxCerrar.Cursor = Cursors.Hand;
            this.pictureBoxCerrar.Image = ImageResources.close;
            this.pictureBoxCerrar.Location = new Point(707, 3);
            this.pictureBoxCerrar.Name = Strings.Bj();
            this.pictureBoxCerrar.Size = new Size(20, 20);
            this.pictureBoxCerrar.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxCerrar.TabIndex = 14;
            this.pictureBoxCerrar.TabStop = false;
            this.pictureBoxCerrar.Click += new System.EventHandler(this.PictureBoxCerrar_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = Color.Black;
            this.labelVersion.Font = new Font(Strings.aK(), 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = Color.FromArgb(0, 192, 0);
            this.labelVersion.Location = new Point(460, 93);
            this.labelVersion.Name = Strings.bm();
            this.labelVersion.Size = new Size(80, 11);
            this.labelVersion.TabIndex = 15;
            this.labelVersion.Text = Strings.LV();
            // 
            // buttonConectar
            // 
            this.buttonConectar.BackColor = Color.Silver;
            this.buttonConectar.BackgroundColor = Color.Silver;
            this.buttonConectar.BorderColor = Color.Silver;
            this.buttonConectar.BorderRadius = 12;
            this.buttonConectar.BorderSize = 0;
            this.buttonConectar.Cursor = Cursors.Hand;
            this.buttonConectar.FlatAppearance.BorderSize = 0;
            this.buttonConectar.FlatStyle = FlatStyle.Flat;
            this.buttonConectar.ForeColor = Color.Black;
            this.buttonConectar.ImeMode = ImeMode.NoControl;
            this.buttonConectar.Location = new Point(406, 62);
            this.buttonConectar.Name = Strings.dC();
            this.buttonConectar.Size = new Size(78, 23);
            this.buttonConectar.TabIndex = 33;
            this.buttonConectar.Text = Strings.Kp();
            this.buttonConectar.TextColor = Color.Black;
            this.buttonConectar.UseVisualStyleBackColor = false;
            this.buttonConectar.Click += new System.EventHandler(this.ButtonConectar_Click);
            // 
            // buttonActualizar
            // 
            this.buttonActualizar.BackColor = Color.Silver;
            this.buttonActualizar.BackgroundColor = Color.Silver;
            this.buttonActualizar.BorderColor = Color.Silver;
            this.buttonActualizar.BorderRadius = 12;
            this.buttonActualizar.BorderSize = 0;
            this.buttonActualizar.Cursor = Cursors.Hand;
            this.buttonActualizar.FlatAppearance.BorderSize = 0;
            this.buttonActualizar.FlatStyle = FlatStyle.Flat;
            this.buttonActualizar.ForeColor = Color.Black;
            this.buttonActualizar.ImeMode = ImeMode.NoControl;
            this.buttonActualizar.Location = new Point(154, 62);
            this.buttonActualizar.Name = Strings.Bd();
            this.buttonActualizar.Size = new Size(93, 23);
            this.buttonActualizar.TabIndex = 34;
            this.buttonActualizar.Text = Strings.KP();
            this.buttonActualizar.TextColor = Color.Black;
            this.buttonActualizar.UseVisualStyleBackColor = false;
            this.buttonActualizar.Click += new System.EventHandler(this.ButtonPuertosCOMActualizar);
            // 
            // buttonDesconectar
            // 
            this.buttonDesconectar.BackColor = Color.Silver;
            this.buttonDesconectar.BackgroundColor = Color.Silver;
            this.buttonDesconectar.BorderColor = Color.Silver;
            this.buttonDesconectar.BorderRadius = 12;
            this.buttonDesconectar.BorderSize = 0;
            this.buttonDesconectar.Cursor = Cursors.Hand;
            this.buttonDesconectar.FlatAppearance.BorderSize = 0;
            this.buttonDesconectar.FlatStyle = FlatStyle.Flat;
            this.buttonDesconectar.ForeColor = Color.Black;
            this.buttonDesconectar.ImeMode = ImeMode.NoControl;
            this.buttonDesconectar.Location = new Point(563, 62);
            this.buttonDesconectar.Name = Strings.Ko();
            this.buttonDesconectar.Size = new Size(81, 23);
            this.buttonDesconectar.TabIndex = 35;
            this.buttonDesconectar.Text = Strings.Ko();
            this.buttonDesconectar.TextColor = Color.Black;
            this.buttonDesconectar.UseVisualStyleBackColor = false;
            this.buttonDesconectar.Click += new System.EventHandler(this.ButtonDesconectar);
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.BackColor = Color.Silver;
            this.buttonGuardar.BackgroundColor = Color.Silver;
            this.buttonGuardar.BorderColor = Color.Silver;
            this.buttonGuardar.BorderRadius = 12;
            this.buttonGuardar.BorderSize = 0;
            this.buttonGuardar.Cursor = Cursors.Hand;
            this.buttonGuardar.FlatAppearance.BorderSize = 0;
            this.buttonGuardar.FlatStyle = FlatStyle.Flat;
            this.buttonGuardar.ForeColor = Color.Black;
            this.buttonGuardar.ImeMode = ImeMode.NoControl;
            this.buttonGuardar.Location = new Point(579, 383);
            this.buttonGuardar.Name = Strings.mZ();
            this.buttonGuardar.Size = new Size(146, 23);
            this.buttonGuardar.TabIndex = 36;
            this.buttonGuardar.Text = Strings.lh();
            this.buttonGuardar.TextColor = Color.Black;
            this.buttonGuardar.UseVisualStyleBackColor = false;
            this.buttonGuardar.Click += new System.EventHandler(this.ButtonGuardarSchematic_Click);
            // 
            // ledUController2
            // 
            this.ledUController2.IsOn = false;
            this.ledUController2.LedColor = Color.Lime;
            this.ledUController2.Location = new Point(617, 93);
            this.ledUController2.Name = Strings.mz();
            this.ledUController2.Size = new Size(20, 20);
            this.ledUController2.TabIndex = 37;
            this.ledUController2.Text = Strings.mz();
            this.ledUController2.Click += new System.EventHandler(this.LedUController2_Click);
            // 
            // labelUController
            // 
            this.labelUController.AutoSize = true;
            this.labelUController.Location = new Point(579, 95);
            this.labelUController.Name = Strings.bn();
            this.labelUController.Size = new Size(36, 15);
            this.labelUController.TabIndex = 38;
            this.labelUController.Text = Strings.NA();
            // 
            // labelFPGA
            // 
            this.labelFPGA.AutoSize = true;
            this.labelFPGA.Location = new Point(658, 96);
            this.labelFPGA.Name = Strings.bo();
            this.labelFPGA.Size = new Size(30, 15);
            this.labelFPGA.TabIndex = 40;
            this.labelFPGA.Text = Strings.Na();
            // 
            // ledFPGAControl1
            // 
            this.ledFPGAControl1.IsOn = false;
            this.ledFPGAControl1.LedColor = Color.Lime;
            this.ledFPGAControl1.Location = new Point(692, 93);
            this.ledFPGAControl1.Name = Strings.NB();
            this.ledFPGAControl1.Size = new Size(20, 20);
            this.ledFPGAControl1.TabIndex = 39;
            this.ledFPGAControl1.Text = Strings.Nb();
            // 
            // labelVideo
            // 
            this.labelVideo.AutoSize = true;
            this.labelVideo.Location = new Point(579, 116);
            this.labelVideo.Name = Strings.ez();
            this.labelVideo.Size = new Size(37, 15);
            this.labelVideo.TabIndex = 42;
            this.labelVideo.Text = Strings.NC();
            // 
            // ledVideoControl2
            // 
            this.ledVideoControl2.IsOn = false;
            this.ledVideoControl2.LedColor = Color.Lime;
            this.ledVideoControl2.Location = new Point(617, 114);
            this.ledVideoControl2.Name = Strings.Nc();
            this.ledVideoControl2.Size = new Size(20, 20);
            this.ledVideoControl2.TabIndex = 41;
            this.ledVideoControl2.Text = Strings.Nb();
            // 
            // labelVoltageSourceControl1
            // 
            this.labelVoltageSourceControl1.AutoSize = true;
            this.labelVoltageSourceControl1.Font = new Font(Strings.aK(), 8.25F);
            this.labelVoltageSourceControl1.Location = new Point(580, 188);
            this.labelVoltageSourceControl1.Name = Strings.dZ();
            this.labelVoltageSourceControl1.Size = new Size(34, 13);
            this.labelVoltageSourceControl1.TabIndex = 43;
            this.labelVoltageSourceControl1.Text = Strings.ND();
            // 
            // labelVoltageSourceControl2
            // 
            this.labelVoltageSourceControl2.AutoSize = true;
            this.labelVoltageSourceControl2.Font = new Font(Strings.aK(), 8.25F);
            this.labelVoltageSourceControl2.Location = new Point(622, 188);
            this.labelVoltageSourceControl2.Name = Strings.Nd();
            this.labelVoltageSourceControl2.Size = new Size(63, 13);
            this.labelVoltageSourceControl2.TabIndex = 44;
            this.labelVoltageSourceControl2.Text = Strings.NE();
            // 
            // labelRFUnionUnitControl2
            // 
            this.labelRFUnionUnitControl2.AutoSize = true;
            this.labelRFUnionUnitControl2.Font = new Font(Strings.aK(), 8.25F);
            this.labelRFUnionUnitControl2.Location = new Point(647, 203);
            this.labelRFUnionUnitControl2.Name = Strings.Ne();
            this.labelRFUnionUnitControl2.Size = new Size(39, 13);
            this.labelRFUnionUnitControl2.TabIndex = 46;
            this.labelRFUnionUnitControl2.Text = Strings.NF();
            // 
            // labelRFUnionUnitControl1
            // 
            this.labelRFUnionUnitControl1.AutoSize = true;
            this.labelRFUnionUnitControl1.Font = new Font(Strings.aK(), 8.25F);
            this.labelRFUnionUnitControl1.Location = new Point(580, 203);
            this.labelRFUnionUnitControl1.Name = Strings.Nf();
            this.labelRFUnionUnitControl1.Size = new Size(70, 13);
            this.labelRFUnionUnitControl1.TabIndex = 45;
            this.labelRFUnionUnitControl1.Text = Strings.NG();
            // 
            // buttonAbrir
            // 
            this.buttonAbrir.BackColor = Color.Silver;
            this.buttonAbrir.BackgroundColor = Color.Silver;
            this.buttonAbrir.BorderColor = Color.Silver;
            this.buttonAbrir.BorderRadius = 12;
            this.buttonAbrir.BorderSize = 0;
            this.buttonAbrir.Cursor = Cursors.Hand;
            this.buttonAbrir.FlatAppearance.BorderSize = 0;
            this.buttonAbrir.FlatStyle = FlatStyle.Flat;
            this.buttonAbrir.ForeColor = Color.Black;
            this.buttonAbrir.ImeMode = ImeMode.NoControl;
            this.buttonAbrir.Location = new Point(579, 409);
            this.buttonAbrir.Name = Strings.Bf();
            this.buttonAbrir.Size = new Size(146, 23);
            this.buttonAbrir.TabIndex = 47;
            this.buttonAbrir.Text = Strings.lI();
            this.buttonAbrir.TextColor = Color.Black;
            this.buttonAbrir.UseVisualStyleBackColor = false;
            this.buttonAbrir.Click += new System.EventHandler(this.ButtonAbrirSchematic_Click);
            // 
            // labelRFTXUnitControl2
            // 
            this.labelRFTXUnitControl2.AutoSize = true;
            this.labelRFTXUnitControl2.Font = new Font(Strings.aK(), 8.25F);
            this.labelRFTXUnitControl2.Location = new Point(647, 218);
            this.labelRFTXUnitControl2.Name = Strings.Ng();
            this.labelRFTXUnitControl2.Size = new Size(39, 13);
            this.labelRFTXUnitControl2.TabIndex = 49;
            this.labelRFTXUnitControl2.Text = Strings.NF();
            // 
            // labelRFTXUnitControl1
            // 
            this.labelRFTXUnitControl1.AutoSize = true;
            this.labelRFTXUnitControl1.Font = new Font(Strings.aK(), 8.25F);
            this.labelRFTXUnitControl1.Location = new Point(580, 218);
            this.labelRFTXUnitControl1.Name = Strings.Fb();
            this.labelRFTXUnitControl1.Size = new Size(68, 13);
            this.labelRFTXUnitControl1.TabIndex = 48;
            this.labelRFTXUnitControl1.Text = Strings.NH();
            // 
            // labelUC
            // 
            this.labelUC.AutoSize = true;
            this.labelUC.Location = new Point(651, 117);
            this.labelUC.Name = Strings.Fa();
            this.labelUC.Size = new Size(44, 15);
            this.labelUC.TabIndex = 51;
            this.labelUC.Text = Strings.Nh();
            // 
            // ledUCControl2
            // 
            this.ledUCControl2.IsOn = false;
            this.ledUCControl2.LedColor = Color.Lime;
            this.ledUCControl2.Location = new Point(692, 114);
            this.ledUCControl2.Name = Strings.NI();
            this.ledUCControl2.Size = new Size(20, 20);
            this.ledUCControl2.TabIndex = 50;
            this.ledUCControl2.Text = Strings.Nb();
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new Font(Strings.aK(), 8.25F);
            this.labelTitulo.Location = new Point(580, 233);
            this.labelTitulo.Name = Strings.Ni();
            this.labelTitulo.Size = new Size(26, 13);
            this.labelTitulo.TabIndex = 52;
            this.labelTitulo.Text = Strings.NJ();
            // 
            // labelHora
            // 
            this.labelHora.AutoSize = true;
            this.labelHora.Font = new Font(Strings.aK(), 8.25F);
            this.labelHora.Location = new Point(580, 331);
            this.labelHora.Name = Strings.Nj();
            this.labelHora.Size = new Size(39, 13);
            this.labelHora.TabIndex = 53;
            this.labelHora.Text = Strings.NK();
            // 
            // labelModeloMsSupperadmin
            // 
            this.labelModeloMsSupperadmin.AutoSize = true;
            this.labelModeloMsSupperadmin.Font = new Font(Strings.aK(), 8.25F);
            this.labelModeloMsSupperadmin.Location = new Point(580, 247);
            this.labelModeloMsSupperadmin.Name = Strings.Nk();
            this.labelModeloMsSupperadmin.Size = new Size(52, 13);
            this.labelModeloMsSupperadmin.TabIndex = 54;
            this.labelModeloMsSupperadmin.Text = Strings.NL();
            // 
            // labelPuertosCOM
            // 
            this.labelPuertosCOM.AutoSize = true;
            this.labelPuertosCOM.Font = new Font(Strings.aK(), 8.25F);
            this.labelPuertosCOM.Location = new Point(580, 261);
            this.labelPuertosCOM.Name = Strings.Nl();
            this.labelPuertosCOM.Size = new Size(35, 13);
            this.labelPuertosCOM.TabIndex = 55;
            this.labelPuertosCOM.Text = Strings.NM();
            // 
            // labelVelocidadSerial
            // 
            this.labelVelocidadSerial.AutoSize = true;
            this.labelVelocidadSerial.Font = new Font(Strings.aK(), 8.25F);
            this.labelVelocidadSerial.Location = new Point(580, 275);
            this.labelVelocidadSerial.Name = Strings.Nm();
            this.labelVelocidadSerial.Size = new Size(37, 13);
            this.labelVelocidadSerial.TabIndex = 56;
            this.labelVelocidadSerial.Text = Strings.NN();
            this.labelVelocidadSerial.Click += new System.EventHandler(this.LabelVelocidadSerial_Click);
            // 
            // labelBufferDados
            // 
            this.labelBufferDados.AutoSize = true;
            this.labelBufferDados.Font = new Font(Strings.aK(), 8.25F);
            this.labelBufferDados.Location = new Point(580, 289);
            this.labelBufferDados.Name = Strings.Nn();
            this.labelBufferDados.Size = new Size(27, 13);
            this.labelBufferDados.TabIndex = 57;
            this.labelBufferDados.Text = Strings.NO();
            // 
            // labelModelo
            // 
            this.labelModelo.AutoSize = true;
            this.labelModelo.Font = new Font(Strings.aK(), 8.25F);
            this.labelModelo.Location = new Point(580, 303);
            this.labelModelo.Name = Strings.No();
            this.labelModelo.Size = new Size(73, 13);
            this.labelModelo.TabIndex = 58;
            this.labelModelo.Text = Strings.NP();
            // 
            // labelLinea
            // 
            this.labelLinea.AutoSize = true;
            this.labelLinea.Font = new Font(Strings.aK(), 8.25F);
            this.labelLinea.Location = new Point(580, 317);
            this.labelLinea.Name = Strings.Np();
            this.labelLinea.Size = new Size(60, 13);
            this.labelLinea.TabIndex = 59;
            this.labelLinea.Text = Strings.NQ();
            // 
            // buttonLimpiar
            // 
            this.buttonLimpiar.BackColor = Color.Silver;
            this.buttonLimpiar.BackgroundColor = Color.Silver;
            this.buttonLimpiar.BorderColor = Color.Silver;
            this.buttonLimpiar.BorderRadius = 12;
            this.buttonLimpiar.BorderSize = 0;
            this.buttonLimpiar.Cursor = Cursors.Hand;
            this.buttonLimpiar.FlatAppearance.BorderSize = 0;
            this.buttonLimpiar.FlatStyle = FlatStyle.Flat;
            this.buttonLimpiar.ForeColor = Color.Black;
            this.buttonLimpiar.ImeMode = ImeMode.NoControl;
            this.buttonLimpiar.Location = new Point(483, 62);
            this.buttonLimpiar.Name = Strings.Nq();
            this.buttonLimpiar.Size = new Size(81, 23);
            this.buttonLimpiar.TabIndex = 60;
            this.buttonLimpiar.Text = Strings.Bl();
            this.buttonLimpiar.TextColor = Color.Black;
            this.buttonLimpiar.UseVisualStyleBackColor = false;
            this.buttonLimpiar.Click += new System.EventHandler(this.ButtonLimparTela_Click);
            // 
            // ledFuenteControl4
            // 
            this.ledFuenteControl4.IsOn = false;
            this.ledFuenteControl4.LedColor = Color.Lime;
            this.ledFuenteControl4.Location = new Point(692, 136);
            this.ledFuenteControl4.Name = Strings.NR();
            this.ledFuenteControl4.Size = new Size(20, 20);
            this.ledFuenteControl4.TabIndex = 63;
            this.ledFuenteControl4.Text = Strings.Nb();
            // 
            // labelFuente
            // 
            this.labelFuente.AutoSize = true;
            this.labelFuente.Location = new Point(580, 138);
            this.labelFuente.Name = Strings.Nr();
            this.labelFuente.Size = new Size(30, 15);
            this.labelFuente.TabIndex = 62;
            this.labelFuente.Text = Strings.Nr();
            // 
            // ledAtmelControl3
            // 
            this.ledAtmelControl3.IsOn = false;
            this.ledAtmelControl3.LedColor = Color.Lime;
            this.ledAtmelControl3.Location = new Point(617, 136);
            this.ledAtmelControl3.Name = Strings.NS();
            this.ledAtmelControl3.Size = new Size(20, 20);
            this.ledAtmelControl3.TabIndex = 61;
            this.ledAtmelControl3.Text = Strings.Nb();
            // 
            // labelAtmel
            // 
            this.labelAtmel.AutoSize = true;
            this.labelAtmel.Location = new Point(657, 139);
            this.labelAtmel.Name = Strings.FE();
            this.labelAtmel.Size = new Size(34, 15);
            this.labelAtmel.TabIndex = 64;
            this.labelAtmel.Text = Strings.Ns();
            // 
            // labelModo
            // 
            this.labelModo.AutoSize = true;
            this.labelModo.Cursor = Cursors.Hand;
            this.labelModo.ForeColor = Color.Red;
            this.labelModo.Location = new Point(18, 3);
            this.labelModo.Name = Strings.FD();
            this.labelModo.Size = new Size(164, 15);
            this.labelModo.TabIndex = 65;
            this.labelModo.Text = Strings.KO();
            this.labelModo.Click += new System.EventHandler(this.LInicializarATelaAdmin);
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new Font(Strings.aK(), 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelInfo.Location = new Point(546, 16);
            this.labelInfo.Name = Strings.FF();
            this.labelInfo.Size = new Size(149, 36);
            this.labelInfo.TabIndex = 66;
            this.labelInfo.Text = Strings.NT();
            // 
            // labelVideoRFControl2
            // 
            this.labelVideoRFControl2.AutoSize = true;
            this.labelVideoRFControl2.Font = new Font(Strings.aK(), 8.25F);
            this.labelVideoRFControl2.Location = new Point(622, 175);
            this.labelVideoRFControl2.Name = Strings.Nt();
            this.labelVideoRFControl2.Size = new Size(63, 13);
            this.labelVideoRFControl2.TabIndex = 68;
            this.labelVideoRFControl2.Text = Strings.NE();
            // 
            // labelVideoRFControl1
            // 
            this.labelVideoRFControl1.AutoSize = true;
            this.labelVideoRFControl1.Font = new Font(Strings.aK(), 8.25F);
            this.labelVideoRFControl1.Location = new Point(580, 175);
            this.labelVideoRFControl1.Name = Strings.FH();
            this.labelVideoRFControl1.Size = new Size(31, 13);
            this.labelVideoRFControl1.TabIndex = 67;
            this.labelVideoRFControl1.Text = Strings.NU();
            // 
            // buttonAnalizar
            // 
            this.buttonAnalizar.BackColor = Color.Maroon;
            this.buttonAnalizar.BackgroundColor = Color.Maroon;
            this.buttonAnalizar.BorderColor = Color.Silver;
            this.buttonAnalizar.BorderRadius = 12;
            this.buttonAnalizar.BorderSize = 0;
            this.buttonAnalizar.Cursor = Cursors.Hand;
            this.buttonAnalizar.FlatAppearance.BorderSize = 0;
            this.buttonAnalizar.FlatStyle = FlatStyle.Flat;
            this.buttonAnalizar.ForeColor = Color.White;
            this.buttonAnalizar.ImeMode = ImeMode.NoControl;
            this.buttonAnalizar.Location = new Point(579, 356);
            this.buttonAnalizar.Name = Strings.Bg();
            this.buttonAnalizar.Size = new Size(146, 23);
            this.buttonAnalizar.TabIndex = 69;
            this.buttonAnalizar.Text = Strings.Nu();
            this.buttonAnalizar.TextColor = Color.White;
            this.buttonAnalizar.UseVisualStyleBackColor = false;
            this.buttonAnalizar.Click += new System.EventHandler(this.ButtonAnalizar_Click);
            // 
            // PuertosCOM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 128);
            this.Controls.Add(this.buttonAnalizar);
            this.Controls.Add(this.labelVideoRFControl2);
            this.Controls.Add(this.labelVideoRFControl1);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelModo);
            this.Controls.Add(this.ledFuenteControl4);
            this.Controls.Add(this.labelFuente);
            this.Controls.Add(this.ledAtmelControl3);
            this.Controls.Add(this.labelAtmel);
            this.Controls.Add(this.buttonLimpiar);
            this.Controls.Add(this.labelLinea);
            this.Controls.Add(this.labelModelo);
            this.Controls.Add(this.labelBufferDados);
            this.Controls.Add(this.labelVelocidadSerial);
            this.Controls.Add(this.labelPuertosCOM);
            this.Controls.Add(this.labelModeloMsSupperadmin);
            this.Controls.Add(this.labelHora);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.ledUCControl2);
            this.Controls.Add(this.labelRFTXUnitControl2);
            this.Controls.Add(this.labelRFTXUnitControl1);
            this.Controls.Add(this.buttonAbrir);
            this.Controls.Add(this.labelRFUnionUnitControl2);
            this.Controls.Add(this.labelRFUnionUnitControl1);
            this.Controls.Add(this.labelVoltageSourceControl2);
            this.Controls.Add(this.labelVoltageSourceControl1);
            this.Controls.Add(this.labelVideo);
            this.Controls.Add(this.ledVideoControl2);
            this.Controls.Add(this.labelFPGA);
            this.Controls.Add(this.ledFPGAControl1);
            this.Controls.Add(this.labelUController);
            this.Controls.Add(this.ledUController2);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.buttonDesconectar);
            this.Controls.Add(this.buttonActualizar);
            this.Controls.Add(this.buttonConectar);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.pictureBoxCerrar);
            this.Controls.Add(this.comboBoxBaudRate);
            this.Controls.Add(this.labelPuerto);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.labelTituloPrincipal);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBoxPuertosCOM);
            this.Controls.Add(this.labelUC);
            this.Name = Strings.NV();
            this.Size = new Size(730, 436);
            this.Load += new System.EventHandler(this.PuertosCOM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCerrar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
