namespace HandSchematic_by_MelriTix
{
    partial class Form7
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
            this.picBarra = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Face = new System.Windows.Forms.PictureBox();
            this.Ven = new System.Windows.Forms.PictureBox();
            this.TELEG = new System.Windows.Forms.PictureBox();
            this.YT = new System.Windows.Forms.PictureBox();
            this.Whats = new System.Windows.Forms.PictureBox();
            this.Hand = new System.Windows.Forms.PictureBox();
            this.picSoporte = new System.Windows.Forms.PictureBox();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.Dropi = new System.Windows.Forms.PictureBox();
            this.God = new System.Windows.Forms.PictureBox();
            this.Twi = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.etiqueta_actualizar = new System.Windows.Forms.Label();
            this.arbolInternet = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pestanya_Beta = new System.Windows.Forms.TabPage();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.COM = new System.Windows.Forms.PictureBox();
            this.I2C = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Face)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TELEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Whats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Hand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dropi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.God)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Twi)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.COM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I2C)).BeginInit();
            this.SuspendLayout();
            // 
            // picBarra
            // 
            this.picBarra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picBarra.BackColor = System.Drawing.Color.Yellow;
            this.picBarra.Location = new System.Drawing.Point(-2, 0);
            this.picBarra.Name = global::Localization.Strings.TitleBarName();
            this.picBarra.Size = new System.Drawing.Size(1012, 37);
            this.picBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBarra.TabIndex = 22;
            this.picBarra.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Yellow;
            this.picLogo.Image = global::Clipboard.ImageResources.handschematic_esquematicos_a_mano_melritix__1_;
            this.picLogo.Location = new System.Drawing.Point(2, 4);
            this.picLogo.Name = global::Localization.Strings.LogoName();
            this.picLogo.Size = new System.Drawing.Size(213, 30);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 23;
            this.picLogo.TabStop = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Yellow;
            this.label7.Font = new System.Drawing.Font(global::Localization.Strings.LabelFontName(), 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(217, 4);
            this.label7.Name = global::Localization.Strings.UserCaptionName();
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = global::Localization.Strings.UserCaptionText();
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Yellow;
            this.label4.Font = new System.Drawing.Font(global::Localization.Strings.LabelFontName(), 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(246, 4);
            this.label4.Name = global::Localization.Strings.UserValueName();
            this.label4.Size = new System.Drawing.Size(166, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = global::Localization.Strings.UserValueText();
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Face
            // 
            this.Face.BackColor = System.Drawing.Color.Yellow;
            this.Face.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Face.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Face.Image = global::Clipboard.ImageResources.facebook;
            this.Face.Location = new System.Drawing.Point(314, 19);
            this.Face.Name = global::Localization.Strings.FacebookName();
            this.Face.Size = new System.Drawing.Size(16, 16);
            this.Face.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Face.TabIndex = 33;
            this.Face.TabStop = false;
            this.Face.Click += new System.EventHandler(this.Face_Click);
            // 
            // Ven
            // 
            this.Ven.BackColor = System.Drawing.Color.Yellow;
            this.Ven.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Ven.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Ven.Image = global::Clipboard.ImageResources.ven;
            this.Ven.Location = new System.Drawing.Point(338, 19);
            this.Ven.Name = global::Localization.Strings.VenName();
            this.Ven.Size = new System.Drawing.Size(16, 16);
            this.Ven.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Ven.TabIndex = 32;
            this.Ven.TabStop = false;
            this.Ven.Click += new System.EventHandler(this.Ven_Click);
            // 
            // TELEG
            // 
            this.TELEG.BackColor = System.Drawing.Color.Yellow;
            this.TELEG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.TELEG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TELEG.Image = global::Clipboard.ImageResources.telegrama;
            this.TELEG.Location = new System.Drawing.Point(290, 19);
            this.TELEG.Name = global::Localization.Strings.TelegramName();
            this.TELEG.Size = new System.Drawing.Size(16, 16);
            this.TELEG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TELEG.TabIndex = 31;
            this.TELEG.TabStop = false;
            this.TELEG.Click += new System.EventHandler(this.TELEG_Click);
            // 
            // YT
            // 
            this.YT.BackColor = System.Drawing.Color.Yellow;
            this.YT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.YT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YT.Image = global::Clipboard.ImageResources.youtube;
            this.YT.Location = new System.Drawing.Point(266, 19);
            this.YT.Name = global::Localization.Strings.YoutubeName();
            this.YT.Size = new System.Drawing.Size(16, 16);
            this.YT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.YT.TabIndex = 30;
            this.YT.TabStop = false;
            this.YT.Click += new System.EventHandler(this.YT_Click);
            // 
            // Whats
            // 
            this.Whats.BackColor = System.Drawing.Color.Yellow;
            this.Whats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Whats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Whats.Image = global::Clipboard.ImageResources.whatsapp;
            this.Whats.Location = new System.Drawing.Point(242, 19);
            this.Whats.Name = global::Localization.Strings.WhatsappName();
            this.Whats.Size = new System.Drawing.Size(16, 16);
            this.Whats.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Whats.TabIndex = 29;
            this.Whats.TabStop = false;
            this.Whats.Click += new System.EventHandler(this.Whats_Click);
            // 
            // Hand
            // 
            this.Hand.BackColor = System.Drawing.Color.Yellow;
            this.Hand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Hand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Hand.Image = global::Clipboard.ImageResources.hand;
            this.Hand.Location = new System.Drawing.Point(219, 19);
            this.Hand.Name = global::Localization.Strings.HandName();
            this.Hand.Size = new System.Drawing.Size(16, 16);
            this.Hand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Hand.TabIndex = 28;
            this.Hand.TabStop = false;
            this.Hand.Click += new System.EventHandler(this.Hand_Click);
            // 
            // picSoporte
            // 
            this.picSoporte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSoporte.BackColor = System.Drawing.Color.Yellow;
            this.picSoporte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picSoporte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoporte.Image = ((System.Drawing.Image)(resources.GetObject(global::Localization.Strings.SupportImageKey())));
            this.picSoporte.Location = new System.Drawing.Point(731, 6);
            this.picSoporte.Margin = new System.Windows.Forms.Padding(15);
            this.picSoporte.Name = global::Localization.Strings.SupportName();
            this.picSoporte.Size = new System.Drawing.Size(29, 27);
            this.picSoporte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSoporte.TabIndex = 172;
            this.picSoporte.TabStop = false;
            this.picSoporte.Click += new System.EventHandler(this.PicSoporte_Click);
            // 
            // pic5
            // 
            this.pic5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic5.BackColor = System.Drawing.Color.Yellow;
            this.pic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic5.Image = global::Clipboard.ImageResources.ImageFive;
            this.pic5.Location = new System.Drawing.Point(770, 6);
            this.pic5.Margin = new System.Windows.Forms.Padding(15);
            this.pic5.Name = global::Localization.Strings.Pic5Name();
            this.pic5.Size = new System.Drawing.Size(29, 27);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 170;
            this.pic5.TabStop = false;
            this.pic5.Click += new System.EventHandler(this.Pic5_Click);
            // 
            // pic6
            // 
            this.pic6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic6.BackColor = System.Drawing.Color.Yellow;
            this.pic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic6.Image = global::Clipboard.ImageResources.ImageSix;
            this.pic6.Location = new System.Drawing.Point(809, 6);
            this.pic6.Margin = new System.Windows.Forms.Padding(15);
            this.pic6.Name = global::Localization.Strings.Pic6Name();
            this.pic6.Size = new System.Drawing.Size(29, 27);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 171;
            this.pic6.TabStop = false;
            this.pic6.Click += new System.EventHandler(this.Pic6_Click);
            // 
            // pic2
            // 
            this.pic2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic2.BackColor = System.Drawing.Color.Yellow;
            this.pic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic2.Image = global::Clipboard.ImageResources.ImageTwo;
            this.pic2.Location = new System.Drawing.Point(850, 6);
            this.pic2.Margin = new System.Windows.Forms.Padding(15);
            this.pic2.Name = global::Localization.Strings.Pic2Name();
            this.pic2.Size = new System.Drawing.Size(29, 27);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 169;
            this.pic2.TabStop = false;
            this.pic2.Click += new System.EventHandler(this.Pic2_Click);
            // 
            // Dropi
            // 
            this.Dropi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Dropi.BackColor = System.Drawing.Color.Yellow;
            this.Dropi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Dropi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Dropi.Image = global::Clipboard.ImageResources.ImageThree;
            this.Dropi.Location = new System.Drawing.Point(891, 6);
            this.Dropi.Margin = new System.Windows.Forms.Padding(15);
            this.Dropi.Name = global::Localization.Strings.Pic3Name();
            this.Dropi.Size = new System.Drawing.Size(29, 27);
            this.Dropi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Dropi.TabIndex = 168;
            this.Dropi.TabStop = false;
            this.Dropi.Click += new System.EventHandler(this.Dropi_Click);
            // 
            // God
            // 
            this.God.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.God.BackColor = System.Drawing.Color.Yellow;
            this.God.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.God.Cursor = System.Windows.Forms.Cursors.Hand;
            this.God.Image = global::Clipboard.ImageResources.ImageOne;
            this.God.Location = new System.Drawing.Point(972, 6);
            this.God.Margin = new System.Windows.Forms.Padding(15);
            this.God.Name = global::Localization.Strings.Pic1Name();
            this.God.Size = new System.Drawing.Size(29, 27);
            this.God.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.God.TabIndex = 158;
            this.God.TabStop = false;
            this.God.Click += new System.EventHandler(this.God_Click);
            // 
            // Twi
            // 
            this.Twi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Twi.BackColor = System.Drawing.Color.Yellow;
            this.Twi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Twi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Twi.Image = global::Clipboard.ImageResources.ImageFour;
            this.Twi.Location = new System.Drawing.Point(932, 6);
            this.Twi.Margin = new System.Windows.Forms.Padding(15);
            this.Twi.Name = global::Localization.Strings.Pic4Name();
            this.Twi.Size = new System.Drawing.Size(29, 27);
            this.Twi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Twi.TabIndex = 159;
            this.Twi.TabStop = false;
            this.Twi.Click += new System.EventHandler(this.Twi_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(483, 544);
            this.label1.Name = global::Localization.Strings.VersionValueName();
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 185;
            this.label1.Text = global::Localization.Strings.VersionValueText();
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(452, 544);
            this.label8.Name = global::Localization.Strings.VersionCaptionName();
            this.label8.Size = new System.Drawing.Size(33, 15);
            this.label8.TabIndex = 184;
            this.label8.Text = global::Localization.Strings.VersionCaptionText();
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font(global::Localization.Strings.LabelFontName(), 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(637, 544);
            this.label11.Name = global::Localization.Strings.UserCaptionName2();
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 182;
            this.label11.Text = global::Localization.Strings.UserCaptionText();
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font(global::Localization.Strings.LabelFontName(), 8.25F, System.Drawing.FontStyle.Bold);
            this.label12.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(666, 544);
            this.label12.Name = global::Localization.Strings.UserValueName2();
            this.label12.Size = new System.Drawing.Size(108, 13);
            this.label12.TabIndex = 181;
            this.label12.Text = global::Localization.Strings.UserValueText();
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(554, 544);
            this.label9.Name = global::Localization.Strings.Label9Name();
            this.label9.Size = new System.Drawing.Size(77, 15);
            this.label9.TabIndex = 180;
            this.label9.Text = global::Localization.Strings.Label9Text();
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(503, 544);
            this.label10.Name = global::Localization.Strings.Label10Name();
            this.label10.Size = new System.Drawing.Size(53, 15);
            this.label10.TabIndex = 179;
            this.label10.Text = global::Localization.Strings.Label10Text();
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etiqueta_actualizar
            // 
            this.etiqueta_actualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.etiqueta_actualizar.AutoSize = true;
            this.etiqueta_actualizar.Location = new System.Drawing.Point(0, 544);
            this.etiqueta_actualizar.Name = global::Localization.Strings.StatusLabelName();
            this.etiqueta_actualizar.Size = new System.Drawing.Size(48, 15);
            this.etiqueta_actualizar.TabIndex = 183;
            this.etiqueta_actualizar.Text = global::Localization.Strings.StatusLabelText();
            // 
            // arbolInternet
            // 
            this.arbolInternet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.arbolInternet.Location = new System.Drawing.Point(0, 63);
            this.arbolInternet.Name = global::Localization.Strings.TreeName();
            this.arbolInternet.Size = new System.Drawing.Size(215, 478);
            this.arbolInternet.TabIndex = 178;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(878, 543);
            this.label5.Name = global::Localization.Strings.Label5Name();
            this.label5.Size = new System.Drawing.Size(53, 15);
            this.label5.TabIndex = 177;
            this.label5.Text = global::Localization.Strings.Label5Text();
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(167, 544);
            this.label3.Name = global::Localization.Strings.Label3Name();
            this.label3.Size = new System.Drawing.Size(110, 15);
            this.label3.TabIndex = 176;
            this.label3.Text = global::Localization.Strings.Label3Text();
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Font = new System.Drawing.Font(global::Localization.Strings.TextBoxFontName(), 9F);
            this.txtBuscar.Location = new System.Drawing.Point(0, 40);
            this.txtBuscar.Name = global::Localization.Strings.SearchBoxName();
            this.txtBuscar.Size = new System.Drawing.Size(160, 21);
            this.txtBuscar.TabIndex = 175;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(156, 39);
            this.btnBuscar.Name = global::Localization.Strings.SearchButtonName();
            this.btnBuscar.Size = new System.Drawing.Size(58, 23);
            this.btnBuscar.TabIndex = 174;
            this.btnBuscar.Text = global::Localization.Strings.SearchText();
            this.btnBuscar.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.pestanya_Beta);
            this.tabControl1.Location = new System.Drawing.Point(217, 40);
            this.tabControl1.Name = global::Localization.Strings.TabControlName();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(795, 501);
            this.tabControl1.TabIndex = 173;
            // 
            // pestanya_Beta
            // 
            this.pestanya_Beta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pestanya_Beta.Location = new System.Drawing.Point(4, 24);
            this.pestanya_Beta.Name = global::Localization.Strings.ManualTabName();
            this.pestanya_Beta.Padding = new System.Windows.Forms.Padding(3);
            this.pestanya_Beta.Size = new System.Drawing.Size(787, 473);
            this.pestanya_Beta.TabIndex = 0;
            this.pestanya_Beta.Text = global::Localization.Strings.ManualTabText();
            this.pestanya_Beta.UseVisualStyleBackColor = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject(global::Localization.Strings.NotifyIconKey())));
            this.notifyIcon1.Text = global::Localization.Strings.NotifyIconText();
            this.notifyIcon1.Visible = true;
            // 
            // COM
            // 
            this.COM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.COM.BackColor = System.Drawing.Color.Yellow;
            this.COM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.COM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.COM.Image = global::Clipboard.ImageResources.COM;
            this.COM.Location = new System.Drawing.Point(692, 6);
            this.COM.Margin = new System.Windows.Forms.Padding(15);
            this.COM.Name = global::Localization.Strings.ComName();
            this.COM.Size = new System.Drawing.Size(29, 27);
            this.COM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.COM.TabIndex = 186;
            this.COM.TabStop = false;
            this.COM.Click += new System.EventHandler(this.COM_Click);
            // 
            // I2C
            // 
            this.I2C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.I2C.BackColor = System.Drawing.Color.Yellow;
            this.I2C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.I2C.Cursor = System.Windows.Forms.Cursors.Hand;
            this.I2C.Image = global::Clipboard.ImageResources.i2c;
            this.I2C.Location = new System.Drawing.Point(653, 6);
            this.I2C.Margin = new System.Windows.Forms.Padding(15);
            this.I2C.Name = global::Localization.Strings.I2cName();
            this.I2C.Size = new System.Drawing.Size(29, 27);
            this.I2C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.I2C.TabIndex = 187;
            this.I2C.TabStop = false;
            this.I2C.Click += new System.EventHandler(this.I2C_Click);
            // 
            // Form7
            // 
            this.AccessibleDescription = global::Localization.Strings.FormAccessibleText();
            this.AccessibleName = global::Localization.Strings.FormAccessibleText();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Controls.Add(this.I2C);
            this.Controls.Add(this.COM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.etiqueta_actualizar);
            this.Controls.Add(this.arbolInternet);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.picSoporte);
            this.Controls.Add(this.pic5);
            this.Controls.Add(this.pic6);
            this.Controls.Add(this.pic2);
            this.Controls.Add(this.Dropi);
            this.Controls.Add(this.God);
            this.Controls.Add(this.Twi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Face);
            this.Controls.Add(this.Ven);
            this.Controls.Add(this.TELEG);
            this.Controls.Add(this.YT);
            this.Controls.Add(this.Whats);
            this.Controls.Add(this.Hand);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picBarra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(global::Localization.Strings.FormIconKey())));
            this.MinimumSize = new System.Drawing.Size(979, 600);
            this.Name = global::Localization.Strings.FormName();
            this.Text = global::Localization.Strings.NotifyText();
            this.Load += new System.EventHandler(this.Form7_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Face)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TELEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Whats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Hand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dropi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.God)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Twi)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.COM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I2C)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picBarra;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox Face;
        private System.Windows.Forms.PictureBox Ven;
        private System.Windows.Forms.PictureBox TELEG;
        private System.Windows.Forms.PictureBox YT;
        private System.Windows.Forms.PictureBox Whats;
        private System.Windows.Forms.PictureBox Hand;
        private System.Windows.Forms.PictureBox picSoporte;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox Dropi;
        private System.Windows.Forms.PictureBox God;
        private System.Windows.Forms.PictureBox Twi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label etiqueta_actualizar;
        private System.Windows.Forms.TreeView arbolInternet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pestanya_Beta;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.PictureBox COM;
        private System.Windows.Forms.PictureBox I2C;
    }
}
