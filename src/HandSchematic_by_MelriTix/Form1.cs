using System;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;
using Localization;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// Start window: log in, register, recover the password or add a licence.
    /// </summary>
    public class Form1 : Form
    {
        private GroupBox logInGroup;
        private Label userLabel;
        private TextBox userBox;
        private Label passwordLabel;
        private TextBox passwordBox;
        private Label keyLabel;
        private TextBox keyBox;
        private Button logInButton;
        private LinkLabel forgotPasswordLink;
        private LinkLabel addLicenceLink;

        private GroupBox registerGroup;
        private Label registerUserLabel;
        private TextBox registerUserBox;
        private Label registerPasswordLabel;
        private TextBox registerPasswordBox;
        private Label registerRepeatLabel;
        private TextBox registerRepeatBox;
        private Label registerNameLabel;
        private TextBox registerNameBox;
        private Label registerCodeLabel;
        private TextBox registerCodeBox;
        private Button registerButton;

        public Form1()
        {
            InitializeComponent();
        }

        private void logInButton_Click(object sender, EventArgs e)
        {
            try
            {
                string answer = new DatabaseService().AuthenticateUser(userBox.Text, passwordBox.Text, keyBox.Text);
                if (answer == Strings.C())
                {
                    Hide();
                    new Form2().Show();
                }
                else
                {
                    MessageBox.Show(answer);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            try
            {
                UserLicense license = new UserLicense
                {
                    Usuario = registerUserBox.Text,
                    Password = registerPasswordBox.Text,
                    ConPassword = registerRepeatBox.Text,
                    Nombre = registerNameBox.Text,
                    Codigov = registerCodeBox.Text,
                    CodeId = new MachineIdentifier().GetMachineFingerprint()
                };
                string answer = new DatabaseService().RegisterUser(license);
                if (answer == Strings.C())
                {
                    Hide();
                }
                else
                {
                    MessageBox.Show(answer);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void forgotPasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowCentred(new ControlRecuperarContraseña());
        }

        private void addLicenceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppSettings.Region = userBox.Text;
            ShowCentred(new ControlAddLicencias());
        }

        private void ShowCentred(Control control)
        {
            Controls.Add(control);
            control.Location = new Point(ClientSize.Width / 2 - control.Width / 2, ClientSize.Height / 2 - control.Height / 2);
            control.BringToFront();
        }

        private static void Place(Control parent, Label label, TextBox box, string text, int top, bool hidden = false)
        {
            label.AutoSize = true;
            label.Location = new Point(16, top + 3);
            label.Text = text;
            box.Location = new Point(150, top);
            box.Size = new Size(220, 23);
            box.UseSystemPasswordChar = hidden;
            parent.Controls.Add(label);
            parent.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            logInGroup = new GroupBox();
            userLabel = new Label();
            userBox = new TextBox();
            passwordLabel = new Label();
            passwordBox = new TextBox();
            keyLabel = new Label();
            keyBox = new TextBox();
            logInButton = new Button();
            forgotPasswordLink = new LinkLabel();
            addLicenceLink = new LinkLabel();
            registerGroup = new GroupBox();
            registerUserLabel = new Label();
            registerUserBox = new TextBox();
            registerPasswordLabel = new Label();
            registerPasswordBox = new TextBox();
            registerRepeatLabel = new Label();
            registerRepeatBox = new TextBox();
            registerNameLabel = new Label();
            registerNameBox = new TextBox();
            registerCodeLabel = new Label();
            registerCodeBox = new TextBox();
            registerButton = new Button();
            SuspendLayout();

            logInGroup.Text = "Log in";
            logInGroup.Location = new Point(12, 12);
            logInGroup.Size = new Size(390, 250);
            Place(logInGroup, userLabel, userBox, "User name", 30);
            Place(logInGroup, passwordLabel, passwordBox, "Password", 65, true);
            Place(logInGroup, keyLabel, keyBox, "Key", 100);
            logInButton.Text = "Log in";
            logInButton.Location = new Point(150, 140);
            logInButton.Size = new Size(220, 30);
            logInButton.Click += logInButton_Click;
            forgotPasswordLink.Text = "Forgot password";
            forgotPasswordLink.AutoSize = true;
            forgotPasswordLink.Location = new Point(150, 185);
            forgotPasswordLink.LinkClicked += forgotPasswordLink_LinkClicked;
            addLicenceLink.Text = "Add licence";
            addLicenceLink.AutoSize = true;
            addLicenceLink.Location = new Point(150, 210);
            addLicenceLink.LinkClicked += addLicenceLink_LinkClicked;
            logInGroup.Controls.Add(logInButton);
            logInGroup.Controls.Add(forgotPasswordLink);
            logInGroup.Controls.Add(addLicenceLink);

            registerGroup.Text = "Register";
            registerGroup.Location = new Point(418, 12);
            registerGroup.Size = new Size(390, 250);
            Place(registerGroup, registerUserLabel, registerUserBox, "User name", 30);
            Place(registerGroup, registerPasswordLabel, registerPasswordBox, "Password", 65, true);
            Place(registerGroup, registerRepeatLabel, registerRepeatBox, "Repeat password", 100, true);
            Place(registerGroup, registerNameLabel, registerNameBox, "Name", 135);
            Place(registerGroup, registerCodeLabel, registerCodeBox, "Licence code", 170);
            registerButton.Text = "Register";
            registerButton.Location = new Point(150, 205);
            registerButton.Size = new Size(220, 30);
            registerButton.Click += registerButton_Click;
            registerGroup.Controls.Add(registerButton);

            AcceptButton = logInButton;
            ClientSize = new Size(820, 400);
            Controls.Add(logInGroup);
            Controls.Add(registerGroup);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "HandSchematic";
            ResumeLayout(false);
        }
    }
}
