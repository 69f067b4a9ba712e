/*
 * Password-recovery user control that walks the user through three gated steps: request a code by
 * email, verify it, then set a new password. button1_Click generates a code, stores it in
 * AppSettings.RecoveryCode, checks that the account exists and that the address matches a pattern,
 * mails the code, saves the address in AppSettings.RecoveryEmail, and starts a one-second timer.
 * timer1_Tick counts 120 seconds down on button1's caption and then clears the stored code.
 * button2_Click compares the typed code with the stored one and unlocks button3. button3_Click
 * writes the new password for the saved address and disposes the control.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;
using HandSchematic_by_MelriTix.RJControls;
using System.Drawing;
using Clipboard;


namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// Formulario de recuperacion de contraseña
    /// </summary>
    public class ControlRecuperarContraseña : UserControl
    {
        //Timer para esperar que le haya llegado el correo
        private System.Windows.Forms.Timer timer1;

        //Comprueba los segundos de espera entre envios de correos
        private int valorCuentaAtras = 120;

        /// <summary>
        /// Textos de estado del proceso de recuperacion
        /// </summary>
        private string envioCorrecto, correoEnviado, coincideContraseña, codigoCorrecto;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControlRecuperarContraseña()
        {

            // The timer is created first so that Dispose(bool) can always dispose it, even though
            // its Interval and Tick handler are only set after InitializeComponent.
            timer1 = new System.Windows.Forms.Timer();
            // These four defaults remain in effect when the language setting matches none of the
            // five branches below; only three of them are replaced in those branches.
            envioCorrecto = Localization.Strings.Eb();
            correoEnviado = Localization.Strings.EC();
            coincideContraseña = Localization.Strings.Ec();
            codigoCorrecto = Localization.Strings.ED();

            // Every control referenced below is created here, so no text, Enabled or masking
            // assignment may move above this call.
            InitializeComponent();

            //Deshabilita los botones de cambio de contraseña
            button3.Enabled = false;
            // Both buttons start disabled; button1_Click enables button2 only after a successful
            // send, and button2_Click enables button3 only after a matching code.
            button2.Enabled = false;

            //Timer para esperar que le haya llegado el correo
            timer1.Interval = 1000;
            // With Interval 1000 each tick is one second, so valorCuentaAtras counts seconds.
            timer1.Tick += new EventHandler(timer1_Tick);

            //Texto ingles predeterminado
            label12.Text = global::Clipboard.AppText.DefaultText;

            // Both password boxes start masked, which matches the mostrar_contrasena image the
            // designer gives pictureBox1 and pictureBox2.
            textBox6.UseSystemPasswordChar = true;
            textBox7.UseSystemPasswordChar = true;

            // The stored language value is compared with five localized values in turn; the first
            // match sets the captions and three status strings, and with no match the designer
            // texts stay.
            string idioma = global::Clipboard.UserSettings.Default.Idioma;

            // Each branch assigns the same set of controls and the same three status strings, and
            // gives label16 and envioCorrecto the same string.
            if (idioma == Localization.Strings.ca())
            {
                label11.Text = Localization.Strings.Ed();
                // This caption lasts only until the first successful send, because timer1_Tick
                // then rewrites button1.Text every second and finally sets it to codigoCorrecto.
                button1.Text = Localization.Strings.EE();
                label16.Text = Localization.Strings.Ee();
                label19.Text = Localization.Strings.EF();
                label6.Text = Localization.Strings.Ef();
                label5.Text = Localization.Strings.EG();
                label3.Text = Localization.Strings.Eg();
                label8.Text = Localization.Strings.EH();
                label7.Text = Localization.Strings.Eh();
                button2.Text = Localization.Strings.EI();

                envioCorrecto = Localization.Strings.Ee();
                correoEnviado = Localization.Strings.Ei();
                coincideContraseña = Localization.Strings.EJ();

                // label9 keeps this text until button2_Click replaces it with the recovery
                // address.
                label9.Text = Localization.Strings.Ej();
                label18.Text = Localization.Strings.EK();
                label13.Text = Localization.Strings.Ek();
                button3.Text = Localization.Strings.EL();
                label21.Text = Localization.Strings.El();
            }
            else if (idioma == Localization.Strings.cC())
            {
                // label11 gets the same string here and in the next branch.
                label11.Text = Localization.Strings.EM();
                button1.Text = Localization.Strings.Em();
                label16.Text = Localization.Strings.EN();
                label19.Text = Localization.Strings.En();
                label6.Text = Localization.Strings.EO();
                label5.Text = Localization.Strings.Eo();
                label3.Text = Localization.Strings.EP();
                label8.Text = Localization.Strings.Ep();
                label7.Text = Localization.Strings.EQ();
                button2.Text = Localization.Strings.Eq();
                envioCorrecto = Localization.Strings.EN();
                correoEnviado = Localization.Strings.ER();
                coincideContraseña = Localization.Strings.Er();
                label9.Text = Localization.Strings.ES();
                label18.Text = Localization.Strings.Es();
                label13.Text = Localization.Strings.ET();
                button3.Text = Localization.Strings.Et();
                label21.Text = Localization.Strings.EU();
            }
            else if (idioma == Localization.Strings.cc())
            {
                label11.Text = Localization.Strings.EM();
                button1.Text = Localization.Strings.Eu();
                label16.Text = Localization.Strings.EV();
                label19.Text = Localization.Strings.Ev();
                label6.Text = Localization.Strings.EW();
                label5.Text = Localization.Strings.Ew();
                label3.Text = Localization.Strings.EX();
                label8.Text = Localization.Strings.Ex();
                label7.Text = Localization.Strings.EY();
                button2.Text = Localization.Strings.Ey();
                envioCorrecto = Localization.Strings.EV();
                correoEnviado = Localization.Strings.EZ();
                coincideContraseña = Localization.Strings.Ez();
                label9.Text = Localization.Strings.eA();
                label18.Text = Localization.Strings.ea();
                label13.Text = Localization.Strings.eB();
                button3.Text = Localization.Strings.eb();
                label21.Text = Localization.Strings.eC();
            }
            else if (idioma == Localization.Strings.cB())
            {
                // codigoCorrecto is not reassigned in any branch, so the countdown's end caption
                // always comes from the constructor default.
                label11.Text = Localization.Strings.ec();
                button1.Text = Localization.Strings.eD();
                label16.Text = Localization.Strings.ed();
                label19.Text = Localization.Strings.eE();
                label6.Text = Localization.Strings.ee();
                label5.Text = Localization.Strings.eF();
                label3.Text = Localization.Strings.ef();
                label8.Text = Localization.Strings.eG();
                label7.Text = Localization.Strings.eg();
                button2.Text = Localization.Strings.eH();
                envioCorrecto = Localization.Strings.ed();
                correoEnviado = Localization.Strings.eh();
                coincideContraseña = Localization.Strings.eI();
                label9.Text = Localization.Strings.ei();
                label18.Text = Localization.Strings.eJ();
                label13.Text = Localization.Strings.ej();
                button3.Text = Localization.Strings.eK();
                label21.Text = Localization.Strings.ek();
            }
            else if (idioma == Localization.Strings.cb())
            {
                // Same assignments as the branches above, with this language's strings.
                label11.Text = Localization.Strings.eL();
                button1.Text = Localization.Strings.el();
                label16.Text = Localization.Strings.eM();
                label19.Text = Localization.Strings.em();
                label6.Text = Localization.Strings.eN();
                label5.Text = Localization.Strings.en();
                label3.Text = Localization.Strings.eO();
                label8.Text = Localization.Strings.eo();
                label7.Text = Localization.Strings.eP();
                button2.Text = Localization.Strings.ep();
                envioCorrecto = Localization.Strings.eM();
                correoEnviado = Localization.Strings.eQ();
                coincideContraseña = Localization.Strings.eq();
                label9.Text = Localization.Strings.eR();
                label18.Text = Localization.Strings.er();
                label13.Text = Localization.Strings.eS();
                button3.Text = Localization.Strings.es();
                label21.Text = Localization.Strings.eT();
            }
        }



        /// <summary>
        /// Elimina el formulario al pulsar en la X
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {

            // Dispose also runs Dispose(bool) below, which disposes timer1, so a countdown still
            // in progress stops with the control.
            Dispose();

        }

        /// <summary>
        /// Captura el Load del formulario
        /// </summary>
        private void ControlRecuperarContraseña_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Pausa el timer para que espere 2 minutos antes de poder enviar otro
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Starting from 120, the count reaches 0 on the 120th tick, about two minutes after
            // timer1.Start.
            valorCuentaAtras--;
            if (valorCuentaAtras == 0)
            {
                // The timer is stopped here, and valorCuentaAtras is left at 0 until button1_Click
                // resets it.
                timer1.Stop();
                button1.Text = codigoCorrecto;
                // The mailed code expires: no typed text equals null, so button2_Click refuses it.
                global::Clipboard.AppSettings.RecoveryCode = null;
                button1.Enabled = true;
                return;
            }
            // For example, at 119 the TimeSpan is 1 minute 59 seconds, shown in the format
            // returned by Strings.et().
            button1.Text = TimeSpan.FromSeconds(valorCuentaAtras).ToString(Localization.Strings.et());

        }



        /// <summary>
        /// Muestra o desmuesta la contraseña
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Each click flips the masking and swaps the icon; ojo means the text is visible and
            // mostrar_contrasena means it is hidden.
            if (textBox6.UseSystemPasswordChar == true)
            {
                textBox6.UseSystemPasswordChar = false;
                pictureBox2.Image = global::Clipboard.ImageResources.ojo;
            }
            else
            {
                textBox6.UseSystemPasswordChar = true;
                pictureBox2.Image = global::Clipboard.ImageResources.mostrar_contrasena;
            }
        }

        /// <summary>
        /// Muestra o desmuesta la confirmacion de contraseña
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Same toggle as pictureBox2_Click, applied to the confirmation box.
            if (textBox7.UseSystemPasswordChar == true)
            {
                textBox7.UseSystemPasswordChar = false;
                pictureBox1.Image = global::Clipboard.ImageResources.ojo;
            }
            else
            {
                textBox7.UseSystemPasswordChar = true;
                pictureBox1.Image = global::Clipboard.ImageResources.mostrar_contrasena;
            }
        }



        /// <summary>
        /// Controlador del boton para enviar un correo de confirmación
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Para mostrar el icono de carga mientras se ejecuta el codigo
            Cursor.Current = Cursors.WaitCursor;

            //Inicializamos el generador de codigos con su constructor
            RandomCodeGenerator generador = new RandomCodeGenerator();

            //Generamos el codigo de confirmacion
            string codigo = generador.GenerateRandomCode();

            //Almacenamos el codigo en la variable global
            global::Clipboard.AppSettings.RecoveryCode = codigo;

            //Obtenemos el correo que ha escrito el usuario en el textbox
            string correo = textBox4.Text;

            //Extraemos la expresion regular para el correo
            string mascaraDeCorreo = Localization.Strings.eU();

            //Comprueba el correo introducido
            DataAccess dataAccess = new DataAccess();
            dataAccess.UserExists(correo);

            //Si la comprobacion es correcta devolvera TRUE y se ejecutara el codigo del if
            if (dataAccess.UserExists(correo))
            {

                /*Comprobamos que el correo esta limpio de caracteres maliciosos y 
                  si lo esta ejecutará el codigo del if*/
                if (Regex.IsMatch(correo, mascaraDeCorreo))
                {
                    // The status text is set before SendMail is called, so the label changes even
                    // if the send takes a while.
                    label16.Text = envioCorrecto;
                    //Enviamos el correo
                    MailSender envio = new MailSender();
                    // The generated code is mailed to the same address that passed both checks.
                    envio.SendMail(correo, codigo);
                    // button3_Click later uses this saved address as the account whose password is
                    // changed, and button2_Click displays it.
                    global::Clipboard.AppSettings.RecoveryEmail = textBox4.Text;
                    //Habilitamos el boton de confirmar
                    button2.Enabled = true;
                    // button1 stays disabled until timer1_Tick reaches zero, so a new code cannot
                    // be requested during the countdown.
                    button1.Enabled = false;
                    // The reset is required: after an earlier countdown the value is 0, and
                    // starting from 0 the first tick would give -1, so the equality check would
                    // never stop the timer.
                    valorCuentaAtras = 120;
                    timer1.Start();

                }
                else
                {
                    // Reached when the account exists but the address does not match the pattern;
                    // no mail is sent and button2 stays disabled.
                    label16.Text = correoEnviado;
                    MessageBox.Show(Localization.Strings.eu());
                }

            }
            else
            {
                // Reached when no account is found for the address; label16 is left unchanged.
                MessageBox.Show(Localization.Strings.eV());
            }

            // The wait cursor only covers this synchronous handler, and it is restored on every
            // path that returns normally.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Controlador del boton para comprobar el codigo
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //Para mostrar el icono de carga mientras se ejecuta el codigo
            Cursor.Current = Cursors.WaitCursor;
            //Si el codigo es correcto
            if (textBox5.Text == global::Clipboard.AppSettings.RecoveryCode)
            {
                // On a match, the status label shows coincideContraseña.
                label16.Text = coincideContraseña;

                //Habilitamos el cambio de contraseña
                label9.Text = global::Clipboard.AppSettings.RecoveryEmail;

                button3.Enabled = true;
                // Disabling button2 stops the code from being checked again once the password step
                // is open.
                button2.Enabled = false;
            }
            else
            {
                // On a mismatch, including after the code has expired to null, only a message is
                // shown and button3 stays disabled.
                MessageBox.Show(Localization.Strings.ev());
            }
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Controlador del boton para cambiar la contraseña
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //Para mostrar el icono de carga mientras se ejecuta el codigo
            Cursor.Current = Cursors.WaitCursor;
            //Si la caja de texto de contraseñas coincide y si ademas es igual o superior a 
            //ocho caracteres cambiara la contraseña
            if (textBox6.Text == textBox7.Text && textBox6.Text.Length >= 8)
            {
                // Reaching this point requires both boxes to hold the same text of at least 8
                // characters: "abc12345" typed twice passes, "abc1234" (7 characters) fails, and
                // any difference between the boxes fails.
                DatabaseService databaseService = new DatabaseService();
                // Because the boxes are equal here, passing textBox7.Text is the same as passing
                // textBox6.Text.
                databaseService.ChangePassword(global::Clipboard.AppSettings.RecoveryEmail, textBox7.Text);

                MessageBox.Show(Localization.Strings.Da(), Localization.Strings.DB(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The control is disposed only after the user closes the confirmation dialog.
                Dispose();
            }
            else
            {
                MessageBox.Show(Localization.Strings.Db());
            }

            // Runs on both paths, including after Dispose above.
            Cursor.Current = Cursors.Default;


        }



        /// <summary>
        /// Wired to label21.Click in InitializeComponent; clicking the label does nothing.
        /// </summary>
        private void label21_Click(object sender, EventArgs e)
        {

        }


        //METODOS
        #region NoModificarMetodos
        /// <summary>
        /// Codigo generado por el programa
        /// </summary>
        #region
       

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null before use; designer-created controls are disposed
            // through Controls by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Disposing the timer stops further ticks, so timer1_Tick cannot write to button1
                // after disposal.
                timer1.Dispose();
            }
            // The base call runs last, after the timer is released.
            base.Dispose(disposing);
        }




        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox3 = new PictureBox();
            label19 = new Label();
            pictureBox4 = new PictureBox();
            label18 = new Label();
            pictureBox5 = new PictureBox();
            label14 = new Label();
            label15 = new Label();
            label17 = new Label();
            label20 = new Label();
            label21 = new Label();
            label13 = new Label();
            label11 = new Label();
            label9 = new Label();
            textBox6 = new TextBox();
            textBox7 = new TextBox();
            label5 = new Label();
            label6 = new Label();
            textBox5 = new TextBox();
            label8 = new Label();
            label7 = new Label();
            label16 = new Label();
            textBox4 = new TextBox();
            label3 = new Label();
            label12 = new Label();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            button1 = new RJButton();
            button2 = new RJButton();
            button3 = new RJButton();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Image = global::Clipboard.ImageResources.close;
            pictureBox3.ImeMode = ImeMode.NoControl;
            pictureBox3.Location = new Point(761, 16);
            pictureBox3.Name = Localization.Strings.Bj();
            pictureBox3.Size = new Size(24, 29);
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            pictureBox3.Click += this.pictureBox3_Click;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = Color.Transparent;
            label19.Font = new Font(Localization.Strings.aK(), 20.25F, FontStyle.Regular, GraphicsUnit.Point);
            label19.ImeMode = ImeMode.NoControl;
            label19.Location = new Point(130, 16);
            label19.Name = Localization.Strings.Ba();
            label19.Size = new Size(466, 37);
            label19.TabIndex = 13;
            label19.Text = Localization.Strings.eW();
            // 
            // pictureBox4
            // 
            pictureBox4.Image = global::Clipboard.ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            pictureBox4.ImeMode = ImeMode.NoControl;
            pictureBox4.Location = new Point(553, 244);
            pictureBox4.Name = Localization.Strings.ay();
            pictureBox4.Size = new Size(232, 47);
            pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 23;
            pictureBox4.TabStop = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.ImeMode = ImeMode.NoControl;
            label18.Location = new Point(16, 262);
            label18.Name = Localization.Strings.ax();
            label18.Size = new Size(70, 15);
            label18.TabIndex = 24;
            label18.Text = Localization.Strings.ew();
            // 
            // pictureBox5
            // 
            pictureBox5.BackColor = Color.Transparent;
            pictureBox5.Image = global::Clipboard.ImageResources.hand;
            pictureBox5.ImeMode = ImeMode.NoControl;
            pictureBox5.Location = new Point(441, 244);
            pictureBox5.Name = Localization.Strings.aZ();
            pictureBox5.Size = new Size(110, 107);
            pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox5.TabIndex = 25;
            pictureBox5.TabStop = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.ImeMode = ImeMode.NoControl;
            label14.Location = new Point(560, 294);
            label14.Name = Localization.Strings.Bi();
            label14.Size = new Size(121, 15);
            label14.TabIndex = 26;
            label14.Text = Localization.Strings.eX();
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = Color.Transparent;
            label15.ImeMode = ImeMode.NoControl;
            label15.Location = new Point(560, 309);
            label15.Name = Localization.Strings.bm();
            label15.Size = new Size(159, 15);
            label15.TabIndex = 27;
            label15.Text = Localization.Strings.ex();
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = Color.Transparent;
            label17.ImeMode = ImeMode.NoControl;
            label17.Location = new Point(560, 324);
            label17.Name = Localization.Strings.bn();
            label17.Size = new Size(201, 15);
            label17.TabIndex = 28;
            label17.Text = Localization.Strings.eY();
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = Color.Transparent;
            label20.ImeMode = ImeMode.NoControl;
            label20.Location = new Point(560, 338);
            label20.Name = Localization.Strings.bo();
            label20.Size = new Size(220, 15);
            label20.TabIndex = 29;
            label20.Text = Localization.Strings.ey();
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = Color.Transparent;
            label21.Font = new Font(Localization.Strings.eZ(), 10F, FontStyle.Bold, GraphicsUnit.Point);
            label21.ImeMode = ImeMode.NoControl;
            label21.Location = new Point(468, 113);
            label21.Name = Localization.Strings.ez();
            label21.Size = new Size(264, 76);
            label21.TabIndex = 30;
            label21.Text = Localization.Strings.FA();
            label21.Click += label21_Click;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.ImeMode = ImeMode.NoControl;
            label13.Location = new Point(22, 291);
            label13.Name = Localization.Strings.dZ();
            label13.Size = new Size(64, 15);
            label13.TabIndex = 31;
            label13.Text = Localization.Strings.ET();
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.ImeMode = ImeMode.NoControl;
            label11.Location = new Point(40, 240);
            label11.Name = Localization.Strings.Fa();
            label11.Size = new Size(46, 15);
            label11.TabIndex = 32;
            label11.Text = Localization.Strings.FB();
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.ImeMode = ImeMode.NoControl;
            label9.Location = new Point(89, 240);
            label9.Name = Localization.Strings.Fb();
            label9.Size = new Size(140, 15);
            label9.TabIndex = 33;
            label9.Text = Localization.Strings.FC();
            // 
            // textBox6
            // 
            textBox6.BackColor = SystemColors.ActiveCaption;
            textBox6.BorderStyle = BorderStyle.FixedSingle;
            textBox6.Location = new Point(89, 258);
            textBox6.Name = Localization.Strings.Fc();
            textBox6.Size = new Size(238, 23);
            textBox6.TabIndex = 34;
            // 
            // textBox7
            // 
            textBox7.BackColor = SystemColors.ActiveCaption;
            textBox7.BorderStyle = BorderStyle.FixedSingle;
            textBox7.Location = new Point(89, 287);
            textBox7.Name = Localization.Strings.CF();
            textBox7.Size = new Size(238, 23);
            textBox7.TabIndex = 35;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font(Localization.Strings.eZ(), 9F, FontStyle.Bold, GraphicsUnit.Point);
            label5.ImeMode = ImeMode.NoControl;
            label5.Location = new Point(172, 225);
            label5.Name = Localization.Strings.FD();
            label5.Size = new Size(42, 15);
            label5.TabIndex = 37;
            label5.Text = Localization.Strings.Fd();
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font(Localization.Strings.eZ(), 9F, FontStyle.Bold, GraphicsUnit.Point);
            label6.ImeMode = ImeMode.NoControl;
            label6.Location = new Point(150, 79);
            label6.Name = Localization.Strings.FE();
            label6.Size = new Size(40, 15);
            label6.TabIndex = 38;
            label6.Text = Localization.Strings.Fe();
            // 
            // textBox5
            // 
            textBox5.BackColor = SystemColors.ActiveCaption;
            textBox5.BorderStyle = BorderStyle.FixedSingle;
            textBox5.Location = new Point(130, 166);
            textBox5.Name = Localization.Strings.Cw();
            textBox5.Size = new Size(86, 23);
            textBox5.TabIndex = 39;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.ImeMode = ImeMode.NoControl;
            label8.Location = new Point(40, 142);
            label8.Name = Localization.Strings.FF();
            label8.Size = new Size(84, 15);
            label8.TabIndex = 40;
            label8.Text = Localization.Strings.Ff();
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.ImeMode = ImeMode.NoControl;
            label7.Location = new Point(73, 169);
            label7.Name = Localization.Strings.FG();
            label7.Size = new Size(49, 15);
            label7.TabIndex = 42;
            label7.Text = Localization.Strings.Fg();
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.ImeMode = ImeMode.NoControl;
            label16.Location = new Point(150, 195);
            label16.Name = Localization.Strings.FH();
            label16.Size = new Size(103, 15);
            label16.TabIndex = 43;
            label16.Text = Localization.Strings.Eb();
            // 
            // textBox4
            // 
            textBox4.BackColor = SystemColors.ActiveCaption;
            textBox4.BorderStyle = BorderStyle.FixedSingle;
            textBox4.Location = new Point(130, 109);
            textBox4.Name = Localization.Strings.Fh();
            textBox4.Size = new Size(156, 23);
            textBox4.TabIndex = 44;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(40, 102);
            label3.Name = Localization.Strings.FI();
            label3.Size = new Size(73, 30);
            label3.TabIndex = 45;
            label3.Text = Localization.Strings.Fi();
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.ImeMode = ImeMode.NoControl;
            label12.Location = new Point(687, 294);
            label12.Name = Localization.Strings.FJ();
            label12.Size = new Size(45, 15);
            label12.TabIndex = 48;
            label12.Text = Localization.Strings.Fj();
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = SystemColors.ActiveCaption;
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Image = global::Clipboard.ImageResources.mostrar_contrasena;
            pictureBox1.ImeMode = ImeMode.NoControl;
            pictureBox1.Location = new Point(302, 292);
            pictureBox1.Name = Localization.Strings.cO();
            pictureBox1.Size = new Size(22, 18);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 49;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = SystemColors.ActiveCaption;
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.Image = global::Clipboard.ImageResources.mostrar_contrasena;
            pictureBox2.ImeMode = ImeMode.NoControl;
            pictureBox2.Location = new Point(302, 260);
            pictureBox2.Name = Localization.Strings.FK();
            pictureBox2.Size = new Size(22, 18);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 50;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // button1
            // 
            button1.BackColor = Color.Silver;
            button1.BackgroundColor = Color.Silver;
            button1.BorderColor = Color.Silver;
            button1.BorderRadius = 12;
            button1.BorderSize = 0;
            button1.Cursor = Cursors.Hand;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.ForeColor = Color.Black;
            button1.ImeMode = ImeMode.NoControl;
            button1.Location = new Point(130, 138);
            button1.Name = Localization.Strings.Fk();
            button1.Size = new Size(156, 23);
            button1.TabIndex = 51;
            button1.Text = Localization.Strings.FL();
            button1.TextColor = Color.Black;
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.BackColor = Color.Silver;
            button2.BackgroundColor = Color.Silver;
            button2.BorderColor = Color.Silver;
            button2.BorderRadius = 12;
            button2.BorderSize = 0;
            button2.Cursor = Cursors.Hand;
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatStyle = FlatStyle.Flat;
            button2.ForeColor = Color.Black;
            button2.ImeMode = ImeMode.NoControl;
            button2.Location = new Point(216, 165);
            button2.Name = Localization.Strings.Fl();
            button2.Size = new Size(72, 23);
            button2.TabIndex = 52;
            button2.Text = Localization.Strings.Eq();
            button2.TextColor = Color.Black;
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // button3
            // 
            button3.BackColor = Color.Silver;
            button3.BackgroundColor = Color.Silver;
            button3.BorderColor = Color.Silver;
            button3.BorderRadius = 12;
            button3.BorderSize = 0;
            button3.Cursor = Cursors.Hand;
            button3.FlatAppearance.BorderSize = 0;
            button3.FlatStyle = FlatStyle.Flat;
            button3.ForeColor = Color.Black;
            button3.ImeMode = ImeMode.NoControl;
            button3.Location = new Point(89, 316);
            button3.Name = Localization.Strings.FM();
            button3.Size = new Size(238, 32);
            button3.TabIndex = 53;
            button3.Text = Localization.Strings.Fm();
            button3.TextColor = Color.Black;
            button3.UseVisualStyleBackColor = false;
            button3.Click += button3_Click;
            // 
            // ControlRecuperarContraseña
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button3);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Controls.Add(label12);
            Controls.Add(label3);
            Controls.Add(textBox4);
            Controls.Add(pictureBox5);
            Controls.Add(label16);
            Controls.Add(label7);
            Controls.Add(label8);
            Controls.Add(textBox5);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(textBox7);
            Controls.Add(textBox6);
            Controls.Add(label9);
            Controls.Add(label11);
            Controls.Add(label13);
            Controls.Add(label21);
            Controls.Add(label20);
            Controls.Add(label17);
            Controls.Add(label15);
            Controls.Add(label14);
            Controls.Add(label18);
            Controls.Add(pictureBox4);
            Controls.Add(label19);
            Name = "ControlRecuperarContraseña";
            Size = new Size(798, 365);
            Load += ControlRecuperarContraseña_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Read only by Dispose(bool), which skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The close control; its Click handler disposes this whole control.
        /// </summary>
        private PictureBox pictureBox3;
        private Label label19;
        private PictureBox pictureBox4;
        private Label label18;
        private PictureBox pictureBox5;
        private Label label14;
        private Label label15;
        private Label label17;
        private Label label20;
        /// <summary>
        /// Shows an extra localized text; its Click handler is empty.
        /// </summary>
        private Label label21;
        private Label label13;
        private Label label11;
        /// <summary>
        /// Shows the recovery address after the code is verified.
        /// </summary>
        private Label label9;
        /// <summary>
        /// New password and its confirmation, masked from the constructor on and toggled by
        /// pictureBox2 and pictureBox1.
        /// </summary>
        private TextBox textBox6;
        private TextBox textBox7;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Holds the typed code that button2_Click compares with AppSettings.RecoveryCode.
        /// </summary>
        private TextBox textBox5;
        private Label label8;
        private Label label7;
        /// <summary>
        /// Status line that button1_Click and button2_Click update with the localized status
        /// strings.
        /// </summary>
        private Label label16;
        /// <summary>
        /// Address that button1_Click validates, mails to and saves.
        /// </summary>
        private TextBox textBox4;
        private Label label3;
        private Label label12;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// Sends the code and also shows the countdown caption while it is disabled.
        /// </summary>
        private RJButton button1;
        /// <summary>
        /// Verifies the code; enabled only between a successful send and a matching check.
        /// </summary>
        private RJButton button2;
        /// <summary>
        /// Applies the new password; enabled only after button2_Click finds a matching code.
        /// </summary>
        private RJButton button3;

        #endregion
        #endregion

        #endregion
    }
}
