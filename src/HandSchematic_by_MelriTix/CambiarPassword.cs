/*
 * A password-change panel: the constructor shows the current user name and picks label texts by
 * UserSettings.Default.Idioma. The confirm button sends the new password for AppSettings.UserName
 * to DatabaseService.ChangePassword. Both buttons close the panel by disposing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public class CambiarPassword : UserControl
    {
        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label3;

        private TextBox textBox1;

        private TextBox textBox2;

        private Label label4;

        private Button button1;

        private Button button2;

        public CambiarPassword()
        {
            InitializeComponent();
            label4.Text = AppSettings.UserName;
            // Six language keys are recognised, and any other value leaves the texts set in
            // InitializeComponent.
            string key = UserSettings.Default.Idioma;
            if (key == Strings.ca())
            {
                label1.Text = Strings.cr();
                label2.Text = Strings.cS();
                label3.Text = Strings.cs();
            }
            else if (key == Strings.cC())
            {
                label1.Text = Strings.cT();
                label2.Text = Strings.ct();
                label3.Text = Strings.cU();
            }
            else if (key == Strings.cc())
            {
                label1.Text = Strings.cu();
                label2.Text = Strings.cV();
                label3.Text = Strings.cv();
            }
            else if (key == Strings.cB())
            {
                label1.Text = Strings.cW();
                label2.Text = Strings.cw();
                label3.Text = Strings.cX();
            }
            else if (key == Strings.cb())
            {
                label1.Text = Strings.cx();
                label2.Text = Strings.cY();
                label3.Text = Strings.cy();
            }
            else if (key == Strings.cD())
            {
                label1.Text = Strings.cZ();
                label2.Text = Strings.cz();
                label3.Text = Strings.DA();
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both boxes must match and hold at least 8 characters. For example, "abcdefgh" in
            // both passes, while "abcdefg" in both, or two different entries, shows the
            // Strings.Db() message and keeps the panel open.
            if (textBox1.Text == textBox2.Text && textBox1.Text.Length >= 8)
            {
                DatabaseService databaseService = new DatabaseService();
                // The plain entry is passed because ChangePassword hashes it itself.
                databaseService.ChangePassword(AppSettings.UserName, textBox1.Text);
                MessageBox.Show(Strings.Da(), Strings.DB(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Dispose();
            }
            else
            {
                MessageBox.Show(Strings.Db());
            }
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
        /// Designer layout: two 274-pixel text boxes sit under their labels, with the two 136-pixel
        /// buttons side by side below them in a 339x174 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = Strings.Ba();
            this.label1.Size = new System.Drawing.Size(134, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = Strings.DC();
            this.label1.Click += new System.EventHandler(this.label1_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 50);
            this.label2.Name = Strings.ax();
            this.label2.Size = new System.Drawing.Size(104, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = Strings.Dc();
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 92);
            this.label3.Name = Strings.Bi();
            this.label3.Size = new System.Drawing.Size(107, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = Strings.DD();
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(30, 68);
            this.textBox1.Name = Strings.CF();
            this.textBox1.Size = new System.Drawing.Size(274, 23);
            this.textBox1.TabIndex = 3;
            //
            // textBox2
            //
            this.textBox2.Location = new System.Drawing.Point(30, 110);
            this.textBox2.Name = Strings.Cw();
            this.textBox2.Size = new System.Drawing.Size(274, 23);
            this.textBox2.TabIndex = 4;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 26);
            this.label4.Name = Strings.bm();
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = Strings.Dd();
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(30, 139);
            this.button1.Name = Strings.DE();
            this.button1.Size = new System.Drawing.Size(136, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = Strings.De();
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(168, 139);
            this.button2.Name = Strings.DF();
            this.button2.Size = new System.Drawing.Size(136, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = Strings.Df();
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // CambiarPassword
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = Strings.DG();
            base.Size = new System.Drawing.Size(339, 174);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
