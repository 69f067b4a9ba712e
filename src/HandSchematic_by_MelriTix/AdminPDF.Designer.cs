using HandSchematic_by_MelriTix;

namespace HandSchematic_by_MelriTix
{
    partial class AdminPDF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label3 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            rJTextBox1 = new System.Windows.Forms.TextBox();
            rJTextBox2 = new System.Windows.Forms.TextBox();
            rJTextBox3 = new System.Windows.Forms.TextBox();
            rJTextBox4 = new System.Windows.Forms.TextBox();
            rJButton1 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            lblProducerName = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            rJButton2 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            textBox1 = new System.Windows.Forms.TextBox();
            rJButton3 = new HandSchematic_by_MelriTix.RJControls.RJButton();
            label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(492, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(206, 24);
            label3.TabIndex = 64;
            label3.Text = "Product\'s administration";
            // 
            // pictureBox1
            // 
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox1.Image = global::Clipboard.ImageResources.close;
            pictureBox1.Location = new System.Drawing.Point(707, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 20);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 63;
            pictureBox1.TabStop = false;
            pictureBox1.Click += CloseForm;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(3, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(96, 24);
            label2.TabIndex = 65;
            label2.Text = "Products: ";
            // 
            // rJTextBox1
            // 
            rJTextBox1.Location = new System.Drawing.Point(3, 59);
            rJTextBox1.Name = "PID";
            rJTextBox1.PlaceholderText = "PID";
            rJTextBox1.Size = new System.Drawing.Size(110, 23);
            rJTextBox1.TabIndex = 66;
            // 
            // rJTextBox2
            // 
            rJTextBox2.Location = new System.Drawing.Point(532, 59);
            rJTextBox2.Name = "Unit";
            rJTextBox2.PlaceholderText = "Unit";
            rJTextBox2.Size = new System.Drawing.Size(100, 23);
            rJTextBox2.TabIndex = 67;
            // 
            // rJTextBox3
            // 
            rJTextBox3.Location = new System.Drawing.Point(426, 59);
            rJTextBox3.Name = "Price";
            rJTextBox3.PlaceholderText = "Price";
            rJTextBox3.Size = new System.Drawing.Size(100, 23);
            rJTextBox3.TabIndex = 68;
            // 
            // rJTextBox4
            // 
            rJTextBox4.Location = new System.Drawing.Point(119, 59);
            rJTextBox4.Name = "Name";
            rJTextBox4.PlaceholderText = "Name";
            rJTextBox4.Size = new System.Drawing.Size(301, 23);
            rJTextBox4.TabIndex = 69;
            // 
            // rJButton1
            // 
            rJButton1.BackColor = System.Drawing.Color.Silver;
            rJButton1.BackgroundColor = System.Drawing.Color.Silver;
            rJButton1.BorderColor = System.Drawing.Color.Silver;
            rJButton1.BorderRadius = 12;
            rJButton1.BorderSize = 0;
            rJButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            rJButton1.FlatAppearance.BorderSize = 0;
            rJButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rJButton1.ForeColor = System.Drawing.Color.Black;
            rJButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rJButton1.Location = new System.Drawing.Point(638, 59);
            rJButton1.Name = "rJButton1";
            rJButton1.Size = new System.Drawing.Size(89, 23);
            rJButton1.TabIndex = 70;
            rJButton1.Text = "➕ Add";
            rJButton1.TextColor = System.Drawing.Color.Black;
            rJButton1.UseVisualStyleBackColor = false;
            // 
            // lblProducerName
            // 
            lblProducerName.AutoSize = true;
            lblProducerName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProducerName.Location = new System.Drawing.Point(3, 42);
            lblProducerName.Name = "lblProducerName";
            lblProducerName.Size = new System.Drawing.Size(499, 13);
            lblProducerName.TabIndex = 71;
            lblProducerName.Text = "Enter new data, if such a product does not exist, it will be added, otherwise it will be modified.";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(3, 30);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(40, 13);
            label20.TabIndex = 72;
            label20.Text = "Update:";
            // 
            // rJButton2
            // 
            rJButton2.BackColor = System.Drawing.Color.Silver;
            rJButton2.BackgroundColor = System.Drawing.Color.Silver;
            rJButton2.BorderColor = System.Drawing.Color.Silver;
            rJButton2.BorderRadius = 12;
            rJButton2.BorderSize = 0;
            rJButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            rJButton2.FlatAppearance.BorderSize = 0;
            rJButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rJButton2.ForeColor = System.Drawing.Color.Black;
            rJButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rJButton2.Location = new System.Drawing.Point(3, 112);
            rJButton2.Name = "rJButton2";
            rJButton2.Size = new System.Drawing.Size(96, 23);
            rJButton2.TabIndex = 73;
            rJButton2.Text = "🔄 Refresh";
            rJButton2.TextColor = System.Drawing.Color.Black;
            rJButton2.UseVisualStyleBackColor = false;
            rJButton2.Click += RJButton2_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(3, 141);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(724, 292);
            dataGridView1.TabIndex = 74;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(185, 113);
            textBox1.Name = "textBox1";
            textBox1.PlaceholderText = "Product name";
            textBox1.Size = new System.Drawing.Size(102, 23);
            textBox1.TabIndex = 75;
            // 
            // rJButton3
            // 
            rJButton3.BackColor = System.Drawing.Color.Silver;
            rJButton3.BackgroundColor = System.Drawing.Color.Silver;
            rJButton3.BorderColor = System.Drawing.Color.Silver;
            rJButton3.BorderRadius = 12;
            rJButton3.BorderSize = 0;
            rJButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            rJButton3.FlatAppearance.BorderSize = 0;
            rJButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rJButton3.ForeColor = System.Drawing.Color.Black;
            rJButton3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rJButton3.Location = new System.Drawing.Point(98, 112);
            rJButton3.Name = "rJButton3";
            rJButton3.Size = new System.Drawing.Size(98, 23);
            rJButton3.TabIndex = 76;
            rJButton3.Text = "🔍 Search";
            rJButton3.TextColor = System.Drawing.Color.Black;
            rJButton3.UseVisualStyleBackColor = false;
            rJButton3.Click += RJButton3_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(3, 97);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(199, 13);
            label4.TabIndex = 77;
            label4.Text = "Find the product you want by entering data:";
            // 
            // AdminPDF
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Highlight;
            Controls.Add(label4);
            Controls.Add(textBox1);
            Controls.Add(rJButton3);
            Controls.Add(dataGridView1);
            Controls.Add(rJButton2);
            Controls.Add(label20);
            Controls.Add(lblProducerName);
            Controls.Add(rJButton1);
            Controls.Add(rJTextBox4);
            Controls.Add(rJTextBox3);
            Controls.Add(rJTextBox2);
            Controls.Add(rJTextBox1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(pictureBox1);
            MaximumSize = new System.Drawing.Size(730, 436);
            MinimumSize = new System.Drawing.Size(730, 436);
            Name = "AdminPDF";
            Size = new System.Drawing.Size(730, 436);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox rJTextBox1;
        private System.Windows.Forms.TextBox rJTextBox2;
        private System.Windows.Forms.TextBox rJTextBox3;
        private System.Windows.Forms.TextBox rJTextBox4;
        private HandSchematic_by_MelriTix.RJControls.RJButton rJButton1;
        private System.Windows.Forms.Label lblProducerName;
        private System.Windows.Forms.Label label20;
        private HandSchematic_by_MelriTix.RJControls.RJButton rJButton2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox textBox1;
        private HandSchematic_by_MelriTix.RJControls.RJButton rJButton3;
        private System.Windows.Forms.Label label4;
    }
}
