/*
 * A panel for adding a license code to an existing account. The constructor shows
 * AppSettings.Region in a label and sets the other texts by UserSettings.Default.Idioma. The
 * button checks the entered code through DataAccess before calling DatabaseService.ExtendLicense,
 * and each outcome is reported by adding a centred UserControlErrors child. Only the extension
 * branch then disposes the panel, and the link label starts an external process whose target and
 * arguments come from Strings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;
using HandSchematic_by_MelriTix.RJControls;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public class ControlAddLicencias : UserControl
    {
        private DataAccess dataAccess;

        private DatabaseService databaseService;

        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label3;

        private TextBox textBox1;

        private RJButton rjButton1;

        private PictureBox pictureBox52;

        private LinkLabel linkLabel1;

        public ControlAddLicencias()
        {
            dataAccess = new DataAccess();
            databaseService = new DatabaseService();
            InitializeComponent();
            label2.Text = AppSettings.Region + Strings.DM();
            // Uses the same six-key language switch as the password panel, and keys that match
            // none of them keep the designer texts.
            string key = UserSettings.Default.Idioma;
            if (key == Strings.ca())
            {
                label1.Text = Strings.Dm();
                label3.Text = Strings.DN();
                linkLabel1.Text = Strings.Dn();
            }
            else if (key == Strings.cC())
            {
                label1.Text = Strings.DO();
                label3.Text = Strings.Do();
                linkLabel1.Text = Strings.DP();
            }
            else if (key == Strings.cc())
            {
                label1.Text = Strings.Dp();
                label3.Text = Strings.DQ();
                linkLabel1.Text = Strings.Dq();
            }
            else if (key == Strings.cB())
            {
                label1.Text = Strings.DR();
                label3.Text = Strings.Dr();
                linkLabel1.Text = Strings.DS();
            }
            else if (key == Strings.cb())
            {
                label1.Text = Strings.Ds();
                label3.Text = Strings.DT();
                linkLabel1.Text = Strings.Dt();
            }
            else if (key == Strings.cD())
            {
                label1.Text = Strings.DU();
                label3.Text = Strings.Du();
                linkLabel1.Text = Strings.DV();
            }
        }

        private void pictureBox52_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Any failure to start the process is shown in a message box instead of propagating.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(Strings.Dv(), Strings.DW())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void ControlAddLicencias_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The code checks run in order: IsValidCode must return true, then IsCodeAvailable and
        /// CheckLicense must both return false before the extension runs.
        /// </summary>
        private void rjButton1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string text = textBox1.Text;
            if (dataAccess.IsValidCode(text))
            {
                if (dataAccess.IsCodeAvailable(text))
                {
                    UserControlErrors userControlErrors = new UserControlErrors(Strings.Dw(), Strings.DX());
                    Controls.Add(userControlErrors);
                    // Centres the child in the client area with integer division. With the
                    // designer size 478x104 and a 300x80 child, the location is (239-150, 52-40) =
                    // (89, 12).
                    userControlErrors.Location = new Point(ClientSize.Width / 2 - userControlErrors.Size.Width / 2, ClientSize.Height / 2 - userControlErrors.Size.Height / 2);
                    userControlErrors.BringToFront();
                }
                else if (dataAccess.CheckLicense(text))
                {
                    UserControlErrors userControlErrors2 = new UserControlErrors(Strings.Dx(), Strings.DX());
                    Controls.Add(userControlErrors2);
                    userControlErrors2.Location = new Point(ClientSize.Width / 2 - userControlErrors2.Size.Width / 2, ClientSize.Height / 2 - userControlErrors2.Size.Height / 2);
                    userControlErrors2.BringToFront();
                }
                else
                {
                    // AppSettings.Region is passed as the user name and AppSettings.Company as the
                    // day count, so Company must be integer text for int.Parse inside
                    // ExtendLicense to succeed.
                    databaseService.ExtendLicense(AppSettings.Region, text, AppSettings.Company);
                    UserControlErrors userControlErrors3 = new UserControlErrors(Strings.DY() + AppSettings.Company, Strings.DX());
                    Controls.Add(userControlErrors3);
                    userControlErrors3.Location = new Point(ClientSize.Width / 2 - userControlErrors3.Size.Width / 2, ClientSize.Height / 2 - userControlErrors3.Size.Height / 2);
                    userControlErrors3.BringToFront();
                    Dispose();
                }
            }
            else
            {
                UserControlErrors userControlErrors4 = new UserControlErrors(Strings.Dy(), Strings.DX());
                Controls.Add(userControlErrors4);
                userControlErrors4.Location = new Point(ClientSize.Width / 2 - userControlErrors4.Size.Width / 2, ClientSize.Height / 2 - userControlErrors4.Size.Height / 2);
                userControlErrors4.BringToFront();
            }

            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the code box and the RJButton share a 158-pixel column at x 282, with
        /// the close picture box in the top-right corner of a 478x104 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox52 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.rjButton1 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 11);
            this.label1.Name = Strings.Ba();
            this.label1.Size = new System.Drawing.Size(126, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = Strings.DZ();
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 11);
            this.label2.Name = Strings.Bi();
            this.label2.Size = new System.Drawing.Size(156, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = Strings.Dz();
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 38);
            this.label3.Name = Strings.bm();
            this.label3.Size = new System.Drawing.Size(237, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = Strings.dA();
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(282, 35);
            this.textBox1.Name = Strings.da();
            this.textBox1.Size = new System.Drawing.Size(158, 23);
            this.textBox1.TabIndex = 4;
            //
            // pictureBox52
            //
            this.pictureBox52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox52.Image = global::Clipboard.ImageResources.close;
            this.pictureBox52.Location = new System.Drawing.Point(453, 0);
            this.pictureBox52.Name = Strings.Bj();
            this.pictureBox52.Size = new System.Drawing.Size(25, 26);
            this.pictureBox52.TabIndex = 6;
            this.pictureBox52.TabStop = false;
            this.pictureBox52.Click += new System.EventHandler(this.pictureBox52_Click);
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(96, 68);
            this.linkLabel1.Name = Strings.dB();
            this.linkLabel1.Size = new System.Drawing.Size(100, 15);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = Strings.db();
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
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
            this.rjButton1.Location = new System.Drawing.Point(282, 64);
            this.rjButton1.Name = Strings.dC();
            this.rjButton1.Size = new System.Drawing.Size(158, 23);
            this.rjButton1.TabIndex = 34;
            this.rjButton1.Text = Strings.dc();
            this.rjButton1.TextColor = System.Drawing.Color.Black;
            this.rjButton1.UseVisualStyleBackColor = false;
            this.rjButton1.Click += new System.EventHandler(this.rjButton1_Click);
            //
            // ControlAddLicencias
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rjButton1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pictureBox52);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = Strings.dD();
            this.Size = new System.Drawing.Size(478, 104);
            this.Load += new System.EventHandler(this.ControlAddLicencias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
