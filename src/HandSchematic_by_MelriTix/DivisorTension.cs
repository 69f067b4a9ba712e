/*
 * Computes the output of a resistive voltage divider from an input voltage and two resistances
 * typed by the user. The button handler checks the three inputs for blanks, parses them as doubles
 * and writes the result of CalcularVoltajeSalida into the output box. When a check fails, it shows
 * a message instead. The close icon disposes the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clipboard;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public class DivisorTension : UserControl
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox VT;
        private TextBox R1;
        private TextBox R2;
        private TextBox VO;
        private Button Divisor;
        private Label label7;
        private Label label8;
        private PictureBox DT_Close;
        private Label label12;

        public DivisorTension()
        {
            InitializeComponent();
            label12.Text = AppText.DefaultText;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The blank check comes first, so a blank field gets the "complete all fields" message
        /// even if another field is non-numeric. TryParse follows the current culture's number
        /// format, and the &amp;&amp; short-circuit stops at the first field that fails.
        /// </summary>
        private void Divisor_Click(object sender, EventArgs e)
        {
            // Comprueba que no está vacío
            if (!string.IsNullOrWhiteSpace(VT.Text) &&
                !string.IsNullOrWhiteSpace(R1.Text) &&
                !string.IsNullOrWhiteSpace(R2.Text))
            {
                // Comprueba que todos son numéricos
                if (double.TryParse(VT.Text, out double voltajeEntrada) &&
                    double.TryParse(R1.Text, out double resistencia1) &&
                    double.TryParse(R2.Text, out double resistencia2))
                {
                    // Cálculo y muestra el resultado
                    VO.Text = CalcularVoltajeSalida(voltajeEntrada, resistencia1, resistencia2).ToString();

                    // Modo si no, saldrá un mensaje de aviso
                }
                else
                {
                    MessageBox.Show("Por favor, ingresa solo números en todos los campos.");
                }
            }
            else
            {
                MessageBox.Show("Por favor, completa todos los campos.");
            }
        }

        /// <summary>
        /// Returns Vin × R2 / (R1 + R2). For example, 12 V with R1 = 1000 and R2 = 2000 gives 12 ×
        /// 2000 / 3000 = 8. Only the ratio matters, so R1 and R2 just need the same unit. If R1 +
        /// R2 is zero, the double division yields NaN or infinity instead of throwing.
        /// </summary>
        public static double CalcularVoltajeSalida(double voltajeEntrada, double R1, double R2)
        {
            // Fórmula del divisor de tensión
            double voltajeSalida = voltajeEntrada * (R2 / (R1 + R2));
            return voltajeSalida;
        }

        /// <summary>
        /// Disposes the whole control rather than hiding it.
        /// </summary>
        private void DT_Close_Click(object sender, EventArgs e)
        {
            this.Dispose();

        }

        private void label12_Click(object sender, EventArgs e)
        {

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
            label1 = new Label();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            VT = new TextBox();
            R1 = new TextBox();
            R2 = new TextBox();
            VO = new TextBox();
            Divisor = new Button();
            label7 = new Label();
            label8 = new Label();
            DT_Close = new PictureBox();
            label12 = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)DT_Close).BeginInit();
            SuspendLayout();

            label1.AutoSize = true;
            label1.FlatStyle = FlatStyle.Flat;
            label1.Font = new Font(Strings.aX(), 36F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(46, 23);
            label1.Name = Strings.Ba();
            label1.Size = new Size(421, 55);
            label1.TabIndex = 0;
            label1.Text = Strings.FS();

            label2.AutoSize = true;
            label2.Location = new Point(332, 106);
            label2.Name = Strings.ax();
            label2.Size = new Size(102, 15);
            label2.TabIndex = 1;
            label2.Text = Strings.FS();
            label2.Click += label2_Click;

            pictureBox1.BackColor = SystemColors.Control;
            pictureBox1.Image = ImageResources.Resistive_divider;
            pictureBox1.Location = new Point(33, 116);
            pictureBox1.Name = Strings.Bj();
            pictureBox1.Size = new Size(142, 152);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;

            label3.AutoSize = true;
            label3.Location = new Point(186, 133);
            label3.Name = Strings.Bi();
            label3.Size = new Size(101, 15);
            label3.TabIndex = 3;
            label3.Text = Strings.Fs();

            label4.AutoSize = true;
            label4.Location = new Point(222, 164);
            label4.Name = Strings.bm();
            label4.Size = new Size(65, 15);
            label4.TabIndex = 4;
            label4.Text = Strings.FT();

            label5.AutoSize = true;
            label5.Location = new Point(222, 193);
            label5.Name = Strings.bn();
            label5.Size = new Size(65, 15);
            label5.TabIndex = 5;
            label5.Text = Strings.Ft();

            label6.AutoSize = true;
            label6.Location = new Point(195, 253);
            label6.Name = Strings.bo();
            label6.Size = new Size(92, 15);
            label6.TabIndex = 6;
            label6.Text = Strings.FU();

            VT.Location = new Point(293, 130);
            VT.Name = Strings.Fu();
            VT.Size = new Size(183, 23);
            VT.TabIndex = 7;

            R1.Location = new Point(293, 161);
            R1.Name = Strings.FV();
            R1.Size = new Size(183, 23);
            R1.TabIndex = 8;

            R2.Location = new Point(293, 190);
            R2.Name = Strings.Fv();
            R2.Size = new Size(183, 23);
            R2.TabIndex = 9;

            VO.Location = new Point(293, 250);
            VO.Name = Strings.FW();
            VO.Size = new Size(183, 23);
            VO.TabIndex = 10;

            Divisor.Cursor = Cursors.Hand;
            Divisor.Location = new Point(293, 221);
            Divisor.Name = Strings.Fw();
            Divisor.Size = new Size(183, 23);
            Divisor.TabIndex = 11;
            Divisor.Text = Strings.FX();
            Divisor.UseVisualStyleBackColor = true;
            Divisor.Click += Divisor_Click;

            label7.AutoSize = true;
            label7.Location = new Point(148, 297);
            label7.Name = Strings.ez();
            label7.Size = new Size(273, 15);
            label7.TabIndex = 12;
            label7.Text = Strings.Fx();

            label8.AutoSize = true;
            label8.Location = new Point(177, 317);
            label8.Name = Strings.dZ();
            label8.Size = new Size(214, 15);
            label8.TabIndex = 13;
            label8.Text = Strings.dz();

            DT_Close.Cursor = Cursors.Hand;
            DT_Close.Image = ImageResources.close;
            DT_Close.Location = new Point(532, 3);
            DT_Close.Name = Strings.aZ();
            DT_Close.Size = new Size(20, 20);
            DT_Close.SizeMode = PictureBoxSizeMode.StretchImage;
            DT_Close.TabIndex = 14;
            DT_Close.TabStop = false;
            DT_Close.Click += DT_Close_Click;

            label12.AutoSize = true;
            label12.Location = new Point(33, 271);
            label12.Name = Strings.Fa();
            label12.Size = new Size(38, 15);
            label12.TabIndex = 15;
            label12.Text = Strings.Fa();
            label12.Click += label12_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 128);
            Controls.Add(label12);
            Controls.Add(DT_Close);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(Divisor);
            Controls.Add(VO);
            Controls.Add(R2);
            Controls.Add(R1);
            Controls.Add(VT);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(pictureBox1);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = Strings.FY();
            Size = new Size(555, 350);
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)DT_Close).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
