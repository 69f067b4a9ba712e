/*
 * Shows a tree of remote items read from MySQL and opens each item in a closable tab: a PDF
 * viewer, a WebView2 browser, a save dialog or a text box, chosen by the item's extension. The
 * constructor sets the labels and logs access through DataAccess. It then loads the bundled manual
 * into the designer's tab, picks strings by UserSettings.Default.Idioma and starts
 * CargarNavegadorInicio without awaiting it; Form7_Load then fills the tree. A tree click goes
 * through the async void handler to the Task overload, which downloads the node's href before
 * choosing a branch. Ctrl shortcuts reach buttons inside tabs by walking the control tree and
 * clicking buttons matched by their text. Two checked split-view boxes move the contents of two
 * tabs into side-by-side panels until the Close button moves them back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using MySql.Data.MySqlClient;
using PdfiumViewer;
using Clipboard;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public partial class Form7 : Form
    {
        /// <summary>
        /// Set on a title-bar mouse-down and cleared on mouse-up. Only while it is true does
        /// PictureBox_MouseMove move the form.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Screen position of the cursor at mouse-down. Together with formOriginalPos it gives the
        /// offset applied on each move.
        /// </summary>
        private Point mouseDownPos;
        private Point formOriginalPos;
        /// <summary>
        /// Holds the last text copied from a viewer's selection by a Search action, which is then
        /// passed to TextSearch.
        /// </summary>
        private string busqueda = Strings.EmptyText();
        private string actualización = Strings.UpdateLink1();
        private string soporteEnlace = Strings.SupportLink1();
        /// <summary>
        /// Appended after the percentage in Web_client_DownloadProgressChanged. Each language
        /// branch in the constructor replaces this default.
        /// </summary>
        private string descargar = Strings.ProgressSuffix0();
        /// <summary>
        /// Title of the balloon tip in Form7_Load. Only branches two to seven replace it, so the
        /// first language and unmatched codes keep the ProductTitle0 default.
        /// </summary>
        private string titProduct = Strings.ProductTitle0();
        private bool soporte;
        private DiccionarioHS diccionarioHS;
        /// <summary>
        /// Browser for the start page. CargarNavegadorInicio creates it, and Form7_Load sets its
        /// Source.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 navegadorInicio;

        /// <summary>
        /// Runs in this order: designer controls, title and phone labels, session removal and
        /// access log, tree and drag handlers, the bundled manual with its help button, language
        /// strings, and finally the start-page browser. A missing manual shows an error and calls
        /// Application.Exit. That call does not leave the constructor, so the remaining steps still
        /// run.
        /// </summary>
        public Form7()
        {
            InitializeComponent();
            this.PerformClickOnHSButton(this);
            // The title is a plain concatenation. Any spacing between app name, default text,
            // version number and user name must come from those strings.
            this.Text = Strings.AppName() + AppText.DefaultText + Strings.VersionNumber() + AppSettings.UserName;
            // The phone number is written into two labels: label4 in the top bar and label12 in
            // the bottom row.
            label4.Text = AppSettings.Phone;
            label12.Text = AppSettings.Phone;
            // Asks for confirmation before a user-initiated close. See Form_FormClosing.
            this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
            etiqueta_actualizar.Text = AppText.DefaultText;
            string versiónstr = AppSettings.UserRole.ToString();
            label1.Text = versiónstr;
            // Both calls are made while the form is being constructed. The session for
            // AppSettings.Address is removed first, then an access is logged for
            // AppSettings.UserName.
            DataAccess accesoDatos = new DataAccess();
            accesoDatos.RemoveSession(AppSettings.Address);
            accesoDatos.LogAccess(AppSettings.UserName);
            PictureBox fondo = new PictureBox
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                BackgroundImageLayout = ImageLayout.Center,
            };
            fondo.BringToFront();
            // This binds the async void (object, args) overload. The Task overload with one
            // parameter does not match the event's delegate.
            arbolInternet.NodeMouseClick += ArbolInternet_NodeMouseClick;
            // These are the defaults. The first language branch writes the same values again, and
            // the third branch keeps this label5 text.
            label3.Text = Strings.UserLabelPrefix1() + AppSettings.UserName;
            label5.Text = Strings.LastUpdateText1();
            // Without KeyPreview, Form_KeyDown would not see Ctrl+P, Ctrl+C or Ctrl+B while a
            // viewer or browser has focus.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(Form_KeyDown);
            // picBarra is the title bar. Its three mouse events together move the form while the
            // button is held.
            picBarra.MouseDown += new MouseEventHandler(PictureBox_MouseDown);
            picBarra.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
            picBarra.MouseUp += new MouseEventHandler(PictureBox_MouseUp);
            // Owner drawing makes tabControl1_DrawItem paint every header, including the close
            // icon that TabControl1_MouseClick hit-tests.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            tabControl1.MouseClick += new MouseEventHandler(TabControl1_MouseClick);
            SumatraPDF.SumatraPDFControl pdfViewer = new SumatraPDF.SumatraPDFControl();
            // The manual is looked up in the application's base directory, not in the current
            // working directory.
            string ruta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Strings.ManualFileName());
            if (System.IO.File.Exists(ruta))
            {
                pdfViewer.LoadFile(ruta, 1, false);
            }else
            {
                MessageBox.Show(Strings.MissingManualMessage(), Strings.AttentionTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit returns to this method. The viewer is then set up and added
                // with no file loaded.
                Application.Exit();
            }
            pdfViewer.Dock = DockStyle.Fill;
            // The manual viewer gets no context menu and no key accelerators. The help button
            // below sets accelerators off again when clicked.
            pdfViewer.ContextMenuStrip = null;
            pdfViewer.KeyAccelerators = false;
            // TabPages is indexed by Name here. The designer gives pestanya_Beta this name, so the
            // manual shares that tab with navegadorInicio and with the panel from Form7_Load.
            tabControl1.TabPages[Strings.ManualTabName()].Controls.Add(pdfViewer);
            // PerformClickOnHSButton and Ctrl+P find this button only by its HelpModeText caption.
            // A different caption would leave it out of those clicks.
            Button btnHS = new Button();
            btnHS.Text = Strings.HelpModeText();
            btnHS.Width = 50;
            btnHS.Height = 27;
            btnHS.FlatStyle = FlatStyle.Flat;
            btnHS.FlatAppearance.BorderSize = 0;
            btnHS.BackColor = Color.White;
            btnHS.Click += (s, ev) =>
            {
                pdfViewer.KeyAccelerators = false;
            };
            tabControl1.TabPages[Strings.ManualTabName()].Controls.Add(btnHS);
            // Brings the button above the docked viewer, which would otherwise cover it.
            btnHS.BringToFront();
            string IdiomaActual = UserSettings.Default.Idioma;
            // The saved code is compared with seven codes in order, and the first match wins. With
            // no match, the field defaults and designer texts stay. Branch three keeps label5
            // unchanged, and branch one keeps label10 and titProduct unchanged.
            if (IdiomaActual == Strings.LanguageCode1())
            {
                label3.Text = Strings.UserLabelPrefix1() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText1();
                actualización = Strings.UpdateLink1();
                soporteEnlace = Strings.SupportLink1();
                descargar = Strings.ProgressSuffix1();
            }
            else if (IdiomaActual == Strings.LanguageCode2())
            {
                label3.Text = Strings.UserLabelPrefix2() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText2();
                actualización = Strings.UpdateLink2();
                soporteEnlace = Strings.SupportLink2();
                descargar = Strings.ProgressSuffix2();
                label10.Text = Strings.OpenLabel2();
                titProduct = Strings.ProductTitle2();
            }
            else if (IdiomaActual == Strings.LanguageCode3())
            {
                label3.Text = Strings.UserLabelPrefix3() + AppSettings.UserName;
                actualización = Strings.UpdateLink3();
                soporteEnlace = Strings.SupportLink3();
                descargar = Strings.ProgressSuffix3();
                label10.Text = Strings.OpenLabel3();
                titProduct = Strings.ProductTitle3();
            }
            else if (IdiomaActual == Strings.LanguageCode4())
            {
                label3.Text = Strings.UserLabelPrefix4() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText4();
                actualización = Strings.UpdateLink4();
                soporteEnlace = Strings.SupportLink4();
                descargar = Strings.ProgressSuffix4();
                label10.Text = Strings.OpenLabel4();
                titProduct = Strings.ProductTitle4();
            }
            else if (IdiomaActual == Strings.LanguageCode5())
            {
                label3.Text = Strings.UserLabelPrefix5() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText5();
                actualización = Strings.UpdateLink5();
                soporteEnlace = Strings.SupportLink5();
                descargar = Strings.ProgressSuffix5();
                label10.Text = Strings.OpenLabel5();
                titProduct = Strings.ProductTitle5();
            }
            else if (IdiomaActual == Strings.LanguageCode6())
            {
                label3.Text = Strings.UserLabelPrefix6() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText6();
                actualización = Strings.UpdateLink6();
                soporteEnlace = Strings.SupportLink6();
                descargar = Strings.ProgressSuffix6();
                label10.Text = Strings.OpenLabel6();
                titProduct = Strings.ProductTitle6();
            }
            else if (IdiomaActual == Strings.LanguageCode7())
            {
                label3.Text = Strings.UserLabelPrefix7() + AppSettings.UserName;
                label5.Text = Strings.LastUpdateText7();
                actualización = Strings.UpdateLink7();
                soporteEnlace = Strings.SupportLink7();
                descargar = Strings.ProgressSuffix7();
                label10.Text = Strings.OpenLabel7();
                titProduct = Strings.ProductTitle7();
            }
            // Not awaited, so the constructor returns before the WebView2 runtime is ready.
            // Form7_Load may therefore run before navegadorInicio is on its tab.
            CargarNavegadorInicio();
        }
        /// <summary>
        /// Records the cursor and the form position at the same moment, so each move is measured
        /// from the start point rather than added up event by event.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            mouseDownPos = Cursor.Position;
            formOriginalPos = this.Location;
        }

        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Example: mouse down at (500,300) with the form at (100,50). A cursor at
                // (520,310) gives a diff of (20,10), and the form moves to (120,60).
                Point diff = Point.Subtract(Cursor.Position, new Size(mouseDownPos));
                this.Location = Point.Add(formOriginalPos, new Size(diff));
            }
        }

        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }
        private void TabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Checks every header in order. Only the first one whose close icon contains the click
            // is closed.
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                Rectangle tabRect = tabControl1.GetTabRect(i);
                tabRect.Inflate(-2, -2);
                Size closeImageSize = new Size(13, 13);
                // The hit box is the 13×13 icon that tabControl1_DrawItem draws. Both are
                // right-aligned in the header rectangle shrunk by 2 px and centred vertically.
                // Example: a header spanning x 0–100 shrinks to 2–98, and the icon covers 85–98.
                Rectangle imageRect = new Rectangle(tabRect.Right - closeImageSize.Width, tabRect.Top + (tabRect.Height - closeImageSize.Height) / 2, closeImageSize.Width, closeImageSize.Height);
                if (imageRect.Contains(e.Location))
                {
                    // The page is taken before RemoveAt. Disposing it also disposes the viewer,
                    // browser or panel it holds.
                    TabPage cerrada = tabControl1.TabPages[i];
                    tabControl1.TabPages.RemoveAt(i);                  
                    cerrada.Dispose();
                    // Stops after one removal, because RemoveAt shifts the indexes of the later
                    // pages.
                    break;
                }
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close asks the question. Closes caused by Application.Exit or by Windows
            // shutting down go through with no prompt.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult result = MessageBox.Show(Strings.CloseProgramMessage(), Strings.CloseProgramTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Yes hides this form and shows a new Form1. Cancel stays false, so this
                    // form's close still goes ahead.
                    this.Hide();
                    Form1 Form1 = new Form1();
                    Form1.Show();
                }
                else
                {
                    // No cancels the close and leaves the form as it was.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// This is async void, so the constructor does not wait for it. navegadorInicio is set
        /// before the await, so later code sees it, but navegadorInicio joins pestanya_Beta only
        /// once CoreWebView2 is ready. An exception from the await is not handled in this method.
        /// </summary>
        private async void CargarNavegadorInicio()
        {
            navegadorInicio = new Microsoft.Web.WebView2.WinForms.WebView2();
            navegadorInicio.Dock = DockStyle.Fill;
            await navegadorInicio.EnsureCoreWebView2Async();
            pestanya_Beta.Controls.Add(navegadorInicio);
            navegadorInicio.BringToFront();
        }
        /// <summary>
        /// Opens the item behind a tree node. It downloads the node's href, then chooses by the
        /// name's extension. PDF and ExtPdfFile items get a viewer tab, web and search items a
        /// WebView2 tab, archives and binaries a save dialog, and unrecognised names a text tab. The
        /// parent's text is part of the tab title; a top-level node adds none.
        /// </summary>
        private async Task ArbolInternet_NodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // Tag holds the href string set in Form7_Load. A tag that is not a string skips the
            // whole method, including the status reset.
            if (e.Node.Tag is string url)
            {
                string name = e.Node.Text;
                // A top-level node has no parent, so this is null. Concatenation treats null as
                // empty, so that title starts with the separator string.
                string carpeta = e.Node.Parent?.Text;
                // The title is both the tab caption and the key for finding an already open copy
                // of the same item.
                string titulo = carpeta + Strings.PathSeparator() + name + Strings.DownloadedSuffix();
                // The using disposes the client only after the chosen branch finishes, including
                // branches that await WebView2 start-up.
                using (WebClient web_client = new WebClient())
                {
                    // Progress goes to etiqueta_actualizar as it arrives. See
                    // Web_client_DownloadProgressChanged.
                    web_client.DownloadProgressChanged += Web_client_DownloadProgressChanged;
                    try
                    {
                        // A tab with the same title is selected instead of downloading again. That
                        // return skips the one-second delay and the status reset at the end.
                        foreach (TabPage tabPage in tabControl1.TabPages)
                        {
                            if (tabPage.Text == titulo)
                            {
                                web_client.CancelAsync();
                                tabControl1.SelectedTab = tabPage;
                                return;
                            }
                        }

                        // The whole response is loaded into memory before the extension is
                        // checked. A network or address error goes to the catch below.
                        byte[] datos = await web_client.DownloadDataTaskAsync(new Uri(url));
                        TabPage pestaña = new TabPage();
                        pestaña.Text = titulo;
                        // Split view finds tabs through this Name, so each tab gets its own.
                        pestaña.Name = Strings.TabNamePrefix() + Guid.NewGuid();

                        // The viewer, its menu, buttons and check box are built for every item.
                        // The PDF branch adds all of them to the tab; the ExtPdfFile branch adds
                        // only vistaH.
                        SumatraPDF.SumatraPDFControl pdfViewer = new SumatraPDF.SumatraPDFControl();
                        pdfViewer.Dock = DockStyle.Fill;
                        pdfViewer.ContextMenuStrip = null;
                        pdfViewer.KeyAccelerators = false;
                        pdfViewer.PreviewKeyDown += new PreviewKeyDownEventHandler(pdfViewer_PreviewKeyDown);
                        pdfViewer.ContextMenuStrip = new ContextMenuStrip();

                        ContextMenuStrip menuContextual = new ContextMenuStrip();
                        ToolStripMenuItem copiarItem = new ToolStripMenuItem(Strings.CopyText());
                        ToolStripMenuItem buscarItem = new ToolStripMenuItem(Strings.SearchText());

                        copiarItem.Click += (s, ev) =>
                        {
                            pdfViewer.CopySelection();
                        };

                        // Search copies the viewer's selection, reads it back from the clipboard
                        // and searches for it, so whatever was on the clipboard is replaced.
                        buscarItem.Click += (s, ev) =>
                        {
                            pdfViewer.CopySelection();
                            busqueda = System.Windows.Forms.Clipboard.GetText();
                            pdfViewer.TextSearch(busqueda, false);
                        };
                        menuContextual.Items.Add(copiarItem);
                        menuContextual.Items.Add(buscarItem);
                        pdfViewer.ContextMenuStrip = menuContextual;
                        pdfViewer.PreviewKeyDown += new PreviewKeyDownEventHandler(pdfViewer_PreviewKeyDown);

                        // Found by its HelpModeText caption in the loop below and by
                        // PerformClickOnHSButton. A click turns this viewer's key accelerators
                        // off.
                        Button botonHS = new Button();
                        botonHS.Text = Strings.HelpModeText();
                        botonHS.FlatStyle = FlatStyle.Flat;
                        botonHS.FlatAppearance.BorderSize = 0;
                        botonHS.BackColor = Color.White;
                        botonHS.Width = 50;
                        botonHS.Height = 25;
                        botonHS.Click += (s, ev) =>
                        {
                            pdfViewer.KeyAccelerators = false;
                        };

                        Button botonCopiar = new Button();
                        botonCopiar.Text = Strings.CopyButtonText();
                        // Ctrl+C reaches this button through CopySelect, which matches its Text,
                        // not its Name. The Name ends with the page count before this tab is
                        // added: with three tabs open, the suffix is 3.
                        botonCopiar.Name = Strings.CopyButtonText() + tabControl1.TabPages.Count;
                        botonCopiar.FlatStyle = FlatStyle.Flat;
                        botonCopiar.FlatAppearance.BorderSize = 0;
                        botonCopiar.BackColor = Color.White;
                        botonCopiar.Width = 50;
                        botonCopiar.Height = 25;
                        botonCopiar.Click += (s, ev) =>
                        {
                            pdfViewer.CopySelection();
                        };

                        // Ctrl+B reaches this button through BusquedaRecursiva by its
                        // SearchInAppText caption. Its click does the same as the Search menu
                        // item.
                        Button botonBuscarHandSchem = new Button();
                        botonBuscarHandSchem.Text = Strings.SearchInAppText();
                        botonBuscarHandSchem.Name = Strings.SearchInAppText();
                        botonBuscarHandSchem.FlatStyle = FlatStyle.Flat;
                        botonBuscarHandSchem.FlatAppearance.BorderSize = 0;
                        botonBuscarHandSchem.BackColor = Color.White;
                        botonBuscarHandSchem.Width = 50;
                        botonBuscarHandSchem.Height = 25;
                        botonBuscarHandSchem.Click += (s, ev) =>
                        {
                            pdfViewer.CopySelection();
                            busqueda = System.Windows.Forms.Clipboard.GetText();
                            pdfViewer.TextSearch(busqueda, false);
                        };

                        // checkBoxH_CheckedChanged counts checked boxes across all tabs. The Name
                        // suffix is taken from the page count the same way as for botonCopiar.
                        CheckBox vistaH = new CheckBox();
                        vistaH.Text = Strings.SplitViewText();
                        vistaH.Name = Strings.SplitCheckPrefix() + tabControl1.TabPages.Count;
                        vistaH.BackColor = Color.White;
                        vistaH.CheckedChanged += checkBoxH_CheckedChanged;

                        // Wheel turns change Zoom in steps of 35, and a left click turns key
                        // accelerators off. See the handlers in the NavegadorWeb region.
                        pdfViewer.MouseWheel += new MouseEventHandler(pdfViewer_MouseWheel);
                        pdfViewer.MouseClick += new MouseEventHandler(pdfViewer_MouseClick);

                        // DocumentosPDF
                        string extension = Path.GetExtension(name).ToLower();
                        if (extension == Strings.ExtPdf())
                        {
                            pdfViewer.Invalidate();
                            // Obtener la ruta temporal del sistema
                            string rutaTemporal = Path.GetTempPath();

                            // Crear una subcarpeta en la ruta temporal con un nombre único
                            Guid guid = Guid.NewGuid();
                            string carpetaTemporal = Path.Combine(rutaTemporal, guid.ToString());
                            Directory.CreateDirectory(carpetaTemporal);

                            // Generar un nombre de archivo único para el documento PDF
                            guid = Guid.NewGuid();
                            // A GUID's 16 bytes encode to 24 Base64 characters. The two Replace
                            // calls swap the padding and slash strings for the separator string
                            // before the PDF extension is added.
                            string nombreArchivo = Convert.ToBase64String(guid.ToByteArray()).Replace(Strings.Base64Padding(), Strings.PathSeparator()).Replace(Strings.Base64Slash(), Strings.PathSeparator()) + Strings.ExtPdf();
                            string rutaArchivo = Path.Combine(carpetaTemporal, nombreArchivo);
                            File.WriteAllBytes(rutaArchivo, datos);
                            pdfViewer.Dock = DockStyle.Fill;
                            pdfViewer.LoadFile(rutaArchivo, 1, false);
                            pestaña.Controls.Add(pdfViewer);
                            pestaña.Controls.Add(botonHS);
                            pestaña.Controls.Add(botonCopiar);
                            pestaña.Controls.Add(botonBuscarHandSchem);
                            pestaña.Controls.Add(vistaH);
                            botonHS.BringToFront();
                            botonCopiar.BringToFront();
                            botonBuscarHandSchem.BringToFront();
                            vistaH.BringToFront();
                            // The box is placed 240 pixels left of the form's right edge, minus
                            // its own width. With the default 104-pixel CheckBox on a
                            // 1024-pixel-wide form, x is 680.
                            vistaH.Location = new Point(this.Width - vistaH.Width - 240, 0);
                            // Clicks this tab's help button before the tab is added, which turns
                            // key accelerators off for the new viewer.
                            foreach (Control control in pestaña.Controls)
                            {
                                if (control is Button btn)
                                {
                                    if (btn.Text == Strings.HelpModeText())
                                    {
                                        btn.PerformClick();
                                    }
                                }
                            }
                            // Then clicks every help button in the form, so the manual and the
                            // other open PDF tabs also get accelerators turned off.
                            this.PerformClickOnHSButton(this);
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        else if (extension == Strings.ExtDxf())
                        {
                            // A DXF item gets a tab with only its title; the downloaded bytes are
                            // not shown.
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        // WebPaginas
                        else if (extension == Strings.ExtWeb())
                        {
                            web_client.CancelAsync();
                            WebView2 navegador = new Microsoft.Web.WebView2.WinForms.WebView2();
                            navegador.Dock = DockStyle.Fill;
                            // CoreWebView2 is null until this await finishes, so the handlers and
                            // settings below must come after it.
                            await navegador.EnsureCoreWebView2Async();

                            pestaña.Controls.Add(navegador);
                            // Setting Handled suppresses the browser's right-click menu on every
                            // page in this tab.
                            navegador.CoreWebView2.ContextMenuRequested += (s, ev) =>
                            {
                                ev.Handled = true;
                            };
                            // DesactivarDevTool
                            navegador.CoreWebView2.Settings.AreDevToolsEnabled = false;
                            // The script runs on each page once its DOM has loaded, the first included.
                            navegador.CoreWebView2.DOMContentLoaded += (s, ev) =>
                            {
                                navegador.CoreWebView2.ExecuteScriptAsync(Strings.PageScript());
                            };
                            navegador.Source = new Uri(url);
                            navegador.BringToFront();
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        else if (extension == Strings.ExtSearch())
                        {
                            web_client.CancelAsync();
                            WebView2 navegador = new Microsoft.Web.WebView2.WinForms.WebView2();
                            navegador.Dock = DockStyle.Fill;
                            await navegador.EnsureCoreWebView2Async();
                            // The href is used as search text, not as an address. For example, "a
                            // b&c" is escaped to "a%20b%26c" and appended after the domain and
                            // query strings.
                            string encodedUrl = Uri.EscapeDataString(url);
                            string urlBusqueda = Strings.SearchDomain() + Strings.SearchQuery() + encodedUrl;
                            navegador.CoreWebView2.ContextMenuRequested += (s, ev) =>
                            {
                                ev.Handled = true;
                            };
                            // DesactivarDevTool
                            navegador.CoreWebView2.Settings.AreDevToolsEnabled = false;
                            navegador.CoreWebView2.DOMContentLoaded += (s, ev) =>
                            {
                                navegador.CoreWebView2.ExecuteScriptAsync(Strings.PageScript());
                            };
                            navegador.Source = new Uri(urlBusqueda);

                            // Unlike the web branch, the browser is added to the tab after Source
                            // is set. The DOMContentLoaded handler is attached before navigation,
                            // either way.
                            pestaña.Controls.Add(navegador);
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        else if (extension == Strings.ExtRar())
                        {
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = Strings.RarFilter();
                            saveFileDialog.Title = Strings.RarSaveTitle();
                            // The suggested file name is the full tab title, including the parent
                            // text and suffix. The file is written only when the dialog returns
                            // OK.
                            saveFileDialog.FileName = titulo;
                            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != Strings.EmptyText())
                            {
                                File.WriteAllBytes(saveFileDialog.FileName, datos);
                            }
                        }
                        else if (extension == Strings.ExtBin())
                        {
                            // Same steps as the RAR branch, with the binary filter and title.
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = Strings.BinFilter();
                            saveFileDialog.Title = Strings.BinSaveTitle();
                            saveFileDialog.FileName = titulo;
                            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != Strings.EmptyText())
                            {
                                File.WriteAllBytes(saveFileDialog.FileName, datos);
                            }
                        }
                        else if (extension == Strings.ExtFirmware() || extension == Strings.ExtDocs())
                        {
                        }
                        else if (extension == Strings.ExtTxt())
                        {
                            // Only an empty download does something here: it shows
                            // NoDocumentMessage. This branch never adds a tab.
                            MemoryStream fileStream = new MemoryStream(datos);

                            if (fileStream.Length > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show(Strings.NoDocumentMessage());
                            }

                        }
                        // ResultadosBusqueda
                        else if (extension == Strings.ExtHand())
                        {
                            // Same steps as the ExtSearch branch: the href becomes escaped search
                            // text for SearchDomain.
                            web_client.CancelAsync();
                            WebView2 navegador = new Microsoft.Web.WebView2.WinForms.WebView2();
                            navegador.Dock = DockStyle.Fill;
                            await navegador.EnsureCoreWebView2Async();
                            string encodedUrl = Uri.EscapeDataString(url);
                            string urlBusqueda = Strings.SearchDomain() + Strings.SearchQuery() + encodedUrl;
                            navegador.CoreWebView2.ContextMenuRequested += (s, ev) =>
                            {
                                ev.Handled = true;
                            };
                            // DesactivarDevTool
                            navegador.CoreWebView2.Settings.AreDevToolsEnabled = false;
                            navegador.CoreWebView2.DOMContentLoaded += (s, ev) =>
                            {
                                navegador.CoreWebView2.ExecuteScriptAsync(Strings.PageScript());
                            };
                            navegador.Source = new Uri(urlBusqueda);

                            pestaña.Controls.Add(navegador);
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        else if (extension == Strings.ExtPdfFile())
                        {
                            // This branch renders with PdfiumViewer straight from a MemoryStream,
                            // so no temp file is written.
                            PdfViewer pdfiumViewer = new PdfViewer();
                            PdfRenderer pdfRenderer = new PdfRenderer();
                            pdfRenderer.Dock = DockStyle.Fill;
                            MemoryStream memoryStream = new MemoryStream(datos);

                            // Cargar el documento PDF desde el MemoryStream
                            pdfRenderer.Load(PdfDocument.Load(memoryStream));
                            MenuStrip menuStrip = new MenuStrip();

                            // Crear un elemento de menú de copiar
                            ToolStripMenuItem zoomInItem = new ToolStripMenuItem(Strings.CopyMenuText());

                            // Crear un elemento de menú de buscar
                            ToolStripMenuItem zoomOutItem = new ToolStripMenuItem(Strings.SearchMenuText());
                            ToolStripMenuItem helpItem = new ToolStripMenuItem(Strings.HelpMenuText());
                            // Whatever their captions, the first two items send ZoomInKeys and
                            // ZoomOutKeys through SendKeys, which go to the focused control.
                            zoomInItem.Click += (s, ev) =>
                            {
                                System.Windows.Forms.SendKeys.Send(Strings.ZoomInKeys());
                            };
                            zoomOutItem.Click += (s, ev) =>
                            {
                                System.Windows.Forms.SendKeys.Send(Strings.ZoomOutKeys());
                            };
                            menuStrip.Items.Add(zoomInItem);
                            menuStrip.Items.Add(zoomOutItem);
                            menuStrip.Items.Add(helpItem);

                            pestaña.Controls.Add(pdfRenderer);
                            pestaña.Controls.Add(menuStrip);
                            // WinForms passes HandledMouseEventArgs for wheel events. Setting
                            // Handled stops the default scroll, and the sign of Delta picks zoom
                            // in or zoom out; a zero delta does nothing.
                            pdfRenderer.MouseWheel += (s, ev) =>
                            {
                                ((HandledMouseEventArgs)ev).Handled = true;
                                if (ev.Delta > 0)
                                {
                                    System.Windows.Forms.SendKeys.Send(Strings.ZoomInKeys());
                                }
                                else if (ev.Delta < 0)
                                {
                                    System.Windows.Forms.SendKeys.Send(Strings.ZoomOutKeys());
                                }
                            };
                            // vistaH is added here as well, so these tabs can take part in split
                            // view.
                            pestaña.Controls.Add(vistaH);
                            vistaH.BringToFront();
                            vistaH.Location = new Point(this.Width - vistaH.Width - 240, 0);
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }
                        else
                        {
                            // Any other extension gets a read-only notice in a RichTextBox instead
                            // of the file's content.
                            RichTextBox richtextbox = new RichTextBox();
                            richtextbox.Dock = DockStyle.Fill;
                            richtextbox.Text = Strings.InvalidFileText();
                            pestaña.Controls.Add(richtextbox);
                            tabControl1.TabPages.Add(pestaña);
                            tabControl1.SelectedTab = pestaña;
                        }

                        // Shown only when the branch finishes without an exception. Setting
                        // pestaña to null clears only the local variable.
                        etiqueta_actualizar.Text = Strings.DoneText();
                        pestaña = null;
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the download or from a branch, such as a bad PDF, shows
                        // its message. Tabs added before the error stay open.
                        etiqueta_actualizar.Text = Strings.ErrorText();
                        MessageBox.Show(ex.Message);
                    }
                }
                url = null;
                name = null;
                titulo = null;
                // After one second, the status label returns to the default text, whether or not
                // there was an error.
                await Task.Delay(1000);
                etiqueta_actualizar.Text = AppText.DefaultText;
            }
        }
        private async void ArbolInternet_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes with a null or empty href, which Form7_Load gives the folder icon, do not
            // start a download.
            if (e.Node.Tag != null && !string.IsNullOrEmpty(e.Node.Tag.ToString()))
            {
                await ArbolInternet_NodeMouseClick(e);
            }
        }
        void Web_client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Example: at 45 percent, the label shows 45, then the ProgressText string, then
            // descargar.
            etiqueta_actualizar.Text = (e.ProgressPercentage) + Strings.ProgressText() + descargar;
        }
        /// <summary>
        /// Draws each header: a 13×13 copy of the system error icon at the right, then the title
        /// left-aligned over the same shrunken rectangle. Both bitmaps are created and disposed on
        /// every paint. Any exception shows a message box from inside the paint event.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabPage tabPage = tabControl1.TabPages[e.Index];
                Rectangle tabRect = tabControl1.GetTabRect(e.Index);
                tabRect.Inflate(-2, -2);
                Bitmap closeImage = SystemIcons.Error.ToBitmap();
                int newWidth = 13;
                int newHeight = 13;

                // Redimensionar la imagen manualmente
                using (Bitmap resizedImage = new Bitmap(newWidth, newHeight))
                {
                    using (Graphics gfx = Graphics.FromImage(resizedImage))
                    {
                        gfx.DrawImage(closeImage, new Rectangle(0, 0, newWidth, newHeight));
                    }
                    closeImage.Dispose();
                    // Same placement formula as the hit box in TabControl1_MouseClick. Changing
                    // one without the other moves the click target away from the icon.
                    e.Graphics.DrawImage(resizedImage, tabRect.Right - resizedImage.Width, tabRect.Top + (tabRect.Height - resizedImage.Height) / 2);
                }

                TextRenderer.DrawText(e.Graphics, tabPage.Text, tabPage.Font, tabRect, tabPage.ForeColor, TextFormatFlags.Left);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks the control tree depth first and clicks every button captioned CopyButtonText.
        /// Ctrl+C therefore copies from every open PDF tab in turn, not only the selected one. A
        /// matched button's own children are not walked.
        /// </summary>
        public void CopySelect(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is Button button && button.Text == Strings.CopyButtonText())
                {
                    button.PerformClick();
                }
                else
                {
                    CopySelect(childControl);
                }
            }
        }
        void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Clicks all help buttons, then prints an empty PrintDocument. Print is called without
            // showing the dialog, and the PrintPage handler sets Cancel, so no page is produced.
            if (e.Control && e.KeyCode == Keys.P)
            {
                PerformClickOnHSButton(this);
                e.Handled = true;
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                pd.PrintPage += (sender1, args) =>
                {
                    args.Cancel = true;
                };
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = pd;
                printDialog.Document.Print();
            }else if(e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C goes through CopySelect. The key is not marked handled, so the focused
                // control still receives it.
                CopySelect(this);
            }else if (e.Control && e.KeyCode == Keys.B)
            {
                // Ctrl+B clicks every SearchInAppText button. Each one copies and searches its own
                // viewer's selection.
                BusquedaRecursiva(this);
            }
        }
        /// <summary>
        /// Recursive like CopySelect, but it matches HelpModeText. It is called from the
        /// constructor, from the PDF branch and from Ctrl+P.
        /// </summary>
        public void PerformClickOnHSButton(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is Button btn)
                {
                    if (btn.Text == Strings.HelpModeText())
                    {
                        btn.PerformClick();
                    }
                }
                else
                {
                    PerformClickOnHSButton(childControl);
                }
            }
        }

        /// <summary>
        /// Depth-first walk that clicks each button captioned SearchInAppText. A matched button's
        /// children are not searched.
        /// </summary>
        public void BusquedaRecursiva(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is Button button && button.Text == Strings.SearchInAppText())
                {
                    button.PerformClick(); // Ejecutar clic en el botón
                }
                else
                {
                    BusquedaRecursiva(childControl);
                }
            }
        }

        private void pdfViewer_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                // Makes the viewer receive Ctrl as an input key instead of leaving it to the
                // form's dialog-key processing.
                e.IsInputKey = true; // Marcar como tecla de entrada
            }
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            try
            {
                // navegadorInicio was assigned before the first await in CargarNavegadorInicio, so it
                // exists here. Its CoreWebView2 may still be initialising, and navegadorInicio may not
                // be on the tab yet.
                navegadorInicio.Source = new Uri(Strings.HomePageUrl());
                // This scrolling panel with a stretched image goes on the same tab as the manual
                // and navegadorInicio.
                Panel contenedorPanel = new Panel();
                contenedorPanel.Dock = DockStyle.Fill;
                contenedorPanel.AutoScroll = true;
                PictureBox handschematicpng = new PictureBox();
                handschematicpng.Dock = DockStyle.Fill;
                handschematicpng.Image = ImageResources.HandSchematic_Tools1;
                handschematicpng.SizeMode = PictureBoxSizeMode.StretchImage;
                contenedorPanel.Controls.Add(handschematicpng);
                pestanya_Beta.Controls.Add(contenedorPanel);

                notifyIcon1.Text = Strings.NotifyText();
                // Balloon shown for a 2000 ms timeout, titled with the language-dependent
                // titProduct.
                notifyIcon1.ShowBalloonTip(2000, titProduct, Strings.NotifyContent(), ToolTipIcon.Info);
                ImageList imageList = new ImageList();
                // Images are keyed by the extension strings, so a node's ImageKey can be set
                // directly to its extension. Several keys share the folder image.
                imageList.Images.Add(Strings.FolderKey(), ImageResources.carpeta);
                imageList.Images.Add(Strings.ExtPdf(), ImageResources.pdf_filetype);
                imageList.Images.Add(Strings.ExtHand(), ImageResources.hand);
                imageList.Images.Add(Strings.ExtDxf(), ImageResources.DXF);
                imageList.Images.Add(Strings.ExtRar(), ImageResources.rar);
                imageList.Images.Add(Strings.ExtBin(), ImageResources.bios);
                imageList.Images.Add(Strings.ExtTxt(), ImageResources.carpeta);
                imageList.Images.Add(Strings.ExtFirmware(), ImageResources.carpeta);
                imageList.Images.Add(Strings.ExtDocs(), ImageResources.carpeta);
                imageList.Images.Add(Strings.ExtWeb(), ImageResources.altium_logo);
                arbolInternet.ImageList = imageList;
                using MySqlConnection connection = ConnectionFactory.CreateConnection();
                connection.Open();
                // The rows must have the four columns named below. Each row becomes one node, with
                // its href kept in Tag.
                MySqlCommand command = new MySqlCommand(Strings.TreeQuery(), connection);
                using MySqlDataReader reader = command.ExecuteReader();
                // Nodes are keyed by display name, and parents are looked up by the parent-id
                // column. That column therefore has to hold the parent's display name. With
                // repeated names, the last node read wins.
                Dictionary<string, TreeNode> nodeMap = new Dictionary<string, TreeNode>();
                // Children are attached only after all rows are read, so a parent that comes after
                // its child in the result is still found.
                List<Tuple<string, TreeNode>> nodesWithParentId = new List<Tuple<string, TreeNode>>();
                while (reader.Read())
                {

                    string nombre_a_mostrar = reader[Strings.ColumnName()].ToString();
                    string href_a_buscar = reader[Strings.ColumnHref()].ToString();
                    string id_parent = reader[Strings.ColumnParentId()].ToString();
                    string ultimo = reader[Strings.ColumnLast()].ToString();
                    TreeNode node = new TreeNode(nombre_a_mostrar);
                    node.Tag = href_a_buscar;
                    // Not lowered, unlike in the click handler, so an extension in a different
                    // case gets no icon here.
                    string fileExtension = Path.GetExtension(node.Text);
                    if (fileExtension == Strings.ExtPdf() || fileExtension == Strings.ExtHand() || fileExtension == Strings.ExtDxf() || fileExtension == Strings.ExtRar() || fileExtension == Strings.ExtBin() || fileExtension == Strings.ExtFirmware() || fileExtension == Strings.ExtTxt() || fileExtension == Strings.ExtDocs() || fileExtension == Strings.ExtWeb())
                    {
                        node.ImageKey = fileExtension;
                        node.SelectedImageKey = fileExtension;
                    }
                    else if (string.IsNullOrEmpty(node.Tag.ToString()))
                    {
                        node.ImageKey = Strings.FolderKey();
                        node.SelectedImageKey = Strings.FolderKey();
                    }
                    nodeMap[nombre_a_mostrar] = node;
                    // An empty last-column value alone makes a node top-level. The parent id is
                    // read only for the other rows.
                    if (string.IsNullOrEmpty(ultimo))
                    {
                        // Add the node as a child of the root node
                        arbolInternet.Nodes.Add(node);
                    }
                    else
                    {
                        // Store the node with its respective parent ID for later assignment
                        nodesWithParentId.Add(new Tuple<string, TreeNode>(id_parent, node));
                    }
                }
                // The panel is brought to front here. navegadorInicio is brought to front in
                // CargarNavegadorInicio after its await, so whichever call runs last decides what
                // pestanya_Beta shows.
                contenedorPanel.BringToFront();
                foreach (var tuple in nodesWithParentId)
                {
                    TreeNode parentNode;
                    // A child whose parent name was never read is dropped without notice and does
                    // not appear in the tree.
                    if (nodeMap.TryGetValue(tuple.Item1, out parentNode))
                    {
                        parentNode.Nodes.Add(tuple.Item2);
                    }
                }
                // Close the reader and connection
                reader.Close();
                connection.Close();
                // Sorts every level of the tree alphabetically by node text, after the parent
                // links are made.
                arbolInternet.Sort();
            }
            catch (Exception ex)
            {
                // Any failure in this method shows one combined message. Nodes added to the tree
                // before the error stay visible.
                MessageBox.Show(Strings.LoadErrorPrefix() + ex.Message + Strings.LoadErrorSuffix());
            }
        }


        /// <summary>
        /// Starts BrowserCommand with the URL as its argument. A failure to start the process is
        /// shown in a message box. Whats_Click opens the same URL.
        /// </summary>
        private void PicSoporte_Click(object sender, EventArgs e)
        {
            try
            {
                // BrowserCommand is started with the URL as its argument. CreateNoWindow applies
                // only if that command opens a console.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.SupportUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Whats_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch as PicSoporte_Click, with the same SupportUrl.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.SupportUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Hand_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch pattern as PicSoporte_Click, with UpdatePageUrl as the argument.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.UpdatePageUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Ven_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch pattern, with CommunityUrl as the argument.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.CommunityUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region RedesSociales
        private void Face_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch pattern, with FacebookUrl as the argument.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.FacebookUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void YT_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch pattern, with YoutubeUrl as the argument.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = Strings.BrowserCommand(),
                    Arguments = Strings.YoutubeUrl(),
                    CreateNoWindow = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void TELEG_Click(object sender, EventArgs e)
        {
            // This and the eight handlers below all show the same NetworkErrorMessage warning with
            // ConnectTitle, and open nothing.
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void God_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void Twi_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void Dropi_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void Pic6_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void Pic2_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void Pic5_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void COM_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void I2C_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Strings.NetworkErrorMessage(), Strings.ConnectTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
        #region NavegadorWeb
        /// <summary>
        /// Marks the event handled when it comes as HandledMouseEventArgs. A left click turns the
        /// clicked viewer's key accelerators off, as its help button does.
        /// </summary>
        private void pdfViewer_MouseClick(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs handled)
            {
                handled.Handled = true;
            }
            if (e.Button == MouseButtons.Left)
            {
                ((SumatraPDF.SumatraPDFControl)sender).KeyAccelerators = false;
            }
        }
        /// <summary>
        /// Each wheel event changes Zoom by 35. A delta of zero counts as zoom out; for example,
        /// 100 becomes 135 on a forward turn.
        /// </summary>
        private void pdfViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            var pdfsender = (SumatraPDF.SumatraPDFControl)sender;
            ((HandledMouseEventArgs)e).Handled = true;
            if (e.Delta > 0)
            {
                pdfsender.Zoom += 35;
            }
            else
            {
                pdfsender.Zoom -= 35;
            }
        }
        #endregion
        #region VistaHorizontal
        /// <summary>
        /// Counts the tabs that hold a checked box, using each tab's GUID-based Name. Only exactly
        /// two starts the prompt, so a third check does nothing. Boxes already moved into split
        /// panels are not counted, because only tab controls are searched.
        /// </summary>
        private void checkBoxH_CheckedChanged(object sender, EventArgs e)
        {
            List<string> pestañasMarcadas = new List<string>();

            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is CheckBox checkBox && checkBox.Checked)
                    {
                        pestañasMarcadas.Add(tabPage.Name);
                    }
                }
            }
            if (pestañasMarcadas.Count == 2)
            {
                DialogResult result = MessageBox.Show(Strings.SplitViewQuestion(), Strings.SplitViewTitle(), MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    // No unchecks every box. Each uncheck re-enters this handler with fewer than
                    // two and ends there.
                    foreach (TabPage tabPage in tabControl1.TabPages)
                    {
                        foreach (Control control in tabPage.Controls)
                        {
                            if (control is CheckBox checkBox)
                            {
                                checkBox.Checked = false;
                            }
                        }
                    }
                }
                else if (result == DialogResult.Yes)
                {
                    // The form is maximised first, so the panel sizes below come from the
                    // maximised window.
                    this.WindowState = FormWindowState.Maximized;
                    TabPage tabPage1 = tabControl1.TabPages[pestañasMarcadas[0]];
                    TabPage tabPage2 = tabControl1.TabPages[pestañasMarcadas[1]];
                    Panel tabPanel = new Panel();
                    // The panel starts 38 pixels down and is 103 pixels shorter than the form.
                    // Example: a 1936×1056 form gives 1936×953, split into two 968-pixel halves.
                    tabPanel.Bounds = new Rectangle(0, 38, this.Width, this.Height - 103);
                    Panel panelIzquierda = new Panel();
                    Panel panelDerecha = new Panel();
                    panelIzquierda.Bounds = new Rectangle(0, 0, tabPanel.Width / 2, tabPanel.Height);
                    panelDerecha.Bounds = new Rectangle(tabPanel.Width / 2, 0, tabPanel.Width / 2, tabPanel.Height);
                    Rectangle panelIzquierdaRect = panelIzquierda.Bounds;
                    // Both halves move down 22 pixels so the top-docked ToolStrip does not cover
                    // them.
                    panelIzquierdaRect.Y += 22;
                    panelIzquierda.Bounds = panelIzquierdaRect;
                    Rectangle panelDerechaRect = panelDerecha.Bounds;
                    panelDerechaRect.Y += 22;
                    panelDerecha.Bounds = panelDerechaRect;

                    // Adding a control to another parent removes it from its old collection, so
                    // taking index 0 until the count is zero moves every control.
                    while (tabPage1.Controls.Count > 0)
                    {
                        panelIzquierda.Controls.Add(tabPage1.Controls[0]);
                    }
                    while (tabPage2.Controls.Count > 0)
                    {
                        panelDerecha.Controls.Add(tabPage2.Controls[0]);
                    }
                    ToolStrip toolStrip = new ToolStrip();
                    toolStrip.Dock = DockStyle.Top;

                    // Crear un elemento de menú
                    ToolStripButton closeSplitButton = new ToolStripButton();
                    // Close moves every control back to its original tab, removes the panels and
                    // then unchecks all boxes. The window stays maximised.
                    closeSplitButton.Text = Strings.CloseText();

                    // Agregar el evento Click al elemento de menú
                    closeSplitButton.Click += (s, ev) =>
                    {
                        // Agregar Pestañas nuevamente
                        while (panelIzquierda.Controls.Count > 0)
                        {
                            tabPage1.Controls.Add(panelIzquierda.Controls[0]);
                        }
                        while (panelDerecha.Controls.Count > 0)
                        {
                            tabPage2.Controls.Add(panelDerecha.Controls[0]);
                        }

                        // Remover paneles
                        tabPanel.Controls.Remove(panelIzquierda);
                        tabPanel.Controls.Remove(panelDerecha);

                        // Removing tabPanel from the form uncovers tabControl1 again. The panel
                        // and ToolStrip are removed, not disposed.
                        this.Controls.Remove(tabPanel);

                        // Limpiar Checkbox
                        foreach (TabPage tabPage in tabControl1.TabPages)
                        {
                            foreach (Control control in tabPage.Controls)
                            {
                                if (control is CheckBox checkBox)
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }

                    };

                    // Agregar el elemento de menú al menú strip

                    toolStrip.Items.Add(closeSplitButton);

                    tabPanel.Controls.Add(toolStrip);
                    tabPanel.Controls.Add(panelIzquierda);
                    tabPanel.Controls.Add(panelDerecha);
                    // Added to the form and brought to front so it covers the tab control until
                    // Close is pressed.
                    this.Controls.Add(tabPanel);
                    tabPanel.BringToFront();
                }
            }
        }
        #endregion
    }
}
